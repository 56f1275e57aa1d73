/*
 * Shows six color swatches, each with a radio button under it, and lets the user pick a color
 * scheme for one analysis item. Assigning AnalysisItem checks the button whose start color matches
 * the item's current ColorStart. Each button's handler then writes that scheme's border, start and
 * end colors into the item and asks the Viewer to apply them. Only the constructor that takes an
 * IViewer wires these handlers, and AnalysisItem must be set before any button changes.
 */
using System;
using System.Windows.Forms;


namespace Blaze
{
    public partial class ColorPicker : Form
    {

        #region Public Functions/Accessor etc

        public IViewer Viewer { get; set; }
        IAnalysisItem analysisItem;
        /// <summary>
        /// Gets or sets the item whose colors this form edits; setting it also moves the radio
        /// selection to match the item.
        /// </summary>
        public IAnalysisItem AnalysisItem
        {
            get { return analysisItem; }
            set
            {
                // The field is stored before any button is checked, so handlers raised by the
                // checking below write into the new item.
                analysisItem = value;
                // Only ColorStart is compared; if it matches none of the six start colors, no
                // button is changed and the previous selection stays.
                if (analysisItem.ColorStart == ColorDetails.OrangeStart)
                {
                    orangeRdo.Checked = true;
                }
                else if (analysisItem.ColorStart == ColorDetails.BlueStart)
                {
                    blueRdo.Checked = true;
                }
                else if (analysisItem.ColorStart == ColorDetails.GreenStart)
                {
                    greenRdo.Checked = true;
                }
                else if (analysisItem.ColorStart == ColorDetails.RedStart)
                {
                    redRdo.Checked = true;
                }
                else if (analysisItem.ColorStart == ColorDetails.YellowStart)
                {
                    yellowRdo.Checked = true;
                }
                else if (analysisItem.ColorStart == ColorDetails.GrayStart)
                {
                    grayRdo.Checked = true;
                }
            }
        }

        #endregion

        #region Event Handlers

        public ColorPicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here rather than in the designer code, so a form built with the
        /// parameterless constructor shows the swatches but never changes an item.
        /// </summary>
        public ColorPicker(IViewer V) : this()
        {
            Viewer = V;
            orangeRdo.CheckedChanged += new EventHandler(orangeRdo_CheckedChanged);
            blueRdo.CheckedChanged += new EventHandler(blueRdo_CheckedChanged);
            greenRdo.CheckedChanged += new EventHandler(greenRdo_CheckedChanged);
            redRdo.CheckedChanged += new EventHandler(redRdo_CheckedChanged);
            yellowRdo.CheckedChanged += new EventHandler(yellowRdo_CheckedChanged);
            grayRdo.CheckedChanged += new EventHandler(grayRdo_CheckedChanged);
        }

        /// <summary>
        /// All three colors are set together so border, start and end stay one scheme; ApplyColor
        /// then runs with Viewer and the item already assigned.
        /// </summary>
        private void grayRdo_CheckedChanged(object sender, EventArgs e)
        {
            analysisItem.ColorBorder = ColorDetails.GrayBorder;
            analysisItem.ColorStart = ColorDetails.GrayStart;
            analysisItem.ColorEnd = ColorDetails.GrayEnd;
            Viewer.ApplyColor();
        }

        private void yellowRdo_CheckedChanged(object sender, EventArgs e)
        {
            analysisItem.ColorBorder = ColorDetails.YellowBorder;
            analysisItem.ColorStart = ColorDetails.YellowStart;
            analysisItem.ColorEnd = ColorDetails.YellowEnd;
            Viewer.ApplyColor();
        }

        private void redRdo_CheckedChanged(object sender, EventArgs e)
        {
            analysisItem.ColorBorder = ColorDetails.RedBorder;
            analysisItem.ColorStart = ColorDetails.RedStart;
            analysisItem.ColorEnd = ColorDetails.RedEnd;
            Viewer.ApplyColor();
        }

        private void greenRdo_CheckedChanged(object sender, EventArgs e)
        {
            analysisItem.ColorBorder = ColorDetails.GreenBorder;
            analysisItem.ColorStart = ColorDetails.GreenStart;
            analysisItem.ColorEnd = ColorDetails.GreenEnd;
            Viewer.ApplyColor();
        }

        private void blueRdo_CheckedChanged(object sender, EventArgs e)
        {
            analysisItem.ColorBorder = ColorDetails.BlueBorder;
            analysisItem.ColorStart = ColorDetails.BlueStart;
            analysisItem.ColorEnd = ColorDetails.BlueEnd;
            Viewer.ApplyColor();
        }

        private void orangeRdo_CheckedChanged(object sender, EventArgs e)
        {
            analysisItem.ColorBorder = ColorDetails.OrangeBorder;
            analysisItem.ColorStart = ColorDetails.OrangeStart;
            analysisItem.ColorEnd = ColorDetails.OrangeEnd;
            Viewer.ApplyColor();
        }

        #endregion
    }
}
