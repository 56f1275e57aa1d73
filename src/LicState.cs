namespace Blaze
{
    /// <summary>
    /// The state of this installation's licence, false until License.ValidateLicense sets it.
    /// </summary>
    public static class LicState
    {
        public static bool IsValid { get; set; }
        public static bool IsTrial { get; set; }
    }
}
