// Stand-in for the VistaButton control (outside code that no registry serves):
// a clickable control that draws its ButtonText; only the members the forms use.
using System.Drawing;
using System.Windows.Forms;

namespace VistaButtonTest
{
    public class VistaButton : Control
    {
        private string buttonText = "";

        public VistaButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush back = new SolidBrush(Color.FromArgb(49, 56, 64)))
                e.Graphics.FillRectangle(back, r);
            e.Graphics.DrawRectangle(Pens.Silver, r);
            TextRenderer.DrawText(e.Graphics, buttonText, Font, r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
