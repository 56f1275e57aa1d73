using System;
using System.Windows.Forms;

namespace Blaze
{
    /// <summary>
    /// Type of mean to calculate for numerical columns in Descriptive Stats.
    /// </summary>
    public enum TypeOfMean
    {
        ArithmeticMean,
        Median,
        PopMeanNormalCI,
        /// <summary>
        /// None is a member of the enum alongside the three kinds of mean.
        /// </summary>
        None
    };

    /// <summary>
    /// The methods that can be used to bin a histogram
    /// </summary>
    public enum HistogramBinningMethod
    {
        Stdev,
        FixedWidthBins
    };

    /// <summary>
    /// The types of analysis available
    /// </summary>
    public enum AnalysisType
    {
        DescriptiveStats,
        CompareMeans,
        Anova,
        ChiSquareGof,
        ChiSquareToI
    }

    /// <summary>
    /// The result of checking a dataset for correct formatting and content.
    /// </summary>
    public enum DataSetValidateResult
    {
        /// <summary>
        /// Valid is the only result that does not describe a problem with the data set.
        /// </summary>
        Empty,
        MissingNumericalColumn,
        MissingCategoricalColumn,
        MissingRows,
        TooFewCategoricalColumns,
        Valid
    };

    /// <summary>Indicates goodness-of-fit or test-of-independence as part of the Chi-square analysis.</summary>
    public enum ChiSqTestType
    {
        /// <summary>
        /// Each value corresponds to one of the two chi-square entries in AnalysisType,
        /// ChiSquareGof and ChiSquareToI.
        /// </summary>
        GoodnessOfFit,
        TestOfIndependence
    };

    /// <summary>Identifies which measure of association to report in the analysis summary.</summary>
    public enum MeasureOfAssociation
    {
        CramersV,
        PearsonsC,
        SakodasAdjC
    };

    /// <summary>
    /// Pairs a two-dimensional grid of strings with one selection string, so both travel together
    /// as a single value; being a struct, assigning it copies the array reference, not the grid
    /// contents.
    /// </summary>
    public struct ArraySelectionPair
    {
        public string[,] Array;
        public string Selection;
    }
}
