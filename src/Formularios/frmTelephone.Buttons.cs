/*
 * The partial form's button and tray handlers for the telephone: four line buttons, the keypad,
 * call controls, call-handling flags and the ring and key sounds. Each line button's background
 * colour is that line's state, and LineNumber reads the selected line back from those colours;
 * most call actions pass its result straight to linPhone. The handlers share the ignoreCall,
 * dontDisturb and autoanswer flags, the transfer pair, isConference and the looping-sound fields.
 * KeySound starts a sound on a thread of its own, StopSound ends it from a form timer, and
 * KeySoundEnd ends the ring or ringback loop early.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
	public partial class frmTelephone : Form, IForm
	{
		/// <summary>
		/// Selects the second line (index 1). It acts only when the button is in the idle shade or
		/// red, so clicking the line already selected does nothing. A red line first loads the
		/// waiting caller: lstIncomingCall[1][0] goes to the panel and [1][1] to the user-name
		/// label, under a caption in the form's language. If Language matches no case, the panel
		/// and label stay empty. Then this line takes the selected shade and the others go back to
		/// idle.
		/// </summary>
		private void cmdLinea2_Click(object sender, EventArgs e)
		{
			// The colours are the state, so buttons must be set with these exact FromArgb values.
			// Color equality also compares the colour's name, so a named colour with the same RGB
			// would not match.
			if (cmdLinea2.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea2.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea2.BackColor == Color.Red)
				{
					cmdLinea2.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[1][0];
						lblUserName.Text = lstIncomingCall[1][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[1][0];
						lblUserName.Text = lstIncomingCall[1][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[1][0];
						lblUserName.Text = lstIncomingCall[1][1];
						break;
					}
				}
				// The selected shade, 188,218,156, is the value LineNumber looks for; the button
				// and its LED both carry it.
				cmdLinea2.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				// new Font(font, style) keeps the family and size of cmdLinea4's font. Every line
				// button takes its font from cmdLinea4 this way, so a change to cmdLinea4's font
				// reaches all of them at their next selection.
				cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine2.BackColor = Color.FromArgb(188, 218, 156);
				// A red line keeps its red, so a caller waiting on another line is still shown
				// after this line is selected.
				if (cmdLinea1.BackColor != Color.Red)
				{
					cmdLinea1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea3.BackColor != Color.Red)
				{
					cmdLinea3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea4.BackColor != Color.Red)
				{
					cmdLinea4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				// Line indices are zero-based, matching LineNumber's results 0 to 3.
				line = 1;
			}
		}

		/// <summary>
		/// Same steps as cmdLinea2_Click for the third line: caller from lstIncomingCall[2], index
		/// 2.
		/// </summary>
		private void cmdLinea3_Click(object sender, EventArgs e)
		{
			if (cmdLinea3.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea3.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea3.BackColor == Color.Red)
				{
					cmdLinea3.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[2][0];
						lblUserName.Text = lstIncomingCall[2][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[2][0];
						lblUserName.Text = lstIncomingCall[2][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[2][0];
						lblUserName.Text = lstIncomingCall[2][1];
						break;
					}
				}
				cmdLinea3.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine3.BackColor = Color.FromArgb(188, 218, 156);
				if (cmdLinea1.BackColor != Color.Red)
				{
					cmdLinea1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea2.BackColor != Color.Red)
				{
					cmdLinea2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea4.BackColor != Color.Red)
				{
					cmdLinea4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				line = 2;
			}
		}

		/// <summary>
		/// Same steps as cmdLinea2_Click for the fourth line: caller from lstIncomingCall[3], index
		/// 3.
		/// </summary>
		private void cmdLinea4_Click(object sender, EventArgs e)
		{
			if (cmdLinea4.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea4.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea4.BackColor == Color.Red)
				{
					cmdLinea4.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[3][0];
						lblUserName.Text = lstIncomingCall[3][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[3][0];
						lblUserName.Text = lstIncomingCall[3][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[3][0];
						lblUserName.Text = lstIncomingCall[3][1];
						break;
					}
				}
				cmdLinea4.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine4.BackColor = Color.FromArgb(188, 218, 156);
				if (cmdLinea1.BackColor != Color.Red)
				{
					cmdLinea1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea2.BackColor != Color.Red)
				{
					cmdLinea2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea3.BackColor != Color.Red)
				{
					cmdLinea3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				line = 3;
			}
		}

		/// <summary>
		/// Finds the line in the selected shade by checking buttons 1 to 4 in order; the first
		/// match wins. It returns -1 when none is selected, for example when every line is idle or
		/// red. Callers hand the result straight to linPhone, so -1 reaches it in that case.
		/// </summary>
		public int LineNumber()
		{
			if (cmdLinea1.BackColor == Color.FromArgb(188, 218, 156))
			{
				return 0;
			}
			if (cmdLinea2.BackColor == Color.FromArgb(188, 218, 156))
			{
				return 1;
			}
			if (cmdLinea3.BackColor == Color.FromArgb(188, 218, 156))
			{
				return 2;
			}
			if (cmdLinea4.BackColor == Color.FromArgb(188, 218, 156))
			{
				return 3;
			}
			return -1;
		}

		/// <summary>
		/// Public form of the line-button handlers for the first line, index 0, with the caller
		/// taken from lstIncomingCall[0]. ActiveLine2 to ActiveLine4 repeat cmdLinea2_Click to
		/// cmdLinea4_Click step for step.
		/// </summary>
		public void ActiveLine1()
		{
			if (cmdLinea1.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea1.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea1.BackColor == Color.Red)
				{
					cmdLinea1.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[0][0];
						lblUserName.Text = lstIncomingCall[0][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[0][0];
						lblUserName.Text = lstIncomingCall[0][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[0][0];
						lblUserName.Text = lstIncomingCall[0][1];
						break;
					}
				}
				cmdLinea1.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine1.BackColor = Color.FromArgb(188, 218, 156);
				if (cmdLinea2.BackColor != Color.Red)
				{
					cmdLinea2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea3.BackColor != Color.Red)
				{
					cmdLinea3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea4.BackColor != Color.Red)
				{
					cmdLinea4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				line = 0;
			}
		}

		/// <summary>
		/// Same steps as cmdLinea2_Click: line index 1, caller from lstIncomingCall[1].
		/// </summary>
		public void ActiveLine2()
		{
			if (cmdLinea2.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea2.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea2.BackColor == Color.Red)
				{
					cmdLinea2.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[1][0];
						lblUserName.Text = lstIncomingCall[1][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[1][0];
						lblUserName.Text = lstIncomingCall[1][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[1][0];
						lblUserName.Text = lstIncomingCall[1][1];
						break;
					}
				}
				cmdLinea2.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine2.BackColor = Color.FromArgb(188, 218, 156);
				if (cmdLinea1.BackColor != Color.Red)
				{
					cmdLinea1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea3.BackColor != Color.Red)
				{
					cmdLinea3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea4.BackColor != Color.Red)
				{
					cmdLinea4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				line = 1;
			}
		}

		/// <summary>
		/// Same steps as cmdLinea3_Click: line index 2, caller from lstIncomingCall[2].
		/// </summary>
		public void ActiveLine3()
		{
			if (cmdLinea3.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea3.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea3.BackColor == Color.Red)
				{
					cmdLinea3.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[2][0];
						lblUserName.Text = lstIncomingCall[2][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[2][0];
						lblUserName.Text = lstIncomingCall[2][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[2][0];
						lblUserName.Text = lstIncomingCall[2][1];
						break;
					}
				}
				cmdLinea3.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine3.BackColor = Color.FromArgb(188, 218, 156);
				if (cmdLinea1.BackColor != Color.Red)
				{
					cmdLinea1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea2.BackColor != Color.Red)
				{
					cmdLinea2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea4.BackColor != Color.Red)
				{
					cmdLinea4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine4.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				line = 2;
			}
		}

		/// <summary>
		/// Same steps as cmdLinea4_Click: line index 3, caller from lstIncomingCall[3].
		/// </summary>
		public void ActiveLine4()
		{
			if (cmdLinea4.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea4.BackColor == Color.Red)
			{
				txtPanel.Text = string.Empty;
				lblUserName.Text = string.Empty;
				if (cmdLinea4.BackColor == Color.Red)
				{
					cmdLinea4.BackColor = Color.Transparent;
					switch (Language)
					{
					case (int)sipdotnet.Resources.Languages.english:
						lblContact.Text = " Calling ";
						txtPanel.Text = lstIncomingCall[3][0];
						lblUserName.Text = lstIncomingCall[3][1];
						break;
					case (int)sipdotnet.Resources.Languages.spanish:
						lblContact.Text = " Llamando ";
						txtPanel.Text = lstIncomingCall[3][0];
						lblUserName.Text = lstIncomingCall[3][1];
						break;
					case (int)sipdotnet.Resources.Languages.portuguese:
						lblContact.Text = " Chamada ";
						txtPanel.Text = lstIncomingCall[3][0];
						lblUserName.Text = lstIncomingCall[3][1];
						break;
					}
				}
				cmdLinea4.BackColor = Color.FromArgb(188, 218, 156);
				cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
				cmdLinea4.Font = new Font(cmdLinea4.Font, FontStyle.Bold);
				cmdLedLine4.BackColor = Color.FromArgb(188, 218, 156);
				if (cmdLinea1.BackColor != Color.Red)
				{
					cmdLinea1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine1.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea1.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea2.BackColor != Color.Red)
				{
					cmdLinea2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine2.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea2.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				if (cmdLinea3.BackColor != Color.Red)
				{
					cmdLinea3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLedLine3.BackColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
					cmdLinea3.Font = new Font(cmdLinea4.Font, FontStyle.Regular);
				}
				line = 3;
			}
		}

		/// <summary>
		/// Minimizing hides the window and shows the tray icon, whose click brings the window
		/// back.
		/// </summary>
		private void frmTelephone_Resize(object sender, EventArgs e)
		{
			// Resize also fires when the form is minimized; only that case hides the form.
			if (WindowState == FormWindowState.Minimized)
			{
				Hide();
				minimizarDenwa.Visible = true;
			}
		}

		private void minimizarDenwa_DoubleClick(object sender, EventArgs e)
		{
		}

		private void minimizarDenwa_Click(object sender, EventArgs e)
		{
			// Acts only while the form is hidden, so clicks on the tray icon while the window is
			// showing change nothing.
			if (!Visible)
			{
				Show();
				// Hide leaves WindowState at Minimized, so without this the form would come back
				// minimized.
				WindowState = FormWindowState.Normal;
				minimizarDenwa.Visible = false;
			}
		}

		/// <summary>
		/// Draws the display's rounded background: a frame a little larger than panelBack, filled
		/// with the panel's own colour, so the panel shows with rounded corners.
		/// </summary>
		private void frmTelephone_Paint(object sender, PaintEventArgs e)
		{
			// Anti-aliasing smooths the curved corners of the frame.
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = new Pen(Color.FromArgb(188, 218, 156), 2f))
			{
				// Worked example: a panelBack at (10,10) sized 100×50 is inflated by 6 to
				// (4,4,112,62). DrawRoundedRectangle then shrinks it by the 2-pixel pen to
				// (6,6,108,58), leaving a 4-pixel border around the panel.
				DrawRoundedRectangle(e.Graphics, Rectangle.Inflate(panelBack.Bounds, 6, 6), 20, pen, panelBack.BackColor);
			}
		}

		private void DrawRoundedRectangle(Graphics gfx, Rectangle Bounds, int CornerRadius, Pen DrawPen, Color FillColor)
		{
			// Ceiling rounds fractional widths up, so a 1.5 pen still shrinks the bounds by 2.
			int penWidth = Convert.ToInt32(Math.Ceiling(DrawPen.Width));
			// Shrinking by the pen width keeps the stroke inside the rectangle the caller gave.
			Bounds = Rectangle.Inflate(Bounds, -penWidth, -penWidth);
			// The caps are set on the caller's pen itself, not on a copy.
			DrawPen.StartCap = LineCap.Round;
			DrawPen.EndCap = LineCap.Round;
			GraphicsPath graphicsPath = new GraphicsPath();
			// The corner arcs use CornerRadius as the width and height of their bounding square,
			// so the curve's radius is half of it: 20 gives 10-pixel corners. The four arcs run
			// clockwise from the top-left corner at 180°.
			graphicsPath.AddArc(Bounds.X, Bounds.Y, CornerRadius, CornerRadius, 180f, 90f);
			graphicsPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y, CornerRadius, CornerRadius, 270f, 90f);
			graphicsPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 0f, 90f);
			graphicsPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 90f, 90f);
			// Closing the figure adds the straight edges between the four arcs.
			graphicsPath.CloseAllFigures();
			SolidBrush brush = new SolidBrush(FillColor);
			// Fill first, then the outline, so the stroke is drawn over the fill's edge.
			gfx.FillPath(brush, graphicsPath);
			gfx.DrawPath(DrawPen, graphicsPath);
			brush.Dispose();
			graphicsPath.Dispose();
		}

		private void cmdIgnoreCall_Click(object sender, EventArgs e)
		{
			// The flag can only change while no call is active on the selected line.
			if (!linPhone.callActiveInLine(LineNumber()))
			{
				// Ignore-calls and auto-answer are kept exclusive: turning ignore on while
				// auto-answer is on only shows the message. Turning it off is always allowed.
				if (!ignoreCall && !autoanswer)
				{
					cmdIgnoreCall.Image = Properties.Resources.Ignorel_Call_ON_20;
					ignoreCall = true;
				}
				else if (!ignoreCall && autoanswer)
				{
					PleaseIgnoreCallORDontDisturb();
				}
				else if (ignoreCall && !autoanswer)
				{
					cmdIgnoreCall.Image = Properties.Resources.Ignorel_Call_OFF_20;
					ignoreCall = false;
				}
			}
		}

		private void cmdDontDisturb_Click_1(object sender, EventArgs e)
		{
			// Same rules as ignore-calls: no change during an active call, and do-not-disturb
			// cannot be turned on while auto-answer is on.
			if (!linPhone.callActiveInLine(LineNumber()))
			{
				if (!dontDisturb && !autoanswer)
				{
					cmdDontDisturb.Image = Properties.Resources.dnd_ON_20;
					dontDisturb = true;
				}
				else if (dontDisturb && !autoanswer)
				{
					cmdDontDisturb.Image = Properties.Resources.dnd_OFF_20;
					dontDisturb = false;
				}
				else if (!dontDisturb && autoanswer)
				{
					PleaseIgnoreCallORDontDisturb();
				}
			}
		}

		private void tsTelephone_MouseLeave(object sender, EventArgs e)
		{
			// The toolbar's text colour goes back to black on mouse leave and on click.
			tsTelephone.ForeColor = Color.Black;
		}

		private void tsTelephone_Click(object sender, EventArgs e)
		{
			tsTelephone.ForeColor = Color.Black;
		}

		private void enabledToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu item's Checked state mirrors autoanswer. Turning it on is refused while
			// ignore-calls or do-not-disturb is on; turning it off has no condition.
			if (!enabledToolStripMenuItem.Checked)
			{
				if (!ignoreCall && !dontDisturb)
				{
					autoanswer = true;
					enabledToolStripMenuItem.Checked = true;
				}
				else
				{
					PleaseAutoAnswer();
				}
			}
			else if (enabledToolStripMenuItem.Checked)
			{
				autoanswer = false;
				enabledToolStripMenuItem.Checked = false;
			}
		}

		private void disabledToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Turning auto-answer off needs no check, since it cannot break the exclusion with the
			// other two flags.
			autoanswer = false;
			disabledToolStripMenuItem1.Checked = true;
			enabledToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// Tells the user that ignore-calls and do-not-disturb cannot be turned on while
		/// auto-answer is on.
		/// </summary>
		private void PleaseIgnoreCallORDontDisturb()
		{
			// When Language matches none of the cases, no message is shown.
			switch (Language)
			{
			case (int)sipdotnet.Resources.Languages.english:
				MessageBox.Show("Turn auto-answer off first: it cannot be on together with ignore calls or do not disturb.", Recursos_Localizables.en_res.txtAutoAnswer);
				break;
			case (int)sipdotnet.Resources.Languages.spanish:
				MessageBox.Show("Desactive primero la respuesta automática: no puede estar activa junto con ignorar llamadas o no molestar.", Recursos_Localizables.es_res.txtAutoAnswer);
				break;
			case (int)sipdotnet.Resources.Languages.portuguese:
				MessageBox.Show("Desative primeiro a resposta automática: ela não pode estar ativa junto com ignorar chamadas ou não incomodar.", Recursos_Localizables.pt_res.txtAutoAnswer);
				break;
			}
		}

		/// <summary>
		/// Tells the user that auto-answer cannot be turned on while ignore-calls or
		/// do-not-disturb is on.
		/// </summary>
		private void PleaseAutoAnswer()
		{
			switch (Language)
			{
			case (int)sipdotnet.Resources.Languages.english:
				MessageBox.Show("Turn ignore calls and do not disturb off first: auto-answer cannot be on together with them.", Recursos_Localizables.en_res.txtAutoAnswer);
				break;
			case (int)sipdotnet.Resources.Languages.spanish:
				MessageBox.Show("Desactive primero ignorar llamadas y no molestar: la respuesta automática no puede estar activa junto con ellos.", Recursos_Localizables.es_res.txtAutoAnswer);
				break;
			case (int)sipdotnet.Resources.Languages.portuguese:
				MessageBox.Show("Desative primeiro ignorar chamadas e não incomodar: a resposta automática não pode estar ativa junto com eles.", Recursos_Localizables.pt_res.txtAutoAnswer);
				break;
			}
		}

		/// <summary>
		/// Each keypad button does the same three things: it appends its character to the panel,
		/// plays its tone, and sends it as DTMF when the selected line has an active call. Outside
		/// a call the panel text is the number to dial.
		/// </summary>
		private void cmdBotón1_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "1";
			KeySound(Properties.Resources._1);
			SendDTMFInActiveCall('1');
		}

		private void cmdBotón2_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "2";
			KeySound(Properties.Resources._2);
			SendDTMFInActiveCall('2');
		}

		private void cmdBotón3_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "3";
			KeySound(Properties.Resources._3);
			SendDTMFInActiveCall('3');
		}

		private void cmdBotón4_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "4";
			KeySound(Properties.Resources._4);
			SendDTMFInActiveCall('4');
		}

		private void cmdBotón5_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "5";
			KeySound(Properties.Resources._5);
			SendDTMFInActiveCall('5');
		}

		private void cmdBotón6_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "6";
			KeySound(Properties.Resources._6);
			SendDTMFInActiveCall('6');
		}

		private void cmdBotón7_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "7";
			KeySound(Properties.Resources._7);
			SendDTMFInActiveCall('7');
		}

		private void cmdBotón8_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "8";
			KeySound(Properties.Resources._8);
			SendDTMFInActiveCall('8');
		}

		private void cmdBotón9_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "9";
			KeySound(Properties.Resources._9);
			SendDTMFInActiveCall('9');
		}

		/// <summary>
		/// The star key uses the resource s for its tone.
		/// </summary>
		private void cmdBotónAsterísco_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "*";
			KeySound(Properties.Resources.s);
			SendDTMFInActiveCall('*');
		}

		private void cmdBotón0_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "0";
			KeySound(Properties.Resources._0);
			SendDTMFInActiveCall('0');
		}

		/// <summary>
		/// The hash key uses the resource p for its tone.
		/// </summary>
		private void cmdBotónNumeral_Click(object sender, EventArgs e)
		{
			txtPanel.Text += "#";
			KeySound(Properties.Resources.p);
			SendDTMFInActiveCall('#');
		}

		private void SendDTMFInActiveCall(char numero)
		{
			sipdotnet.Call callInLine = GetCallInLine(LineNumber());
			// DTMF goes out only in the Active state. A ringing or paused call, or no call, gets
			// the tone and the panel character but no DTMF.
			if (callInLine != null && callInLine.GetState() == sipdotnet.Call.CallState.Active)
			{
				// Sending runs on a task so the UI thread does not wait on linPhone; the call and
				// the character are captured by the delegate.
				Task.Factory.StartNew(delegate
				{
					linPhone.SendDTMF(callInLine, numero);
				});
			}
		}

		/// <summary>
		/// The call on a line, or an empty Call (GetTo() null) when the line has none.
		/// </summary>
		private sipdotnet.Call GetCallInLine(int line)
		{
			return linPhone.GetUserCallInLine(line);
		}

		// The ring or ringback playing in a loop: its player, the task playing it and its sound (see
		// SoundId).
		private SoundPlayer loopingSound;
		/// <summary>
		/// loopingTask is the PlaySound task of the current loop; StopSound keeps stopping its
		/// player until this task completes.
		/// </summary>
		private Task loopingTask;
		/// <summary>
		/// Identity of the looping sound, compared by KeySoundEnd so that ending the ring does not
		/// stop a ringback.
		/// </summary>
		private IntPtr loopingSoundId;

		/// <summary>
		/// Plays a sound of the resources. The ring and the ringback loop until KeySoundEnd is
		/// given the same sound; any other sound (the key tones) plays once.
		/// </summary>
		private void KeySound(System.IO.UnmanagedMemoryStream sound)
		{
			// A stream may have been read before, so it is played from its start.
			sound.Position = 0;
			// Properties.Resources returns a new stream on each read, so sounds are compared by
			// data address, not by stream reference.
			IntPtr id = SoundId(sound);
			SoundPlayer player = new SoundPlayer(sound);
			// Only the ring and the ringback loop; every other sound takes the one-shot branch.
			if (id == SoundId(Properties.Resources.telephone_ring_4) || id == SoundId(Properties.Resources.phone_calling_1))
			{
				if (loopingSound != null)
				{
					// A running loop is replaced. Once loopingSound is reassigned below, its loop
					// predicate turns false, so stopping its current play ends its task.
					StopSound(loopingSound, loopingTask, 1);
				}
				loopingSound = player;
				loopingSoundId = id;
				// The predicate reads the field on every pass, so this loop repeats only while
				// this player is still the current loop.
				loopingTask = PlaySound(player, () => loopingSound == player);
			}
			else
			{
				// A key tone ends after its length: its bytes over the bytes per second of the header.
				sound.Position = 28;
				// Offset 28 of a canonical WAV header holds the byte rate. Max(1, …) keeps a zero
				// field from dividing by zero.
				int bytesPerSecond = Math.Max(1, new System.IO.BinaryReader(sound).ReadInt32());
				// Back to the start so the player reads the file from its header.
				sound.Position = 0;
				// Worked example: a byte rate of 8000 and a stream of 4044 bytes give
				// 4044×1000/8000 = 505 ms; the header bytes make this slightly longer than the
				// audio. The Max(1, …) keeps the timer interval positive.
				StopSound(player, PlaySound(player, () => false), (int)Math.Max(1, sound.Length * 1000 / bytesPerSecond));
			}
		}

		/// <summary>
		/// Stops the ring or the ringback started by KeySound, when it is the sound given.
		/// </summary>
		private void KeySoundEnd(System.IO.UnmanagedMemoryStream sound)
		{
			// Both a loop must be running and its identity must match the given sound; otherwise
			// nothing happens.
			if (loopingSound != null && loopingSoundId == SoundId(sound))
			{
				SoundPlayer player = loopingSound;
				// The field is cleared before stopping, so the loop predicate is false when
				// PlaySync returns and the loop ends.
				loopingSound = null;
				StopSound(player, loopingTask, 1);
			}
		}

		/// <summary>
		/// Plays a sound on a thread of its own, again as long as again() holds, so that sounds
		/// never wait for the thread pool.
		/// </summary>
		private static Task PlaySound(SoundPlayer player, Func<bool> again)
		{
			// LongRunning gives the task a dedicated thread instead of a pool thread.
			return Task.Factory.StartNew(() =>
			{
				do
				{
					// PlaySync blocks until the sound ends or Stop is called from another thread;
					// the do-while plays it at least once.
					player.PlaySync();
				}
				while (again());
			}, TaskCreationOptions.LongRunning);
		}

		/// <summary>
		/// Stops a sound after delay ms, and again at each tick until its task is over: Mono with no
		/// sound card never ends a sound by itself, and forgets a Stop that comes before it starts.
		/// </summary>
		private static void StopSound(SoundPlayer player, Task playing, int delay)
		{
			// This is the Windows Forms timer: it ticks on the UI thread, so StopSound needs the
			// form's message loop. Its Interval must be positive, hence the 1 ms and the Max(1, …)
			// from callers. After the first tick it keeps ticking every delay ms.
			Timer stop = new Timer { Interval = delay };
			stop.Tick += delegate
			{
				// Once the play task has finished, the timer is disposed, which also stops its
				// ticks.
				if (playing.IsCompleted)
				{
					stop.Dispose();
				}
				else
				{
					// Stop is repeated on each tick until PlaySync returns, so a Stop missed
					// before playback began is made good at a later tick.
					player.Stop();
				}
			};
			stop.Start();
		}

		/// <summary>
		/// The resources hand out a new stream each time a sound is read, but always over the same
		/// memory for the same sound, so a sound is known by the address of its data.
		/// </summary>
		private static unsafe IntPtr SoundId(System.IO.UnmanagedMemoryStream sound)
		{
			// PositionPointer less Position gives the address of the stream's first byte. Worked
			// example: at Position 28 with PositionPointer 0x1000+28, the result is 0x1000 for
			// every stream over that data.
			return (IntPtr)(sound.PositionPointer - sound.Position);
		}

		/// <summary>
		/// Dials the number of the panel on the selected line. While a call is paused for a
		/// transfer, the number is the consultation call, placed on the same line.
		/// </summary>
		private void cmdCall_Click(object sender, EventArgs e)
		{
			// A panel that is empty or only whitespace dials nothing.
			if (txtPanel.Text.Trim() == string.Empty)
			{
				return;
			}
			// During a transfer, the first number dialled is the consultation call. It is placed
			// even though the line already holds the paused call, and transfer[1] marks that it
			// exists.
			if (transfer[0] && !transfer[1])
			{
				transfer[1] = true;
			}
			else if (linPhone.GetCallInLineNullOrCall(LineNumber()) != null)
			{
				return;
			}
			// The trimmed panel text is the number, and the call goes on the selected line.
			linPhone.MakeCall(txtPanel.Text.Trim(), LineNumber(), Codecs, VideoCodecs, videoDestination.DevolverHandleSource(), videoDestination.DevolverHandleDestination(), videoCallActive);
		}

		private void cmdHangUp_Click(object sender, EventArgs e)
		{
			HangUp(LineNumber());
		}

		private void cmdAnswer_Click(object sender, EventArgs e)
		{
			AcceptCall(LineNumber());
		}

		private void cmdReject_Click(object sender, EventArgs e)
		{
			RejectCall(LineNumber());
		}

		private void cmdPauseCall_Click(object sender, EventArgs e)
		{
			linPhone.PauseCall(LineNumber());
		}

		private void cmdResumeCall_Click(object sender, EventArgs e)
		{
			linPhone.ResumeCall(LineNumber());
		}

		/// <summary>
		/// The first press pauses the call and lets the user dial the target: either a
		/// consultation call with the call button, or only the number. The second press
		/// transfers the call to the consultation call, or sends it to the number typed.
		/// </summary>
		private void cmdRedirectCall_Click(object sender, EventArgs e)
		{
			if (!transfer[0])
			{
				// The call is paused before the panel is reused for the target number.
				linPhone.PauseCall(LineNumber());
				transfer[0] = true;
				cmdCancTransfer.Visible = true;
				// Hang-up is swapped for cancel-transfer and the call button until the transfer
				// ends or is cancelled.
				cmdHangUp.Visible = false;
				cmdCall.Visible = true;
				switch (Language)
				{
				case (int)sipdotnet.Resources.Languages.english:
					lblContact.Text = Recursos_Localizables.en_res.txtTransfer;
					break;
				case (int)sipdotnet.Resources.Languages.spanish:
					lblContact.Text = Recursos_Localizables.es_res.txtTransfer;
					break;
				case (int)sipdotnet.Resources.Languages.portuguese:
					lblContact.Text = Recursos_Localizables.pt_res.txtTransfer;
					break;
				}
				lblUserName.Text = string.Empty;
				// The panel is made editable and cleared so the user can type the target.
				txtPanel.ReadOnly = false;
				txtPanel.Text = string.Empty;
				txtPanel.Focus();
			}
			else if (transfer[1])
			{
				linPhone.TransferCall();
			}
			else if (txtPanel.Text.Trim() != string.Empty)
			{
				linPhone.RedirectCall(txtPanel.Text.Trim(), LineNumber());
			}
		}

		/// <summary>
		/// Cancels a transfer. A consultation call is ended, and ShowEndCall then shows the first
		/// call paused and clears the transfer flags; without one the first call is resumed.
		/// </summary>
		private void cmdCancTransfer_Click(object sender, EventArgs e)
		{
			// With a consultation call, only that call is ended here; the rest of the cancel
			// follows its end.
			if (transfer[1])
			{
				linPhone.FinishLastCallWhenCancelTrasnfer();
				return;
			}
			// No consultation call, so transfer[1] is already false; only the first flag and the
			// buttons are reset.
			linPhone.ResumeCall(LineNumber());
			transfer[0] = false;
			cmdCancTransfer.Visible = false;
			cmdCall.Visible = false;
			cmdHangUp.Visible = true;
		}

		/// <summary>
		/// Joins the calls of all lines into one conference; the other line buttons stay disabled
		/// until it ends.
		/// </summary>
		private void cmdConference_Click(object sender, EventArgs e)
		{
			// The flag is set and handed to linPhone before MakeConference runs. lineConference
			// records the line the conference was started from.
			isConference = true;
			lineConference = LineNumber();
			linPhone.IsConference = isConference;
			linPhone.MakeConference(LineNumber());
			DisbleOtherLines(LineNumber());
			// The button is greyed and disabled, so a second conference cannot be started while
			// this one lasts.
			cmdConference.Image = Properties.Resources.Conference_OFF_20;
			cmdConference.Enabled = false;
		}

		private void cmdMicEnabled_Click(object sender, EventArgs e)
		{
			DisableMic(LineNumber());
		}

		private void cmdMicDisabled_Click(object sender, EventArgs e)
		{
			EnableMic(LineNumber());
		}

		/// <summary>
		/// Answers the call ringing on a line (the answer button, the toast or auto-answer).
		/// </summary>
		public void AcceptCall(int lineNumber)
		{
			// Only the ring is stopped; a ringback loop, if any, keeps playing.
			KeySoundEnd(Properties.Resources.telephone_ring_4);
			linPhone.ReceiveCall(lineNumber, Codecs, VideoCodecs, videoDestination.DevolverHandleSource(), videoDestination.DevolverHandleDestination(), videoCallActive);
		}

		public void RejectCall(int lineNumber)
		{
			KeySoundEnd(Properties.Resources.telephone_ring_4);
			linPhone.RejectCall(lineNumber);
		}

		/// <summary>
		/// Hangs up the call of a line, or the whole conference while there is one.
		/// </summary>
		public void HangUp(int lineNumber)
		{
			// In a conference, lineNumber is not used and the whole conference is ended.
			if (isConference)
			{
				linPhone.FinishConeferece();
			}
			else
			{
				linPhone.HangUp(lineNumber);
			}
		}

		public void EnableMic(int lineNumber)
		{
			// EnableMic passes true and DisableMic passes false. ShowMicButtons then reads the
			// state back from linPhone instead of trusting the argument.
			linPhone.MuteMic(true, lineNumber);
			ShowMicButtons();
		}

		public void DisableMic(int lineNumber)
		{
			linPhone.MuteMic(false, lineNumber);
			ShowMicButtons();
		}

		/// <summary>
		/// Shows the mic button of the microphone's state: cmdMicEnabled while it is on,
		/// cmdMicDisabled while it is muted; either one switches it.
		/// </summary>
		private void ShowMicButtons()
		{
			// One query sets both buttons, so exactly one of them is visible and enabled at a
			// time.
			bool micEnabled = linPhone.IsMicEnabled();
			cmdMicEnabled.Visible = micEnabled;
			cmdMicEnabled.Enabled = micEnabled;
			cmdMicDisabled.Visible = !micEnabled;
			cmdMicDisabled.Enabled = !micEnabled;
		}
	}
}
