/*
 * Tests the numeric helpers on small arrays: mask-filtered statistics where a true cell keeps a
 * row, conversion of a one-based object grid into doubles, and the normal cumulative distribution.
 */
using System;
using Xunit;

namespace Blaze.Tests
{
    public class FunctionsTests
    {
        [Fact]
        public void FilteredStatisticsOfNoRowsAreZeroOrNaN()
        {
            double[,] Values = { { 1 }, { double.NaN }, { 3 } };
            bool[,] OnlyNaN = { { false }, { true }, { false } };
            // The mask keeps only the NaN row, which is not counted, so no values remain.
            Assert.Equal(0, Functions.CountValues(Values, OnlyNaN));
            // An all-false mask keeps no rows. The average is then 0, while the median and maximum
            // below give NaN.
            Assert.Equal(0, Functions.AverageValues(Values, new bool[3, 1]));
            Assert.True(double.IsNaN(Functions.MedianValue(Values, OnlyNaN)));
            Assert.True(double.IsNaN(Functions.MaxValue(Values, OnlyNaN)));
            // With every row kept the NaN is skipped, so the average is (1 + 3) / 2 = 2.
            Assert.Equal(2, Functions.AverageValues(Values, new bool[,] { { true }, { true }, { true } }));
        }

        [Fact]
        public void AnObjectGridBelowItsHeaderBecomesNumbers()
        {
            // The array has lower bounds of 1. Its first row is a header and is dropped, the
            // string parses, and the empty cell becomes NaN.
            object[,] Grid = (object[,])Array.CreateInstance(typeof(object), new[] { 4, 1 }, new[] { 1, 1 });
            Grid[1, 1] = "Score";
            Grid[2, 1] = "1.5";
            Grid[4, 1] = 3.0;
            Assert.Equal(new double[,] { { 1.5 }, { double.NaN }, { 3 } }, Functions.ConvertObjectArrayToDoubleArray(Grid));
        }

        [Fact]
        public void TheNormalCdfHasTheMeanAndVarianceGiven()
        {
            // With mean 1 and variance 4, x = 3 lies one standard deviation above the mean.
            double[,] Cdf = Functions.NormalDistributionCDF(1, 4, 3, 4);
            Assert.Equal(3, Cdf[0, 0]);
            // Φ(1) ≈ 0.8413, checked to four decimal places.
            Assert.Equal(0.8413, Cdf[0, 1], 4);
        }
    }
}
