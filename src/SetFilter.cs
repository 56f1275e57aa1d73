using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Blaze
{
    /// <summary>
    /// Lists each non-numerical field of Data with its values to tick. The ticked values of each
    /// field select the rows, a field with nothing ticked leaving the rows unrestricted.
    /// </summary>
    public class SetFilter : UserControl
    {
        public delegate void FilterChangedHandler();
        public event FilterChangedHandler FilterChanged;

        private DataSet data;
        private Dictionary<string, List<string>> currentSelection = new Dictionary<string, List<string>>();
        private FlowLayoutPanel fieldsPanel;
        private bool showingTicks = false;

        public SetFilter()
        {
            fieldsPanel = new FlowLayoutPanel();
            fieldsPanel.Dock = DockStyle.Fill;
            fieldsPanel.AutoScroll = true;
            fieldsPanel.WrapContents = false;
            fieldsPanel.BackColor = Color.White;
            Controls.Add(fieldsPanel);
        }

        public DataSet Data
        {
            get { return data; }
            set
            {
                data = value;
                fieldsPanel.Controls.Clear();
                foreach (string Field in data.NonNumericalFieldNames())
                {
                    GroupBox FieldGrp = new GroupBox();
                    FieldGrp.Text = Field;
                    FieldGrp.Size = new Size(150, 190);
                    CheckedListBox Values = new CheckedListBox();
                    Values.Name = Field;
                    Values.Dock = DockStyle.Fill;
                    Values.CheckOnClick = true;
                    Values.BorderStyle = BorderStyle.None;
                    Values.Items.AddRange(data.GetFieldItems(Field).ToArray());
                    Values.ItemCheck += Values_ItemCheck;
                    FieldGrp.Controls.Add(Values);
                    fieldsPanel.Controls.Add(FieldGrp);
                }
                ShowTicks();
            }
        }

        /// <summary>
        /// The ticked values per field. Setting it takes a copy and shows its ticks.
        /// </summary>
        public Dictionary<string, List<string>> CurrentSelection
        {
            get { return currentSelection; }
            set
            {
                currentSelection = value.ToDictionary(kv => kv.Key, kv => new List<string>(kv.Value));
                ShowTicks();
            }
        }

        private void ShowTicks()
        {
            showingTicks = true;
            foreach (CheckedListBox Values in fieldsPanel.Controls.Cast<Control>().Select(c => c.Controls[0]))
            {
                List<string> Ticked;
                currentSelection.TryGetValue(Values.Name, out Ticked);
                for (int i = 0; i < Values.Items.Count; i++)
                    Values.SetItemChecked(i, Ticked != null && Ticked.Contains((string)Values.Items[i]));
            }
            showingTicks = false;
        }

        /// <summary>
        /// ItemCheck comes before the tick changes, so the new state is read from the event.
        /// </summary>
        private void Values_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (showingTicks) return;
            CheckedListBox Values = (CheckedListBox)sender;
            List<string> Ticked = Values.CheckedItems.Cast<string>().ToList();
            string Value = (string)Values.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                if (!Ticked.Contains(Value)) Ticked.Add(Value);
            }
            else
            {
                Ticked.Remove(Value);
            }

            if (Ticked.Count == 0) currentSelection.Remove(Values.Name);
            else currentSelection[Values.Name] = Ticked;
            if (FilterChanged != null) FilterChanged();
        }

        /// <summary>
        /// "All data" for an empty selection, else each field with its ticked values, for example
        /// "Group: a, b; Site: north".
        /// </summary>
        public static string ConvertFilterToText(Dictionary<string, List<string>> Selection)
        {
            if (Selection == null || Selection.Count == 0)
            {
                return "All data";
            }
            return string.Join("; ", Selection.Select(kv => kv.Key + ": " + string.Join(", ", kv.Value)));
        }
    }
}
