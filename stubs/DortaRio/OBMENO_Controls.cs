// Stand-in for the outside control library OBMENO_Controls: a plain Button that carries the
// properties the designer files set; it draws like a normal Button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBMENO_Controls
{
    [Flags]
    public enum Corners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
    }

    public class CustomButton : Button
    {
        public Color ActiveBackColor { get; set; }
        public Image ActiveBackgroundImage { get; set; }
        public int ActiveImageIndex { get; set; }
        public string ActiveText { get; set; }
        public Color BorderColor { get; set; }
        public int CornerRadius { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledTextColor { get; set; }
        public Color MarkerColor { get; set; }
        public Corners RoundCorners { get; set; }
        /// <summary>
        /// Whether FRM_Sprache.UebersetztePanel translates this button.
        /// </summary>
        public bool Translate { get; set; } = true;
    }
}
