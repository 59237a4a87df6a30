using System;
using System.Drawing;
using System.Windows.Forms;
using SoftPhone.Recursos_Localizables;

namespace SoftPhone.Formularios
{
    /// <summary>
    /// The video window of a call. The phone keeps a single instance and shows it again for each
    /// video call, after setting the line it belongs to.
    /// </summary>
    public partial class DestinationVideo : Form
    {
        #region Variables
        private frmTelephone frmTelephone;
        private int lineNumber;
        private bool micEnabled;
        private bool cameraEnabled;
        #endregion

        #region Propiedades
        public frmTelephone FrmTelephone { get => frmTelephone; set => frmTelephone = value; }
        public int LineNumber { get => lineNumber; set => lineNumber = value; }
        #endregion

        public DestinationVideo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handle of the area where the engine draws the local camera.
        /// </summary>
        public IntPtr DevolverHandleSource()
        {
            return pnlSource.Handle;
        }

        /// <summary>
        /// Handle of the area where the engine draws the remote party's video.
        /// </summary>
        public IntPtr DevolverHandleDestination()
        {
            return pnlDestination.Handle;
        }

        /// <summary>
        /// Each time the window is shown it belongs to a new video call, which starts with the
        /// microphone and the camera on. The texts follow the phone's current language.
        /// </summary>
        private void DestinationVideo_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            micEnabled = true;
            cameraEnabled = true;
            ShowStates();
        }

        /// <summary>
        /// Closing the window by its X only hides it, so the phone can show it again. Closing the
        /// phone or the application still closes it.
        /// </summary>
        private void DestinationVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void cmdHangUp_Click(object sender, EventArgs e)
        {
            FrmTelephone.HangUp(LineNumber);
        }

        private void cmdMic_Click(object sender, EventArgs e)
        {
            if (micEnabled)
            {
                FrmTelephone.DisableMic(LineNumber);
            }
            else
            {
                FrmTelephone.EnableMic(LineNumber);
            }
            micEnabled = !micEnabled;
            ShowStates();
        }

        private void cmdCamera_Click(object sender, EventArgs e)
        {
            if (cameraEnabled)
            {
                FrmTelephone.CloseCamera(LineNumber);
            }
            else
            {
                FrmTelephone.OpenCamera(LineNumber);
            }
            cameraEnabled = !cameraEnabled;
            ShowStates();
        }

        /// <summary>
        /// The button images are placeholders, so each button also carries a short text: the mic
        /// button names what a click does, and the camera button is pale while the camera is off.
        /// </summary>
        private void ShowStates()
        {
            cmdMic.Image = micEnabled ? Properties.Resources.mic_enabled : Properties.Resources.mic_disabled;
            cmdCamera.Image = cameraEnabled ? Properties.Resources.VideoCall_Enabled : Properties.Resources.VideoCall_Disabled;
            cmdCamera.BackColor = cameraEnabled ? Color.FromArgb(90, 145, 45) : Color.FromArgb(216, 233, 197);
            cmdCamera.ForeColor = cameraEnabled ? Color.White : Color.FromArgb(90, 145, 45);

            // Any other value keeps the English texts set in the designer.
            switch (FrmTelephone?.Language)
            {
                case (int)sipdotnet.Resources.Languages.english:
                    cmdHangUp.Text = "Hang up";
                    cmdMic.Text = micEnabled ? en_res.txtDisableMic : en_res.txtEnableMic;
                    cmdCamera.Text = en_res.txtVideoCall;
                    toolTip1.SetToolTip(cmdCamera, cameraEnabled ? en_res.txtEnabled : en_res.txtDisabled);
                    break;
                case (int)sipdotnet.Resources.Languages.spanish:
                    cmdHangUp.Text = "Colgar";
                    cmdMic.Text = micEnabled ? es_res.txtDisableMic : es_res.txtEnableMic;
                    cmdCamera.Text = es_res.txtVideoCall;
                    toolTip1.SetToolTip(cmdCamera, cameraEnabled ? es_res.txtEnabled : es_res.txtDisabled);
                    break;
                case (int)sipdotnet.Resources.Languages.portuguese:
                    cmdHangUp.Text = "Desligar";
                    cmdMic.Text = micEnabled ? pt_res.txtDisableMic : pt_res.txtEnableMic;
                    cmdCamera.Text = pt_res.txtVideoCall;
                    toolTip1.SetToolTip(cmdCamera, cameraEnabled ? pt_res.txtEnabled : pt_res.txtDisabled);
                    break;
            }
        }
    }
}
