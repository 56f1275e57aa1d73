using System;

namespace Blaze
{
    /// <summary>
    /// Helper that MemoConvert owns for the length of a conversion.
    /// </summary>
    public class XmlHelpers : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
