using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SoftPhone.Formularios
{
    /// <summary>
    /// The sign-in window, where the program starts. Connect hands the SIP user, password and
    /// server to a new phone window, which signs in and shows itself once the server accepts the
    /// registration. Closing this window ends the program.
    /// </summary>
    public partial class frmLogin : Form
    {
        /// <summary>
        /// Idioma guardado: 0 inglés, 1 español, 2 portugués
        /// </summary>
        private int language;

        public frmLogin()
        {
            InitializeComponent();
            SetLanguage();
        }

        /// <summary>
        /// Applies the language saved by the phone window's language menu; with nothing saved the
        /// window stays in English.
        /// </summary>
        private void SetLanguage()
        {
            language = Convert.ToInt32(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Bradefen\BradefenSoftphone", "idLanguage", "0"));
            switch (language)
            {
                case (int)sipdotnet.Resources.Languages.english:
                    this.Text = Recursos_Localizables.en_res.frmLoginWindowsTitle;
                    lblUser.Text = Recursos_Localizables.en_res.txtSIPUser;
                    lblPassword.Text = Recursos_Localizables.en_res.txtSIPPassword;
                    lblServer.Text = Recursos_Localizables.en_res.txtSIPServer;
                    cmdConnect.Text = Recursos_Localizables.en_res.cmdConnect;
                    break;
                case (int)sipdotnet.Resources.Languages.spanish:
                    this.Text = Recursos_Localizables.es_res.WindowsTitle;
                    lblUser.Text = Recursos_Localizables.es_res.txtSIPUsuario;
                    lblPassword.Text = Recursos_Localizables.es_res.txtSIPContraseña;
                    lblServer.Text = Recursos_Localizables.es_res.txtSIPServidor;
                    cmdConnect.Text = Recursos_Localizables.es_res.cmdConnect;
                    break;
                case (int)sipdotnet.Resources.Languages.portuguese:
                    this.Text = Recursos_Localizables.pt_res.frmLoginTitle;
                    lblUser.Text = Recursos_Localizables.pt_res.txtSIPUSer;
                    lblPassword.Text = Recursos_Localizables.pt_res.txtPassword;
                    lblServer.Text = Recursos_Localizables.pt_res.txtSIPServer;
                    cmdConnect.Text = Recursos_Localizables.pt_res.cmdConnect;
                    break;
            }
        }

        /// <summary>
        /// Refuses an empty field; otherwise a new phone window signs in with the fields. Connect
        /// stays disabled until that window is gone again (refused sign-in or sign-out).
        /// </summary>
        private void cmdConnect_Click(object sender, EventArgs e)
        {
            if (txtUser.Text.Trim() == string.Empty || txtPassword.Text == string.Empty || txtServer.Text.Trim() == string.Empty)
            {
                switch (language)
                {
                    case (int)sipdotnet.Resources.Languages.english:
                        MessageBox.Show(this, "The SIP user, password and server are required.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case (int)sipdotnet.Resources.Languages.spanish:
                        MessageBox.Show(this, "El usuario, la contraseña y el servidor SIP son obligatorios.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case (int)sipdotnet.Resources.Languages.portuguese:
                        MessageBox.Show(this, "O usuário, a senha e o servidor SIP são obrigatórios.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                return;
            }

            cmdConnect.Enabled = false;

            frmTelephone telephone = new frmTelephone();
            telephone.UserName = txtUser.Text.Trim();
            telephone.Password = txtPassword.Text;
            telephone.IPServidor = txtServer.Text.Trim();
            telephone.SipUserName = txtUser.Text.Trim();
            telephone.Language = language;
            telephone.FrmLogin = this;
            telephone.Disposed += telephone_Disposed;
            telephone.Login();
        }

        /// <summary>
        /// After a refused sign-in or a sign-out this window is on screen again: it takes the
        /// language chosen meanwhile and can connect again. When the phone window was closed by
        /// its close box instead, no window is left, so the program ends.
        /// </summary>
        private void telephone_Disposed(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetLanguage();
                cmdConnect.Enabled = true;
            }
            else if (!this.IsDisposed)
            {
                this.Close();
            }
        }
    }
}
