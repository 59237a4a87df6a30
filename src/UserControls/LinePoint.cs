/*
 * Paints a fixed 10×10 coral dot at the top-left corner and clips the control to an ellipse, so it
 * appears as a round marker.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace SoftPhone.UserControls
{
	internal class LinePoint: UserControl
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Pen p = new Pen(Color.Transparent);
			Brush brush = new SolidBrush(Color.Coral);

			g.DrawEllipse(p, 0, 0, 5, 5);
			g.FillEllipse(brush, 0, 0, 10, 10);
			p.Dispose();
			brush.Dispose();

			GraphicsPath gp = new GraphicsPath();

			gp.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
			// Clipping to the ellipse inscribed in the client area also limits where the control
			// receives clicks.
			Region = new Region(gp);
			gp.Dispose();
		}
	}
}
