using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Blaze.Tests
{
    static class TestData
    {
        /// <summary>Score and Group: set a and set b of the compare-two-sets example.</summary>
        public const string TwoSets =
            "Score,Group\n5.1,a\n4.9,a\n6.2,a\n5.8,a\n6.0,a\n5.5,a\n5.3,a\n6.1,a\n" +
            "4.2,b\n4.8,b\n5.0,b\n4.6,b\n4.4,b\n5.1,b\n4.9,b\n4.3,b\n";

        /// <summary>The two sets compared: Group a against Group b.</summary>
        public static CompareMeansAnalysis TwoSetsAnalysis()
        {
            CompareMeansAnalysis A = new CompareMeansAnalysis(Load(TwoSets));
            A.Set1Filter = new Dictionary<string, List<string>> { { "Group", new List<string> { "a" } } };
            A.Set2Filter = new Dictionary<string, List<string>> { { "Group", new List<string> { "b" } } };
            return A;
        }

        /// <summary>Score 2, 4, 4, 4, 5, 5, 7, 9: mean 5, sample standard deviation 2.138.</summary>
        public const string EightScores = "Score,Group\n2,a\n4,a\n4,b\n4,b\n5,a\n5,b\n7,a\n9,b\n";

        /// <summary>The Value cell of the first row of Grid whose first cell is Name, or null.</summary>
        public static string GridValue(Control Root, string Grid, string Name)
        {
            foreach (DataGridViewRow Row in Find<DataGridView>(Root, Grid).Rows)
                if ((string)Row.Cells[0].Value == Name) return Row.Cells[1].Value.ToString();
            return null;
        }

        /// <summary>Writes Csv to a file and reads it as the program does.</summary>
        public static DataSet Load(string Csv)
        {
            string FileName = WriteFile(Csv);
            DataSet D = new DataSet();
            D.LoadData(FileName);
            return D;
        }

        public static string WriteFile(string Csv)
        {
            string FileName = Path.GetTempFileName();
            File.WriteAllText(FileName, Csv);
            return FileName;
        }

        public static T Find<T>(Control Root, string Name) where T : Control
        {
            return (T)Root.Controls.Find(Name, true)[0];
        }
    }
}
