namespace Blaze
{
    /// <summary>
    /// One bin of a histogram: its range, how many values fall in it and their share.
    /// </summary>
    public class DataBin
    {
        public string Name { get; set; }
        public double Lower { get; set; }
        public double Upper { get; set; }
        public double Midpoint { get; set; }
        public int Count { get; set; }
        public double Percentage { get; set; }
        public double CumulativePercentage { get; set; }
    }

    /// <summary>
    /// A group of values as the Tukey-Kramer test takes it.
    /// </summary>
    public class Set
    {
        public string Name { get; set; }
        public double Mean { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// The confidence interval of the difference between two groups.
    /// </summary>
    public class ConfidenceInterval
    {
        public string Name { get; set; }
        public double Value { get; set; }
        public double Lower { get; set; }
        public double Upper { get; set; }
        public bool IsSignificant { get; set; }
    }
}
