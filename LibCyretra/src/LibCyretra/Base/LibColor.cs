/*
 * Fixed label colors, returned by static methods so every form shares one title color and one
 * prompt color.
 */
using System.Drawing;

namespace LibCyretra.Base
{
    public partial class LibColor
    {
        protected LibColor() { }

        public static Color LabelTitleForeColor()
        {
            return Color.Firebrick;
        }
        public static Color LabelPromptForeColor()
        {
            return Color.Navy;
        }
    }
}
