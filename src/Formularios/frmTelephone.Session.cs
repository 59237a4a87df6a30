using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using sipdotnet;

namespace SoftPhone.Formularios
{
    public partial class frmTelephone : Form, IForm
    {
        /// <summary>
        /// Evento Cmd Boton 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBotón0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return sent by Enter. Enter toggles the call state on the
            // current line: it dials when the line has no call and hangs up when it has one.
            if (e.KeyChar == (char)Keys.Enter)
            {
                Call call = linPhone.GetCallInLineNullOrCall(this.LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    // Focus goes back to the keypad button after dialing, so the next Enter
                    // reaches this handler again and can hang up.
                    cmdBotón0.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }

            }
        }

        /// <summary>
        /// Evento Cmd Boton Numeral 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBotónNumeral_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                Call call = linPhone.GetCallInLineNullOrCall(this.LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    // Same as the 0 button: focus returns here so a second Enter hangs up.
                    cmdBotónNumeral.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }


            }


        }

        /// <summary>
        /// Evento Preview Key Down para los botónes del Keypad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBotón1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Marks the key as an input key so the form's dialog-key handling (Tab, arrows, Enter)
            // does not consume it first and the button's own key events receive it. The same
            // applies to every keypad button below.
            e.IsInputKey = true;
        }
        private void cmdBotón2_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón3_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón4_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón5_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón6_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón7_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón8_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón9_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }


        private void cmdBotónAsterísco_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotón0_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void cmdBotónNumeral_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        /// <summary>
        /// Polled by the timer while signed in. The registration indicator is green while the
        /// engine is registered and red while it is not. The flags keep the image from being set
        /// again on every tick; the colour behind the image shows the state as well.
        /// </summary>
        private void timerIsResgistrered_Tick(object sender, EventArgs e)
        {
            if (linPhone.isRegistrered())
            {
                if (!isConnected)
                {
                    picQoS.Image = Properties.Resources.red_verde;
                    picQoS.BackColor = Color.LimeGreen;
                    isGreen = true;
                    isYellow = false;
                    isRed = false;
                    isConnected = true;
                    isNotConnected = false;
                }
            }
            else if (!isNotConnected)
            {
                picQoS.Image = Properties.Resources.red_rojo;
                picQoS.BackColor = Color.Red;
                isGreen = false;
                isYellow = false;
                isRed = true;
                isConnected = false;
                isNotConnected = true;
            }
        }

        /// <summary>
        /// Devuelve los speakers disponibles
        /// </summary>
        /// <returns></returns>
        public List<Devices> GetAvailablesSpeakers()
        {
            return linPhone.GetAvailableSpeakers();
        }


        /// <summary>
        /// Devuelve los micrófonos disponibles
        /// </summary>
        /// <returns></returns>
        public List<Devices> GetAvailableMicrophones()
        {
            return linPhone.GetAvailableMicrophones();
        }

        /// <summary>
        /// Seleccionar el speaker activo
        /// </summary>
        /// <param name="deviceId"></param>
        public void SetSpeakers(string deviceId)
        {
            linPhone.SetSpeakers(deviceId);
        }

        /// <summary>
        /// Seleccionar el micrófono activo
        /// </summary>
        /// <param name="deviceId"></param>
        public void SetCaptureDevice(string deviceId)
        {
            linPhone.SetCaptureDevice(deviceId);
        }

        /// <summary>
        /// Devolver el Micrófono seleccionado por el usuario.
        /// </summary>
        /// <returns></returns>
        public Devices GetSelectedMicrophone()
        {
            return linPhone.GetSelectedMicrophone();
        }

        /// <summary>
        /// Devolver el Speaker seleccionado por el usuario.
        /// </summary>
        /// <returns></returns>
        public Devices GetSelectedSpeaker()
        {
            return linPhone.GetSelectedSpeaker();
        }

        /// <summary>
        /// Event click of the cmdVideoCall (VideoCall Button)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdVideoCall_Click(object sender, EventArgs e)
        {
            // The video flag and menu checks change even when there is no call. Video is only
            // attached to a call when one exists on the current line.
            if (!videoCallActive)
            {
                cmdVideoCall.Image = Properties.Resources.videocall_ON_14;
                videoCallActive = true;
                enabledToolStripMenuItem1.Checked = true; 
                disabledToolStripMenuItem.Checked = false;

                if (linPhone.GetCallInLineNullOrCall(this.LineNumber()) != null)
                {
                    // Both window handles come from the video window, so the library draws local
                    // and remote video into it.
                    IntPtr localWindow = videoDestination.DevolverHandleSource();
                    IntPtr remoteWindow = videoDestination.DevolverHandleDestination();
                    linPhone.ActivateVideoInCall(this.LineNumber(), localWindow, remoteWindow);
                    // With this form as owner, the video window stays in front of the phone and
                    // minimizes with it.
                    videoDestination.Owner = this;
                    videoDestination.Show();

                }




            }
            else
            {
                if (videoCallActive)
                {
                    cmdVideoCall.Image = Properties.Resources.videocall_OFF_14;
                    videoCallActive = false;
                    enabledToolStripMenuItem1.Checked = false;
                    disabledToolStripMenuItem.Checked = true;
                    // Turning video off always asks the library to stop video on the current line,
                    // whether or not a call is active.
                    linPhone.DesactivateVideoInCall(this.LineNumber());
                    videoDestination.Owner = this;
                    videoDestination.Visible = false;


                }


            }




        }

        /// <summary>
        /// Event tick of the timer (timerReconnectIfDisconnect)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerReconnectIfDisconnect_Tick(object sender, EventArgs e)
        {

            // Polled by the timer. BanderaReconexion is 1 while an outage alert has been shown and
            // 0 otherwise, so each outage shows the alert only once.
            if (NetworkInterface.GetIsNetworkAvailable() )
            {
                // Verify if the messagealert was showed
                if (BanderaReconexion == 1 && bandMessageAlert == 0)
                {
                    // The alert is closed automatically only while banderaMessageAlert is 0.
                    alerta.Close();
                }
                // Reset so that a later outage shows the alert again.
                BanderaReconexion = 0;
            }
            else
            {
                if (BanderaReconexion == 0)
                {
                    alerta.Language = this.Language;
                    // Set before ShowDialog because the dialog is modal and timer ticks still run
                    // while it is open. Setting it afterwards would let a tick try to show the
                    // open alert again.
                    BanderaReconexion = 1;
                    alerta.FrmTelephone = this;
                    alerta.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Reportes de las llamadas de los usuarios disponibles
        /// </summary>
        /// <returns></returns>
        public List<CallLog> ResportsCall()
        {
            return linPhone.ReportsCall();
        }


        /// <summary>
        /// Reports of Calls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void registToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Llamar de nuevo al número del historial
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ReCallOfLogs(object sender, EventArgs e)
        {
            txtPanel.Text = UriRegLogs;
            // Puts the caret after the number so further keypad input is appended.
            txtPanel.SelectionStart = txtPanel.TextLength;
            cmdCall_Click(sender, e);
        }

        /// <summary>
        /// CallDetails of Calls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void callDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Only entries whose local user name matches the signed-in user's label are shown.
            List<CallLog> reports = linPhone.ReportsCall().FindAll(x => x.UserNameLocal == lblUserNameSIP.Text);
            callReg = new RegCall(reports);
            callReg.Telephone = this;
            callReg.Language = language;
            callReg.ShowDialog();
            callReg.Dispose();
        }

        /// <summary>
        /// Event   that enabled or disabled for showing the  logs 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (enableLogsToolStripMenuItem.Checked == true)
            {
                // The value is stored as the string "0" or "1" under the current user's key. The
                // check mark is kept in step with it.
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\Bradefen\BradefenSoftphone", "enabledLogs", "0");
                enableLogsToolStripMenuItem.Checked = false;
            }
            else
            {
                if (enableLogsToolStripMenuItem.Checked == false)
                {
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\Bradefen\BradefenSoftphone", "enabledLogs", "1");
                    enableLogsToolStripMenuItem.Checked = true;
                }
            }


        }

        /// <summary>
        /// Inicia sesión con las credenciales del login
        /// </summary>
        public void Login()
        {
            // The saved language is applied through its menu handler, so the menus, the line
            // buttons, the tooltips and the check marks all follow it.
            switch (Language)
            {
                case (int)Resources.Languages.english:
                    englishToolStripMenuItem1_Click(this, EventArgs.Empty);
                    break;
                case (int)Resources.Languages.spanish:
                    españolToolStripMenuItem1_Click(this, EventArgs.Empty);
                    break;
                case (int)Resources.Languages.portuguese:
                    portuguesToolStripMenuItem1_Click(this, EventArgs.Empty);
                    break;
            }

            // The logs setting is the "0" or "1" saved by its menu item; nothing saved means
            // disabled.
            bool enabledLogs = Convert.ToInt32(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Bradefen\BradefenSoftphone", "enabledLogs", "0")) == 1;
            enableLogsToolStripMenuItem.Checked = enabledLogs;

            // The engine answers on its own thread while the window is still hidden, so the
            // window's handle is made now for BeginInvoke to marshal the answer.
            CreateHandle();
            linPhone.Login(UserName, Password, IPServidor, enabledLogs);
        }

        /// <summary>
        /// Evento de conexión: el servidor aceptó el registro
        /// </summary>
        public void LoginEventConnected(object sender, EventArgs e)
        {
            // isExit is set once the window signs out or exits, after which engine events are
            // left alone.
            if (isExit)
                return;

            this.BeginInvoke(new Action(() =>
            {
                // The engine also reports a registration that came back after it was lost. Only
                // the first one opens the window; the registration indicator follows the rest.
                if (isLogin)
                    return;

                isLogin = true;
                lblUserNameSIP.Text = SipUserName;
                // A window signed in from code has no login window to hide.
                FrmLogin?.Hide();
                this.Show();

                timerIsResgistrered.Enabled = true;
                timerReconnectIfDisconnect.Enabled = true;
                timerSignOff.Enabled = true;
                timerNetworkReachable.Enabled = true;
            }));
        }

        /// <summary>
        /// Evento de desconexión: el servidor rechazó el registro o no respondió
        /// </summary>
        public void LoginEventDisconnected(object sender, EventArgs e)
        {
            if (isExit)
                return;

            this.BeginInvoke(new Action(() =>
            {
                // Once signed in, a lost registration only turns the indicator red.
                if (isLogin || isExit)
                    return;

                // The attempt is over: the engine stops trying, the user stays at the login window
                // with the message, and this window, never shown, is discarded.
                isExit = true;
                linPhone.LoginOff();
                switch (Language)
                {
                    case (int)Resources.Languages.english:
                        MessageBox.Show(FrmLogin, Recursos_Localizables.en_res.txtNoConnection, Recursos_Localizables.en_res.frmLoginWindowsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case (int)Resources.Languages.spanish:
                        MessageBox.Show(FrmLogin, Recursos_Localizables.es_res.txtNoConnection, Recursos_Localizables.es_res.WindowsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case (int)Resources.Languages.portuguese:
                        MessageBox.Show(FrmLogin, Recursos_Localizables.pt_res.txtNoConnection, Recursos_Localizables.pt_res.frmLoginTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                this.Dispose();
            }));
        }

        /// <summary>
        /// Cierra la sesión y regresa al login
        /// </summary>
        private void cerrarSesionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isExit = true;
            linPhone.LoginOff();
            // The login window is shown before this one closes, so the program goes on with it.
            FrmLogin.Show();
            this.Close();
        }

        /// <summary>
        /// Cierra la sesión y termina la aplicación
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isExit = true;
            linPhone.LoginOff();
            Application.Exit();
        }

        /// <summary>
        /// Evento que desactiva las opciones que dependen de una llamada activa.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerSignOff_Tick(object sender, EventArgs e)
        {

            // Polled by the timer. Sign-out and exit are disabled while a call is in progress and
            // enabled again once no call remains.
            var isCallInLine = linPhone.GetIsCallInLine();

            if (isCallInLine)
            {

                cerrarSesionToolStripMenuItem.Enabled = false;
                exitToolStripMenuItem.Enabled = false;
            }
            else
            {
                cerrarSesionToolStripMenuItem.Enabled = true;
                exitToolStripMenuItem.Enabled = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
