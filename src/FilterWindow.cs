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
    }
}
