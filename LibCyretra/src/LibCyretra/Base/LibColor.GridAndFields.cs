/*
 * Gives fixed System.Drawing colors by role rather than by name, so callers ask for a purpose, not
 * a color. Grid title cells are navy on light steel blue, never-editable cells gainsboro, and
 * just-in-case cells light yellow. Invalid cells are dark gray on silver. Calculated labels,
 * read-only fields, subtitles and special-action buttons each get their own color.
 */
using System.Drawing;

namespace LibCyretra.Base
{
    public partial class LibColor
    {
        public static Color GridCellTitleForeColor()
        {
            return Color.Navy;
        }
        public static Color GridCellTitleBackColor()
        {
            return Color.LightSteelBlue;
        }
        public static Color GridCellEditingNeverBackColor()
        {
            return Color.Gainsboro;
        }
        public static Color GridCellEditingJustInCaseBackColor()
        {
            return Color.LightYellow;
        }
        public static Color GridCellEditingInvalidForeColor()
        {
            return Color.DarkGray;
        }
        public static Color GridCellEditingInvalidBackColor()
        {
            return Color.Silver;
        }

        public static Color LabelCalculatedFieldForeColor()
        {
            return Color.DarkGreen;
        }
        public static Color EditingNeverFieldForeColor()
        {
            return Color.DimGray;
        }
        public static Color LabelSubTitleForeColor()
        {
            return Color.Maroon;
        }
        public static Color ButtonForSpecialActionBackColor()
        {
            // The same color as the grid title background.
            return Color.LightSteelBlue;
        }
    }
}
