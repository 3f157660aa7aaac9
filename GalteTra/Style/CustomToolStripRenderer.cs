/*
 * Swaps the professional renderer's colour table for one with grey borders, the dialogs' pale
 * background and a flat image margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalteTra.Style
{
    /// <summary>
    /// Draws the menu strip and its drop-downs in the window's colours.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The colour table can only be given through the base constructor, so it is built here.
        /// </summary>
        public CustomToolStripRenderer() : base(new WindowColours())
        {
            // Squares off the strip's corners, which the professional renderer rounds by default.
            RoundedEdges = false;
        }

        /// <summary>
        /// Begin, middle and end of each gradient share one colour, so hovered, pressed and margin
        /// areas paint flat with no shading.
        /// </summary>
        private class WindowColours : ProfessionalColorTable
        {
            public override Color MenuBorder { get { return Color.DarkGray; } }
            public override Color MenuItemBorder { get { return Color.DarkGray; } }
            /// <summary>
            /// The hover colour equals the drop-down background, so a selected item stands out only
            /// by its dark grey border.
            /// </summary>
            public override Color MenuItemSelected { get { return Color.FromArgb(245, 245, 250); } }
            public override Color MenuItemSelectedGradientBegin { get { return Color.FromArgb(245, 245, 250); } }
            public override Color MenuItemSelectedGradientEnd { get { return Color.FromArgb(245, 245, 250); } }
            public override Color MenuItemPressedGradientBegin { get { return Color.Gainsboro; } }
            public override Color MenuItemPressedGradientEnd { get { return Color.Gainsboro; } }
            public override Color ToolStripDropDownBackground { get { return Color.FromArgb(245, 245, 250); } }
            public override Color ImageMarginGradientBegin { get { return Color.FromArgb(230, 230, 234); } }
            public override Color ImageMarginGradientMiddle { get { return Color.FromArgb(230, 230, 234); } }
            public override Color ImageMarginGradientEnd { get { return Color.FromArgb(230, 230, 234); } }
        }
    }
}
