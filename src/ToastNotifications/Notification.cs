using System;
using System.Drawing;
using System.Windows.Forms;
using SoftPhone.Formularios;
using SoftPhone.Recursos_Localizables;

namespace ToastNotifications
{
    /// <summary>
    /// The incoming-call pop-up of one line, at the corner of the screen.
    /// </summary>
    internal partial class Notification : Form
    {
        private frmTelephone telephone;
        private int line;

        /// <summary>
        /// The line is the 0-based index the phone uses, shown to the user as line + 1. A caller
        /// with no display name leaves the name label empty.
        /// </summary>
        public Notification(frmTelephone telephone, int line, string number, string name, int language)
        {
            InitializeComponent();
            this.telephone = telephone;
            this.line = line;

            lblNumber.Text = number;
            lblName.Text = name;

            // Any other value keeps the English texts set in the designer.
            switch (language)
            {
                case (int)sipdotnet.Resources.Languages.english:
                    lblTitle.Text = en_res.txtAlert;
                    lblLine.Text = en_res.txtLine + " " + (line + 1);
                    cmdAccept.Text = en_res.txtAccept;
                    cmdReject.Text = en_res.txtReject;
                    break;
                case (int)sipdotnet.Resources.Languages.spanish:
                    lblTitle.Text = es_res.txtAlert;
                    lblLine.Text = es_res.txtLine + " " + (line + 1);
                    cmdAccept.Text = es_res.txtAccept;
                    cmdReject.Text = es_res.txtReject;
                    break;
                case (int)sipdotnet.Resources.Languages.portuguese:
                    lblTitle.Text = pt_res.txtAlert;
                    lblLine.Text = pt_res.txtLine + " " + (line + 1);
                    cmdAccept.Text = pt_res.txtAccept;
                    cmdReject.Text = pt_res.txtReject;
                    break;
            }

            // Bottom-right corner of the working area, so the taskbar does not cover it. The
            // animated show of NativeMethods is not used: user32 is missing under Mono.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
        }

        /// <summary>
        /// The pop-up must not take the focus from whatever the user is typing in.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        private void cmdAccept_Click(object sender, EventArgs e)
        {
            telephone.AcceptCall(line);
            Close();
        }

        private void cmdReject_Click(object sender, EventArgs e)
        {
            telephone.RejectCall(line);
            Close();
        }
    }
}
