using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SoftPhone.UserControls
{
    /// <summary>
    /// Round image button: call, hang-up, answer, reject and the line LEDs.
    /// </summary>
    internal class Buttons : Button
    {
        public Buttons()
        {
            // A flat button with no border, so only the image and the fill show inside the circle.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Color.FromArgb(90, 145, 45);
            MakeRound();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The button art is a blank placeholder, so a circle in the button's BackColor is
            // painted over it to keep the button visible.
            using (Brush brush = new SolidBrush(BackColor))
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillEllipse(brush, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            MakeRound();
        }

        private void MakeRound()
        {
            // Clipping the button to an ellipse of its client size makes it round, letting the
            // parent show through the corners.
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
            Region = new Region(gp);
        }
    }
}
