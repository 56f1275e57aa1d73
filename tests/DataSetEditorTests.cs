/*
 * Checks DataSetEditor. ApplyGrid turns the grid's rows into a DataSet and rates it with a
 * DataSetValidateResult for the analysis type the editor was opened with. Its rows can be typed in
 * or loaded from a CSV file. The last test loads CSV text directly and checks that quoted fields
 * and two-byte characters come through whole, even when a character straddles a read chunk.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Blaze.Tests
{
    public class DataSetEditorTests
    {
        [Fact]
        public void TypedCellsBecomeDataThatAreCheckedForTheAnalysis()
        {
            DataSetEditor Editor = new DataSetEditor(new DataSet(), AnalysisType.CompareMeans);
            DataGridView Grid = TestData.Find<DataGridView>(Editor, "dataGrid");
            DataSet D;

            // An empty grid, without even a name row, fails first.
            Assert.Equal(DataSetValidateResult.MissingRows, Editor.ApplyGrid(out D));
            Assert.Contains("row of field names", DataSetEditor.DescribeProblem(DataSetValidateResult.MissingRows));

            // The first grid row holds the field names; the rows below hold data.
            Grid.Rows.Add("Score", "Group");
            Grid.Rows.Add("5.5", "a");
            Grid.Rows.Add("", "dropped");
            Grid.Rows.Add("4.5", "");
            Assert.Equal(DataSetValidateResult.Valid, Editor.ApplyGrid(out D));
            // GetRowCount counts the name row too, so 3 means two of the three data rows remain.
            Assert.Equal(3, D.GetRowCount());
            Assert.Equal(new[] { "Score" }, D.NumericalFieldNames());
            Assert.Equal(new[] { "Group" }, D.NonNumericalFieldNames());
            // Until OK accepts them, the editor keeps the data it was given.
            Assert.Equal(0, Editor.Data.GetRowCount());

            Grid.Rows[1].Cells[1].Value = "6";
            Grid.Rows[3].Cells[1].Value = "7";
            // Once the Group cells hold numbers, no category field is left for a comparison of
            // means.
            Assert.Equal(DataSetValidateResult.MissingCategoricalColumn, Editor.ApplyGrid(out D));
            Assert.Contains("category field", DataSetEditor.DescribeProblem(DataSetValidateResult.MissingCategoricalColumn));
        }

        [Fact]
        public void AnOpenedCsvFileFillsTheGrid()
        {
            DataSetEditor Editor = new DataSetEditor(new DataSet(), AnalysisType.ChiSquareToI);
            Editor.LoadFile(TestData.WriteFile(TestData.TwoSets));
            DataGridView Grid = TestData.Find<DataGridView>(Editor, "dataGrid");
            Assert.Equal("Score", Grid.Rows[0].Cells[0].Value);
            // Grid row 0 holds the names, so the sixteen values fill rows 1 to 16.
            Assert.Equal("4.3", Grid.Rows[16].Cells[0].Value);

            DataSet D;
            // The chi-square test of independence needs two category fields and this data has one;
            // ApplyGrid still hands back the DataSet it built.
            Assert.Equal(DataSetValidateResult.TooFewCategoricalColumns, Editor.ApplyGrid(out D));
            // That is 16 data rows plus the name row.
            Assert.Equal(17, D.GetRowCount());
        }

        [Fact]
        public void QuotedFieldsAndCharactersAcrossReadChunksLoadAsWritten()
        {
            DataSet D = TestData.Load("\"Score\",\"Group\"\n5.5,\"a,b\"\n4.5,c\n");
            Assert.Equal(new[] { "Score" }, D.NumericalFieldNames());
            // The quotes are removed, and a comma inside quotes stays part of the value.
            Assert.Equal(new[] { "a,b", "c" }, D.GetFieldDataAsStringList("Group"));

            // The file is read 1024 bytes at a time: after the 12-byte header each row takes 8
            // bytes, so the two bytes of the 127th row's 'ä' are bytes 1023 and 1024.
            D = TestData.Load("Wert,Gruppe\n" + string.Concat(Enumerable.Repeat("5,Käse\n", 200)) + "6,Käse\n");
            // 200 + 1 data rows plus the name row give 202.
            Assert.Equal(202, D.GetRowCount());
            Assert.Equal(new[] { "Käse" }, D.GetFieldDataAsStringList("Gruppe").Distinct());
            // Field data are indexed over values only, so index 200 is the last row, the 6.
            Assert.Equal(6.0, D.GetFieldDataAsDouble("Wert")[200, 0]);
        }
    }
}
