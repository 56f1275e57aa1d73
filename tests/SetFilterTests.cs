/*
 * Checks the set filter. It builds a tick list for Group and Site but none for the numeric Score.
 * Ticking an item updates CurrentSelection and raises FilterChanged once. A selection is written
 * out as text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Blaze.Tests
{
    public class SetFilterTests
    {
        [Fact]
        public void TicksSelectTheValuesOfEachField()
        {
            SetFilter Filter = new SetFilter();
            Filter.Data = TestData.Load("Score,Group,Site\n1,a,x\n2,b,y\n3,c,x\n");
            // Assigning a selection after Data ticks the matching items, here b in Group.
            Filter.CurrentSelection = new Dictionary<string, List<string>> { { "Group", new List<string> { "b" } } };
            CheckedListBox Groups = TestData.Find<CheckedListBox>(Filter, "Group");
            CheckedListBox Sites = TestData.Find<CheckedListBox>(Filter, "Site");
            Assert.Equal(new[] { "b" }, Groups.CheckedItems.Cast<string>());
            Assert.Empty(Filter.Controls.Find("Score", true));

            int Changes = 0;
            Filter.FilterChanged += () => Changes++;
            // Items keep their order of first appearance, so item 0 of Group is a and item 1 of
            // Site is y.
            Groups.SetItemChecked(0, true);
            Sites.SetItemChecked(1, true);
            Assert.Equal(2, Changes);
            // A newly ticked value is appended after those already chosen, giving b then a.
            Assert.Equal(new[] { "b", "a" }, Filter.CurrentSelection["Group"]);
            // Fields are joined by semicolons and their values by commas.
            Assert.Equal("Group: b, a; Site: y", SetFilter.ConvertFilterToText(Filter.CurrentSelection));

            // A field with nothing ticked no longer restricts the rows.
            Sites.SetItemChecked(1, false);
            Assert.False(Filter.CurrentSelection.ContainsKey("Site"));
            Assert.Equal("All data", SetFilter.ConvertFilterToText(new Dictionary<string, List<string>>()));
        }
    }
}
