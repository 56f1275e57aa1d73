using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Blaze
{
    /// <summary>
    /// A small tool window around a SetFilter.
    /// </summary>
    public class FilterWindow : Form
    {
        public SetFilter Filter { get; private set; }

        public FilterWindow()
        {
            Filter = new SetFilter();
            Filter.Dock = DockStyle.Fill;
            Controls.Add(Filter);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(330, 200);
        }

        /// <summary>
        /// A filter button's click: closes Window when it is open, else opens a new one below
        /// Button with Selection ticked, calling Changed on each tick. Returns the window now open.
        /// </summary>
        public static FilterWindow Toggle(FilterWindow Window, Control Button, string Title, DataSet Data, Dictionary<string, List<string>> Selection, SetFilter.FilterChangedHandler Changed)
        {
            if (Window != null && Window.Visible)
            {
                Window.Close();
                return null;
            }
            Window = new FilterWindow();
            Window.Text = Title;
            Window.Filter.Data = Data;
            Window.Filter.CurrentSelection = Selection;
            Window.Filter.FilterChanged += Changed;
            Window.TopMost = true;
            Point P = Button.Parent.PointToScreen(new Point(Button.Left, Button.Bottom));
            Window.Location = P;
            Window.Show();
            return Window;
        }
    }
}
