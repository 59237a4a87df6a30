/*
 * Reacts to SIP call events (end, resume, incoming, waiting, outgoing, connected, pause, free
 * line, active line, voice mail, transfer start) by redrawing the four-line phone display. Each
 * handler queues its work with txtPanel.BeginInvoke, so it runs on the form's UI thread. The
 * handlers share form state: the transfer flags, isConference, the per-line waiting callers in
 * lstIncomingCall, the limpiar flag with timerCleaning, the per-line toasts, and the duration and
 * quality timers. Ending and pausing compare the event's line with LineNumber(), the line on
 * display, and only redraw the panel for that line. The rest wires the video and encryption menus,
 * camera and ringing-device calls, and Enter on the keypad to call or hang up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using Microsoft.Win32;
using System.Media;
using SoftPhone.Properties;
using NAudio.Wave;
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace SoftPhone.Formularios
{
    public partial class frmTelephone : Form, IForm
    {

        /// <summary>
        /// e[1] is the line index, e[2] the ended sipdotnet.Call and e[3] the text shown in
        /// lblTime. Work is picked by the transfer flags and by whether the call was in a
        /// conference. A shared tail then hides the line's toast, stops the timers, closes the
        /// video window and reapplies the video menu choice.
        /// </summary>
        public void ShowEndCall(object sender, System.Collections.ArrayList e)
        {
            // The event can come from another thread. BeginInvoke queues the lambda on the thread
            // that owns txtPanel and returns without waiting for it.
            txtPanel.BeginInvoke(new Action(() => {
                // This branch covers a call ending with no transfer step, also while a conference
                // is under way. The transfer branches further down handle the other cases, so only
                // one of the three "Call ended"/"Pause Call" screens is drawn for a given event.
                if (!transfer[0] && !transfer[1])
                {

                    // e[2] must hold a sipdotnet.Call, or the cast throws InvalidCastException.
                    var ContactName = ((sipdotnet.Call)e[2]).GetdisplayName();
                    var phoneNumber = ((sipdotnet.Call)e[2]).GetUsername();
                    // The "Call ended" screen is drawn only for the line on display, and only when
                    // neither ignore-calls nor do-not-disturb is on. If e[1] is null, the && stops
                    // before Convert.ToInt32 runs.
                    if (e[1] != null && Convert.ToInt32(e[1]) == LineNumber() && !ignoreCall && !dontDisturb)
                    {
                        // A Language value other than these three leaves the label, number and
                        // name as they were.
                        switch (Language)
                        {
                            case (int)sipdotnet.Resources.Languages.english:
                                lblContact.Text = "Call ended";
                                txtPanel.Text = phoneNumber;
                                lblUserName.Text = ContactName;
                                break;
                            case (int)sipdotnet.Resources.Languages.spanish:
                                lblContact.Text = "Llamada finalizada";
                                txtPanel.Text = phoneNumber;
                                lblUserName.Text = ContactName;
                                break;
                            case (int)sipdotnet.Resources.Languages.portuguese:
                                lblContact.Text = "Chamada completada";
                                txtPanel.Text = phoneNumber;
                                lblUserName.Text = ContactName;
                                break;
                        }

                        // e[3] is shown as it comes, through ToString; a null leaves the previous
                        // time on the label.
                        if (e[3] != null)
                        {
                            lblTime.Text = e[3].ToString();
                        }

                        // A call ending on the shown line ends the conference under way.
                        if (isConference)
                        {
                            if (lstIncomingCall[LineNumber()] != null)
                            {
                                lstIncomingCall[LineNumber()] = null;
                            }

                            EnableOtherLines();
                            isConference = false;
                            linPhone.IsConference = isConference;
                        }

                        timerCallDuration.Enabled = false;
                        timerCallQuality.Enabled = false;
                        timerCleaning.Enabled = true;
                        timerCleaning.Start();
                        limpiar = true;

                        // The keypad returns to idle: Call is shown, Hang Up is hidden, and the
                        // call-control buttons are disabled with their OFF images.
                        cmdAnswer.Visible = false;
                        cmdReject.Visible = false;
                        cmdCall.Visible = true;
                        cmdHangUp.Visible = false;
                        cmdMicDisabled.Visible = true;
                        cmdMicDisabled.Enabled = false;
                        cmdPauseCall.Image = Resources.Pause_Call_OFF_20;
                        cmdPauseCall.Enabled = false;
                        cmdPauseCall.Visible = true;
                        cmdResumeCall.Image = Resources.Play_Call_OFF_20;
                        cmdResumeCall.Enabled = false;
                        cmdResumeCall.Visible = false;
                        cmdRedirectCall.Image = Resources.Dial_Call_OFF_20;
                        cmdRedirectCall.Enabled = false;
                        cmdConference.Image = Resources.Conference_OFF_20;
                        cmdConference.Enabled = false;
                        // KeySoundEnd gets both sounds that KeySound is given in this file: the
                        // ring from ShowIncomingCallEvent and the ringback from ShowOutgoingCall.
                        // Either may be the one the ended call used.
                        KeySoundEnd(Resources.phone_calling_1);
                        KeySoundEnd(Resources.telephone_ring_4);
                        // Dropping the line's entry in lstIncomingCall stops a click on that line
                        // from showing the ended caller.
                        if (lstIncomingCall[LineNumber()] != null)
                        {
                            lstIncomingCall[LineNumber()] = null;
                        }

                        // The panel becomes editable again, so a new number can be typed.
                        txtPanel.ReadOnly = false;
                    }
                    else
                    {
                        // A call ended on a line that is not on display, or while ignore-calls or
                        // do-not-disturb is on. Only the red marking from ControlIncommingCall is
                        // cleared. The 0 to 3 check guards the switch, which maps index 0 to
                        // button 1. Example: e[1] = 2 gives case 3 and cmdLinea3.
                        if (e[1] != null && Convert.ToInt32(e[1]) >= 0 && Convert.ToInt32(e[1]) < 4)
                        {
                            switch (Convert.ToInt32(e[1]) + 1)
                            {
                                case 1:
                                    // A selected or idle button keeps its color; only red turns
                                    // transparent.
                                    if (cmdLinea1.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea1.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 2:
                                    if (cmdLinea2.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea2.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 3:
                                    if (cmdLinea3.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea3.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 4:
                                    if (cmdLinea4.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea4.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                            }
                        }
                    }

                    // The ended line's LED is hidden whichever branch ran above. Convert.ToInt32
                    // of a null object gives 0, so a null e[1] lands on case 0.
                    switch (Convert.ToInt32(e[1]))
                    {
                        case 0:
                            cmdLed1.Visible = false;
                            cmdLed1.BackgroundImage = Resources.llamada_on;
                            break;
                        case 1:
                            cmdLed2.Visible = false;
                            cmdLed2.BackgroundImage = Resources.llamada_on;
                            break;
                        case 2:
                            cmdLed3.Visible = false;
                            cmdLed3.BackgroundImage = Resources.llamada_on;
                            break;
                        case 3:
                            cmdLed4.Visible = false;
                            cmdLed4.BackgroundImage = Resources.llamada_on;
                            break;
                    }

                    // Keyboard focus goes back to the Call button.
                    cmdCall.Focus();
                }

                // This block runs whatever the transfer flags say, whenever the ended call reports
                // IsConference. On the displayed line it clears the panel and shows Call. On any
                // other line it clears only the status label, leaving number and name. Both paths
                // end the form's conference and tell linPhone.
                if (((sipdotnet.Call)e[2]).IsConference())
                {
                    if (e[1] != null && Convert.ToInt32(e[1]) == LineNumber())
                    {
                        lblContact.Text = string.Empty;
                        txtPanel.Text = string.Empty;
                        lblUserName.Text = string.Empty;
                        cmdMicDisabled.Enabled = false;
                        cmdMicEnabled.Enabled = false;
                        cmdHangUp.Visible = false;
                        cmdCall.Visible = true;


                        // The LED of the conference line that ended is hidden, as in the branches
                        // above.
                        switch (Convert.ToInt32(e[1]))
                        {
                            case 0:
                                cmdLed1.Visible = false;
                                cmdLed1.BackgroundImage = Resources.llamada_on;
                                break;
                            case 1:
                                cmdLed2.Visible = false;
                                cmdLed2.BackgroundImage = Resources.llamada_on;
                                break;
                            case 2:
                                cmdLed3.Visible = false;
                                cmdLed3.BackgroundImage = Resources.llamada_on;
                                break;
                            case 3:
                                cmdLed4.Visible = false;
                                cmdLed4.BackgroundImage = Resources.llamada_on;
                                break;
                        }

                        // The entry cleared is the one for the line on display, not necessarily
                        // e[1].
                        if (lstIncomingCall[LineNumber()] != null)
                        {
                            lstIncomingCall[LineNumber()] = null;
                        }

                        // EnableOtherLines runs before isConference is cleared, and
                        // linPhone.IsConference is kept equal to the form's flag.
                        EnableOtherLines();
                        isConference = false;
                        linPhone.IsConference = isConference;

                        if (((sipdotnet.Call)e[2]).IsConference() == false)
                        {


                            cmdAnswer.Visible = false;
                            cmdReject.Visible = false;
                            cmdHangUp.Visible = false;
                            cmdCall.Visible = true;
                            lblTime.Text = string.Empty;
                        }
                    }
                    else
                    {
                        // Another line's conference call ended: the status label is emptied but
                        // the shown number and name stay.
                        lblContact.Text = string.Empty;

                        switch (Convert.ToInt32(e[1]))
                        {
                            case 0:
                                cmdLed1.Visible = false;
                                cmdLed1.BackgroundImage = Resources.llamada_on;
                                break;
                            case 1:
                                cmdLed2.Visible = false;
                                cmdLed2.BackgroundImage = Resources.llamada_on;
                                break;
                            case 2:
                                cmdLed3.Visible = false;
                                cmdLed3.BackgroundImage = Resources.llamada_on;
                                break;
                            case 3:
                                cmdLed4.Visible = false;
                                cmdLed4.BackgroundImage = Resources.llamada_on;
                                break;
                        }

                        if (lstIncomingCall[LineNumber()] != null)
                        {
                            lstIncomingCall[LineNumber()] = null;
                        }

                        EnableOtherLines();
                        isConference = false;
                        linPhone.IsConference = isConference;
                    }

                    // Pause is disabled and the time label is cleared for either path, since no
                    // conference call is left to hold.
                    cmdPauseCall.Enabled = false;
                    cmdPauseCall.Image = Resources.Pause_Call_OFF_20;
                    lblTime.Text = string.Empty;
                }

                // transfer[0] is set without transfer[1]. The end screen is the same as in the
                // first branch, and the cancel-transfer button is hidden. Unlike the first branch,
                // this one leaves the Enabled state of pause, resume and conference, and the
                // panel's ReadOnly, as they were.
                if (transfer[0] && !transfer[1])
                {
                    var ContactName = ((sipdotnet.Call)e[2]).GetdisplayName();
                    var phoneNumber = ((sipdotnet.Call)e[2]).GetUsername();
                    // The same conditions as the first branch pick between the full end screen and
                    // clearing only the red line marking.
                    if (e[1] != null && Convert.ToInt32(e[1]) == LineNumber() && !ignoreCall && !dontDisturb)
                    {
                        switch (Language)
                        {
                            case (int)sipdotnet.Resources.Languages.english:
                                lblContact.Text = "Call ended";
                                txtPanel.Text = phoneNumber;
                                lblUserName.Text = ContactName;
                                break;
                            case (int)sipdotnet.Resources.Languages.spanish:
                                lblContact.Text = "Llamada finalizada";
                                txtPanel.Text = phoneNumber;
                                lblUserName.Text = ContactName;
                                break;
                            case (int)sipdotnet.Resources.Languages.portuguese:
                                lblContact.Text = "Chamada completada";
                                txtPanel.Text = phoneNumber;
                                lblUserName.Text = ContactName;
                                break;
                        }

                        if (e[3] != null)
                        {
                            lblTime.Text = e[3].ToString();
                        }

                        // Timers stop and the delayed clear is armed, exactly as for a plain call
                        // end.
                        timerCallDuration.Enabled = false;
                        timerCallQuality.Enabled = false;
                        timerCleaning.Enabled = true;
                        timerCleaning.Start();
                        limpiar = true;

                        cmdAnswer.Visible = false;
                        cmdReject.Visible = false;
                        cmdCall.Visible = true;
                        cmdHangUp.Visible = false;
                        cmdMicDisabled.Visible = true;
                        cmdMicDisabled.Enabled = false;
                        cmdPauseCall.Image = Resources.Pause_Call_OFF_20;
                        cmdResumeCall.Image = Resources.Play_Call_OFF_20;
                        cmdResumeCall.Visible = false;
                        cmdRedirectCall.Image = Resources.Dial_Call_OFF_20;
                        cmdRedirectCall.Enabled = false;
                        cmdConference.Image = Resources.Conference_OFF_20;
                        // The transfer is over, so it can no longer be cancelled.
                        cmdCancTransfer.Visible = false;
                        KeySoundEnd(Resources.phone_calling_1);
                        KeySoundEnd(Resources.telephone_ring_4);
                        if (lstIncomingCall[LineNumber()] != null)
                        {
                            lstIncomingCall[LineNumber()] = null;
                        }
                    }
                    else
                    {
                        if (e[1] != null && Convert.ToInt32(e[1]) >= 0 && Convert.ToInt32(e[1]) < 4)
                        {
                            switch (Convert.ToInt32(e[1]) + 1)
                            {
                                case 1:
                                    if (cmdLinea1.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea1.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 2:
                                    if (cmdLinea2.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea2.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 3:
                                    if (cmdLinea3.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea3.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 4:
                                    if (cmdLinea4.BackColor == System.Drawing.Color.Red)
                                    {
                                        cmdLinea4.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                            }
                        }
                    }

                    // The ended line's LED is hidden, using the same null-to-0 conversion of e[1].
                    switch (Convert.ToInt32(e[1]))
                    {
                        case 0:
                            cmdLed1.Visible = false;
                            cmdLed1.BackgroundImage = Resources.llamada_on;
                            break;
                        case 1:
                            cmdLed2.Visible = false;
                            cmdLed2.BackgroundImage = Resources.llamada_on;
                            break;
                        case 2:
                            cmdLed3.Visible = false;
                            cmdLed3.BackgroundImage = Resources.llamada_on;
                            break;
                        case 3:
                            cmdLed4.Visible = false;
                            cmdLed4.BackgroundImage = Resources.llamada_on;
                            break;
                    }

                    // EnableOtherLines is skipped when e[1] is null, but the conference flag is
                    // cleared on both sides either way.
                    if (isConference)
                    {
                        if (e[1] != null)
                        {
                            EnableOtherLines();
                        }
                        isConference = false;
                        linPhone.IsConference = isConference;
                    }
                    cmdCall.Focus();
                    // Both flags go back to false, so the next end event takes the plain branch.
                    // The last transfer block below also needs both flags set and is skipped here.
                    transfer[0] = false;
                    transfer[1] = false;
                }

                // Both transfer flags are set: the ended call was one leg of a transfer. The
                // display switches to the call still on the line on display and shows it as
                // paused, with resume, transfer and conference enabled. GetCallInLine must return
                // a call here, since its display name is read at once.
                if (transfer[0] && transfer[1])
                {
                    var call = GetCallInLine(LineNumber());
                    string ContactName = call.GetdisplayName();
                    string phoneNumber = call.GetUsername();

                    switch (Language)
                    {
                        case (int)sipdotnet.Resources.Languages.english:
                            lblContact.Text = "Pause Call";
                            txtPanel.Text = phoneNumber;
                            lblUserName.Text = ContactName;
                            break;
                        case (int)sipdotnet.Resources.Languages.spanish:
                            lblContact.Text = "Llamada Pausada";
                            txtPanel.Text = phoneNumber;
                            lblUserName.Text = ContactName;
                            break;
                        case (int)sipdotnet.Resources.Languages.portuguese:
                            lblContact.Text = "Chamada Pausa";
                            txtPanel.Text = phoneNumber;
                            lblUserName.Text = ContactName;
                            break;
                    }

                    if (e[3] != null)
                    {
                        lblTime.Text = e[3].ToString();
                    }

                    // The microphone buttons follow linPhone's state: if it is enabled, only
                    // cmdMicEnabled is shown and clickable, otherwise only cmdMicDisabled is.
                    if (linPhone.IsMicEnabled())
                    {
                        cmdMicDisabled.Enabled = false;
                        cmdMicDisabled.Visible = false;
                        cmdMicEnabled.Enabled = true;
                        cmdMicEnabled.Visible = true;
                    }
                    else
                    {
                        cmdMicDisabled.Enabled = true;
                        cmdMicDisabled.Visible = true;
                        cmdMicEnabled.Enabled = false;
                        cmdMicEnabled.Visible = false;
                    }

                    // The timers stop while the call is on hold. timerCleaning is not armed, so
                    // the paused screen stays.
                    timerCallDuration.Enabled = false;
                    timerCallQuality.Enabled = false;

                    cmdAnswer.Visible = false;
                    cmdReject.Visible = false;
                    // Hang Up stays reachable for the held call, and Resume replaces Pause.
                    cmdCall.Visible = false;
                    cmdHangUp.Visible = true;
                    cmdPauseCall.Image = Resources.Pause_Call_ON_20;
                    cmdPauseCall.Visible = false;
                    cmdResumeCall.Image = Resources.Play_Call_ON_20;
                    cmdResumeCall.Visible = true;
                    cmdResumeCall.Enabled = true;
                    cmdRedirectCall.Image = Resources.Dial_Call_ON_20;
                    cmdRedirectCall.Enabled = true;
                    cmdConference.Image = Resources.Conference_ON_20;
                    cmdConference.Enabled = true;
                    cmdCancTransfer.Visible = false;
                    KeySoundEnd(Resources.phone_calling_1);
                    KeySoundEnd(Resources.telephone_ring_4);
                    if (lstIncomingCall[LineNumber()] != null)
                    {
                        lstIncomingCall[LineNumber()] = null;
                    }

                    // The line from e[1] loses its red marking and its LED, as in the other
                    // branches.
                    if (e[1] != null && Convert.ToInt32(e[1]) >= 0 && Convert.ToInt32(e[1]) < 4)
                    {
                        switch (Convert.ToInt32(e[1]) + 1)
                        {
                            case 1:
                                if (cmdLinea1.BackColor == System.Drawing.Color.Red)
                                {
                                    cmdLinea1.BackColor = System.Drawing.Color.Transparent;
                                }
                                break;
                            case 2:
                                if (cmdLinea2.BackColor == System.Drawing.Color.Red)
                                {
                                    cmdLinea2.BackColor = System.Drawing.Color.Transparent;
                                }
                                break;
                            case 3:
                                if (cmdLinea3.BackColor == System.Drawing.Color.Red)
                                {
                                    cmdLinea3.BackColor = System.Drawing.Color.Transparent;
                                }
                                break;
                            case 4:
                                if (cmdLinea4.BackColor == System.Drawing.Color.Red)
                                {
                                    cmdLinea4.BackColor = System.Drawing.Color.Transparent;
                                }
                                break;
                        }
                    }

                    switch (Convert.ToInt32(e[1]))
                    {
                        case 0:
                            cmdLed1.Visible = false;
                            cmdLed1.BackgroundImage = Resources.llamada_on;
                            break;
                        case 1:
                            cmdLed2.Visible = false;
                            cmdLed2.BackgroundImage = Resources.llamada_on;
                            break;
                        case 2:
                            cmdLed3.Visible = false;
                            cmdLed3.BackgroundImage = Resources.llamada_on;
                            break;
                        case 3:
                            cmdLed4.Visible = false;
                            cmdLed4.BackgroundImage = Resources.llamada_on;
                            break;
                    }

                    if (isConference)
                    {
                        if (e[1] != null)
                        {
                            EnableOtherLines();
                        }
                        isConference = false;
                        linPhone.IsConference = isConference;
                    }
                    cmdCall.Focus();
                    // The flags are cleared, so a later end event does not redraw this paused
                    // screen again.
                    transfer[0] = false;
                    transfer[1] = false;
                }

                // A line's toast is hidden only if it exists, is in Normal window state and
                // belongs to the ended line. A minimized toast is left alone. Example: e[1] = 2
                // hides only toastNotification2.
                if (toastNotification0 != null && toastNotification0.WindowState == FormWindowState.Normal && Convert.ToInt32(e[1]) == 0)
                {
                    toastNotification0.Visible = false;
                }

                if (toastNotification1 != null && toastNotification1.WindowState == FormWindowState.Normal && Convert.ToInt32(e[1]) == 1)
                {
                    toastNotification1.Visible = false;
                }

                if (toastNotification2 != null && toastNotification2.WindowState == FormWindowState.Normal && Convert.ToInt32(e[1]) == 2)
                {
                    toastNotification2.Visible = false;
                }

                if (toastNotification3 != null && toastNotification3.WindowState == FormWindowState.Normal && Convert.ToInt32(e[1]) == 3)
                {
                    toastNotification3.Visible = false;
                }

                ShowCallQuality(5, false);

                // The video window closes only when the ended call carried video, and its title is
                // cleared for the next call.
                if (linPhone.isVideoEnabledInCall((sipdotnet.Call)e[2]))
                {
                    if (videoDestination.Visible)
                    {
                        videoDestination.Hide();
                        videoDestination.Text = string.Empty;
                    }
                }

                // The timers are stopped again here, because the conference-only path and the
                // ignore or do-not-disturb paths above do not stop them.
                timerCallDuration.Enabled = false;
                timerCallQuality.Enabled = false;

                // The video button stays hidden until ShowConnectedCall shows it for the next
                // call.
                cmdVideoCall.Visible = false;

                // videoCallActive and the button image follow the menu check as it stands, so the
                // video choice carries over to the next call.
                if (!enabledToolStripMenuItem1.Checked)
                {
                    enabledToolStripMenuItem1.Checked = false;
                    videoCallActive = false;
                    cmdVideoCall.Image = Resources.videocall_OFF_14;
                }
                else
                {
                    enabledToolStripMenuItem1.Checked = true;
                    videoCallActive = true;
                    cmdVideoCall.Image = Resources.videocall_ON_14;
                }
            }));
        }

        public void ShowCallErrors(object to)
        {
        }

        /// <summary>
        /// A held call was resumed. The display shows it as "Active Call", with Pause in place of
        /// Resume, the timers counting again and the line's LED image set. The video window and
        /// both video menu checks are set to match whether the call carries video.
        /// </summary>
        public void ShowResumeCall(object sender, sipdotnet.Call e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                string user = e.GetUsername();
                string name = e.GetdisplayName();

                switch(Language)
                {
                    case (int)sipdotnet.Resources.Languages.english:
                        lblContact.Text = "Active Call";
                        txtPanel.Text = user;
                        lblUserName.Text = name;
                        break;
                    case (int)sipdotnet.Resources.Languages.spanish:
                        lblContact.Text = "Llamada Activa";
                        txtPanel.Text = user;
                        lblUserName.Text = name;
                        break;
                    case (int)sipdotnet.Resources.Languages.portuguese:
                        lblContact.Text = "Chamada Ativa";
                        txtPanel.Text = user;
                        lblUserName.Text = name;
                        break;
                }

                // The keypad is set for a live call: Hang Up shown, Call, Answer and Reject
                // hidden, and pause and transfer enabled.
                cmdAnswer.Visible = false;
                cmdReject.Visible = false;
                cmdCall.Visible = false;
                cmdHangUp.Visible = true;
                cmdMicDisabled.Enabled = true;
                cmdPauseCall.Image = Resources.Pause_Call_ON_20;
                cmdPauseCall.Enabled = true;
                cmdPauseCall.Visible = true;
                cmdResumeCall.Image = Resources.Play_Call_ON_20;
                cmdResumeCall.Enabled = true;
                cmdResumeCall.Visible = false;
                cmdRedirectCall.Image = Resources.Dial_Call_ON_20;
                cmdRedirectCall.Enabled = true;

                // Conference is offered only when the form is in conference mode and this call is
                // not itself in the conference. Example: isConference true and e.IsConference()
                // false gives ON and enabled; every other pair gives OFF and disabled.
                if (e.IsConference() == false && isConference)
                {
                    cmdConference.Image = Resources.Conference_ON_20;
                    cmdConference.Enabled = true;
                }
                else
                {
                    cmdConference.Image = Resources.Conference_OFF_20;
                    cmdConference.Enabled = false;
                }

                // The duration and quality timers resume; ShowPauseCall and ShowEndCall stop them.
                timerCallDuration.Enabled = true;
                timerCallQuality.Enabled = true;
                KeySoundEnd(Resources.phone_calling_1);
                KeySoundEnd(Resources.telephone_ring_4);
                // Refresh repaints the form at once. The caret then goes to the end of the number,
                // and the panel locks while the call lasts.
                this.Refresh();
                txtPanel.SelectionStart = txtPanel.TextLength;
                txtPanel.ReadOnly = true;

                // Only the LED image is set here; its visibility is not changed. A line outside 0
                // to 3 matches no case.
                switch (e.GetCallLine())
                {
                    case 0:
                        cmdLed1.BackgroundImage = Resources.llamada_on;
                        break;
                    case 1:
                        cmdLed2.BackgroundImage = Resources.llamada_on;
                        break;
                    case 2:
                        cmdLed3.BackgroundImage = Resources.llamada_on;
                        break;
                    case 3:
                        cmdLed4.BackgroundImage = Resources.llamada_on;
                        break;
                }

                // For a video call the window takes the display name as its title, or the user
                // name when the name is null. Setting Owner keeps the window tied to this form.
                if (linPhone.isVideoEnabledInCall(e))
                {
                    if (e.GetdisplayName() != null)
                    {
                        videoDestination.Text = e.GetdisplayName();
                    }
                    else
                    {
                        videoDestination.Text = e.GetUsername();
                    }

                    videoDestination.FrmTelephone = frmtelephone;
                    videoDestination.LineNumber = e.GetCallLine();
                    videoDestination.Owner = this;
                    videoDestination.Show();
                    enabledToolStripMenuItem1.Checked = true;
                    disabledToolStripMenuItem.Checked = false;
                    videoCallActive = true;
                    cmdVideoCall.Image = Resources.videocall_ON_14;
                }
                else
                {
                    // Without video the window is hidden and the menu shows video as disabled, so
                    // the next toggle starts from the off state.
                    videoDestination.Hide();
                    enabledToolStripMenuItem1.Checked = false;
                    disabledToolStripMenuItem.Checked = true;
                    videoCallActive = false;
                    cmdVideoCall.Image = Resources.videocall_OFF_14;
                }

            }));
        }

        /// <summary>
        /// Handles a call coming in while no other line has one. Do-not-disturb rejects it at once
        /// and auto-answer answers it; with ignore-calls it neither rings nor shows, and the caller
        /// rings until giving up. Otherwise its line is selected, it rings, and its toast shows.
        /// </summary>
        public void ShowIncomingCallEvent(object sender, sipdotnet.Call e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                // When a setting has rejected, ignored or answered the call, nothing is drawn and
                // no ring plays.
                if (IncomingCallHandledBySettings(e))
                {
                    return;
                }

                SelectLine(e.GetCallLine());
                ShowCallInPanel(e, "Incoming Call", "Llamada entrante", "Chamada de entrada");

                // Answer and Reject take the place of Call and Hang Up while the call rings.
                cmdAnswer.Visible = true;
                cmdReject.Visible = true;
                cmdCall.Visible = false;
                cmdHangUp.Visible = false;
                // The ring keeps going until ShowConnectedCall or ShowEndCall passes the same
                // resource to KeySoundEnd.
                KeySound(Resources.telephone_ring_4);
                // The toast is stored under the call's line, so HideToast and ShowEndCall can find
                // it later.
                ShowToast(e);
            }));
        }

        /// <summary>
        /// Handles a call coming in while another line has one: its line turns red and keeps the
        /// caller in lstIncomingCall, so clicking the line shows it, and its toast shows. The
        /// settings act as for ShowIncomingCallEvent.
        /// </summary>
        public void ControlIncommingCall(object sender, sipdotnet.Call e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                if (IncomingCallHandledBySettings(e))
                {
                    return;
                }

                // The entry holds the user name and the display name, with ?? swapping in an empty
                // string for a missing name. Example: a caller "200" with no name is stored as
                // {"200", ""}.
                lstIncomingCall[e.GetCallLine()] = new string[] { e.GetUsername(), e.GetdisplayName() ?? string.Empty };
                // LineButton takes a 0 to 3 index; any other line number would throw
                // IndexOutOfRangeException.
                LineButton(e.GetCallLine()).BackColor = System.Drawing.Color.Red;
                ShowLineLed(e.GetCallLine(), true);
                ShowToast(e);
            }));
        }

        /// <summary>
        /// Handles an outgoing call: "Calling" with the ringback until it is answered or ends.
        /// </summary>
        public void ShowOutgoingCall(object sender, sipdotnet.Call e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                // Outgoing calls skip IncomingCallHandledBySettings; do-not-disturb, ignore-calls
                // and auto-answer do not apply to them.
                ShowCallInPanel(e, "Calling", "Llamando", "Chamada");

                cmdAnswer.Visible = false;
                cmdReject.Visible = false;
                cmdCall.Visible = false;
                cmdHangUp.Visible = true;
                // This ringback is the phone_calling_1 sound that ShowConnectedCall and
                // ShowEndCall pass to KeySoundEnd.
                KeySound(Resources.phone_calling_1);
            }));
        }

        /// <summary>
        /// Handles a call answered on either side. ControlActiveCall has selected its line just
        /// before, so the display shows it as the active call, with its duration and quality.
        /// </summary>
        public void ShowConnectedCall(object sender, sipdotnet.Call e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                // Either ring may be playing, depending on which side placed the call, so both are
                // passed to KeySoundEnd.
                KeySoundEnd(Resources.phone_calling_1);
                KeySoundEnd(Resources.telephone_ring_4);
                // The toast for the call's line is hidden only if it exists and is not disposed.
                HideToast(e.GetCallLine());
                ShowCallInPanel(e, "Active Call", "Llamada Activa", "Chamada Ativa");

                cmdAnswer.Visible = false;
                cmdReject.Visible = false;
                cmdCall.Visible = false;
                cmdHangUp.Visible = true;
                ShowMicButtons();
                cmdPauseCall.Image = Resources.Pause_Call_ON_20;
                cmdPauseCall.Enabled = true;
                cmdPauseCall.Visible = true;
                cmdResumeCall.Visible = false;
                cmdRedirectCall.Image = Resources.Dial_Call_ON_20;
                cmdRedirectCall.Enabled = true;
                // Conference is enabled only when another line has a call and this one is not
                // already in the conference.
                ShowConferenceButton(e);
                // The video button shows for the live call; ShowEndCall hides it again.
                cmdVideoCall.Visible = true;
                timerCallDuration.Enabled = true;
                timerCallQuality.Enabled = true;

                // The window opens only for a video call. Unlike ShowResumeCall, Owner and the
                // menu checks are not touched here, and a call without video leaves the window as
                // it was.
                if (linPhone.isVideoEnabledInCall(e))
                {
                    videoDestination.Text = e.GetdisplayName() ?? e.GetUsername();
                    videoDestination.FrmTelephone = frmtelephone;
                    videoDestination.LineNumber = e.GetCallLine();
                    videoDestination.Show();
                    cmdVideoCall.Image = Resources.videocall_ON_14;
                }
            }));
        }

        /// <summary>
        /// Handles a call paused on either side. Only the shown line is redrawn, and not while a
        /// transfer lets the user dial the target in the panel.
        /// </summary>
        public void ShowPauseCall(object sender, sipdotnet.Call e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                if (e.GetCallLine() != LineNumber() || transfer[0])
                {
                    return;
                }

                ShowCallInPanel(e, "Pause Call", "Llamada Pausada", "Chamada Pausa");

                // The timers stop while the call is held; ShowResumeCall starts them again.
                timerCallDuration.Enabled = false;
                timerCallQuality.Enabled = false;
                cmdCall.Visible = false;
                cmdHangUp.Visible = true;
                // Resume takes the place of Pause, and Hang Up stays visible so the held call can
                // still be ended.
                cmdPauseCall.Visible = false;
                cmdResumeCall.Image = Resources.Play_Call_ON_20;
                cmdResumeCall.Enabled = true;
                cmdResumeCall.Visible = true;
                ShowConferenceButton(e);
                // With the call on hold the panel takes a number again, to call on another line.
                txtPanel.ReadOnly = false;
            }));
        }

        /// <summary>
        /// Shows the voice-mail indicator while messages wait; the count is in its tooltip.
        /// </summary>
        public void MessageVoiceMail(object sender, int e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                // The count decides visibility: zero or less hides the icon. Example: e = 3 shows
                // it, with the tooltip set to the language's txtMessage text followed by ": 3".
                pbVoiceMessage.Image = Resources.voicemail_ON_14;
                pbVoiceMessage.Visible = e > 0;
                // With a Language other than these three, the tooltip keeps its previous text.
                switch (Language)
                {
                    case (int)sipdotnet.Resources.Languages.english:
                        toolTip1.SetToolTip(pbVoiceMessage, Recursos_Localizables.en_res.txtMessage + ": " + e);
                        break;
                    case (int)sipdotnet.Resources.Languages.spanish:
                        toolTip1.SetToolTip(pbVoiceMessage, Recursos_Localizables.es_res.txtMessage + ": " + e);
                        break;
                    case (int)sipdotnet.Resources.Languages.portuguese:
                        toolTip1.SetToolTip(pbVoiceMessage, Recursos_Localizables.pt_res.txtMessage + ": " + e);
                        break;
                }
            }));
        }

        /// <summary>
        /// A line became free: its button goes back to idle unless it is the selected one, and its
        /// LED goes off.
        /// </summary>
        public void ControlFreeLine(object sender, int e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                // Any color other than the selected green, including the red of a waiting caller,
                // is replaced by the idle color on both the background and the border.
                if (LineButton(e).BackColor != System.Drawing.Color.FromArgb(188, 218, 156))
                {
                    LineButton(e).BackColor = System.Drawing.Color.FromArgb(216, 233, 197);
                    LineButton(e).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 233, 197);
                }
                // The waiting caller stored for this line by ControlIncommingCall is dropped, so
                // clicking the line no longer brings it up.
                lstIncomingCall[e] = null;
                ShowLineLed(e, false);
            }));
        }

        /// <summary>
        /// The call of a line became active: that line is selected.
        /// </summary>
        public void ControlActiveCall(object sender, int e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                // SelectLine does what a click on that line's button does; ShowConnectedCall
                // relies on this running first.
                SelectLine(e);
            }));
        }

        /// <summary>
        /// Applies do-not-disturb (reject), ignore-calls (leave it ringing unseen) and auto-answer
        /// to a call coming in, and tells whether one of them took it.
        /// </summary>
        private bool IncomingCallHandledBySettings(sipdotnet.Call call)
        {
            // The order sets precedence. Example: with both do-not-disturb and auto-answer on, the
            // call is rejected and not answered.
            if (dontDisturb)
            {
                linPhone.RejectCall(call.GetCallLine());
                return true;
            }
            if (ignoreCall)
            {
                // Ignore-calls neither rejects nor answers. It only reports the call as handled,
                // so no ring, display or toast follows.
                return true;
            }
            if (autoanswer)
            {
                // Auto-answer accepts on the call's own line.
                AcceptCall(call.GetCallLine());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes a call on the display in the current language (the state, the number and the
        /// name) and lights its line's LED. The panel stays read-only while the call lasts, and a
        /// clearing still pending from an ended call is dropped.
        /// </summary>
        private void ShowCallInPanel(sipdotnet.Call call, string english, string spanish, string portuguese)
        {
            // A Language other than these three leaves lblContact unchanged, while the number and
            // name below are still written.
            switch (Language)
            {
                case (int)sipdotnet.Resources.Languages.english:
                    lblContact.Text = english;
                    break;
                case (int)sipdotnet.Resources.Languages.spanish:
                    lblContact.Text = spanish;
                    break;
                case (int)sipdotnet.Resources.Languages.portuguese:
                    lblContact.Text = portuguese;
                    break;
            }
            txtPanel.Text = call.GetUsername();
            lblUserName.Text = call.GetdisplayName();
            // The caret moves to the end of the number, and the panel locks so typing cannot
            // change it during the call.
            txtPanel.SelectionStart = txtPanel.TextLength;
            txtPanel.ReadOnly = true;
            // This cancels a clear that ShowEndCall may have armed for an earlier call, which
            // would otherwise wipe this call from the display.
            limpiar = false;
            timerCleaning.Enabled = false;
            ShowLineLed(call.GetCallLine(), true);
        }

        /// <summary>
        /// Conference is offered while another line has a call too, unless the call is already in
        /// the conference.
        /// </summary>
        private void ShowConferenceButton(sipdotnet.Call call)
        {
            bool otherCall = false;
            for (int i = 0; i < 4; i++)
            {
                if (i != call.GetCallLine() && linPhone.GetCallInLineNullOrCall(i) != null)
                {
                    otherCall = true;
                }
            }
            cmdConference.Enabled = otherCall && !call.IsConference();
            // The image follows the Enabled result, ON when the conference can be started.
            cmdConference.Image = cmdConference.Enabled ? Resources.Conference_ON_20 : Resources.Conference_OFF_20;
        }

        /// <summary>
        /// Selects a line (0 to 3) as a click on its button does.
        /// </summary>
        private void SelectLine(int line)
        {
            // A value outside 0 to 3 selects nothing.
            switch (line)
            {
                case 0:
                    ActiveLine1();
                    break;
                case 1:
                    ActiveLine2();
                    break;
                case 2:
                    ActiveLine3();
                    break;
                case 3:
                    ActiveLine4();
                    break;
            }
        }

        /// <summary>
        /// The array is built on each call, in the same order as the line indexes 0 to 3. Any other
        /// index throws.
        /// </summary>
        private Button LineButton(int line)
        {
            return new Button[] { cmdLinea1, cmdLinea2, cmdLinea3, cmdLinea4 }[line];
        }

        /// <summary>
        /// The LED image is set whether the LED is being shown or hidden, so it always shows the
        /// call image when visible.
        /// </summary>
        private void ShowLineLed(int line, bool visible)
        {
            UserControls.Buttons led = new UserControls.Buttons[] { cmdLed1, cmdLed2, cmdLed3, cmdLed4 }[line];
            led.BackgroundImage = Resources.llamada_on;
            led.Visible = visible;
        }

        /// <summary>
        /// Shows the toast of a ringing call; each line has its own.
        /// </summary>
        private void ShowToast(sipdotnet.Call call)
        {
            // A new toast is made for each ring and kept in the field for its line, where
            // ShowEndCall and HideToast look it up. A line outside 0 to 3 shows the toast without
            // storing it.
            var toast = new ToastNotifications.Notification(this, call.GetCallLine(), call.GetUsername(), call.GetdisplayName(), Language);
            switch (call.GetCallLine())
            {
                case 0:
                    toastNotification0 = toast;
                    break;
                case 1:
                    toastNotification1 = toast;
                    break;
                case 2:
                    toastNotification2 = toast;
                    break;
                case 3:
                    toastNotification3 = toast;
                    break;
            }
            toast.Show();
        }

        private void HideToast(int line)
        {
            // Setting Visible to false hides the toast without closing it. A null or disposed
            // toast is skipped.
            var toast = new ToastNotifications.Notification[] { toastNotification0, toastNotification1, toastNotification2, toastNotification3 }[line];
            if (toast != null && !toast.IsDisposed)
            {
                toast.Visible = false;
            }
        }

        public void ShowTramsferCall(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When a transfer starts, the keypad shows Call instead of Hang Up, and pause, resume,
        /// conference and both microphone buttons are disabled.
        /// </summary>
        public void TranferActiveEvent(object sender, EventArgs e)
        {
            txtPanel.BeginInvoke(new Action(() =>
            {
                cmdAnswer.Visible = false;
                cmdReject.Visible = false;
                cmdCall.Visible = true;
                cmdHangUp.Visible = false;
                cmdPauseCall.Enabled = false;
                cmdResumeCall.Enabled = false;
                cmdConference.Enabled = false;
                cmdMicDisabled.Enabled = false;
                cmdMicEnabled.Enabled = false;
            }));
        }

        /// <summary>
        /// Toggles video through the Enabled menu item. If a call is on the displayed line, the
        /// window opens and its handles go to ActivateVideoInCall; otherwise only the flag and
        /// image change, for later calls.
        /// </summary>
        private void enabledToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (enabledToolStripMenuItem1.Checked == false)
            {
                enabledToolStripMenuItem1.Checked = true;
                if (linPhone.GetCallInLineNullOrCall(LineNumber()) != null)
                {
                    videoDestination.Text = txtPanel.Text;
                    videoDestination.FrmTelephone = frmtelephone;
                    videoDestination.LineNumber = LineNumber();
                    videoDestination.Owner = this;
                    videoDestination.Show();
                    // The handles are read after the window has been shown, so the window already
                    // exists when they are taken.
                    var videoSource = videoDestination.DevolverHandleSource();
                    var videoDest = videoDestination.DevolverHandleDestination();
                    linPhone.ActivateVideoInCall(LineNumber(), videoSource, videoDest);
                    videoDestination.Show();
                }

                videoCallActive = true;
                cmdVideoCall.Image = Resources.videocall_ON_14;
            }
            else
            {
                // Turning video off stops it in the displayed line's call, if there is one, and
                // hides the window.
                if (enabledToolStripMenuItem1.Checked == true)
                {
                    enabledToolStripMenuItem1.Checked = false;

                    if (linPhone.GetCallInLineNullOrCall(LineNumber()) != null)
                    {
                        linPhone.DesactivateVideoInCall(LineNumber());
                        videoDestination.Visible = false;
                    }

                    videoCallActive = false;
                    cmdVideoCall.Image = Resources.videocall_OFF_14;
                }
            }
        }

        /// <summary>
        /// Disabling stops video only when it was enabled. The flag and the button image are reset
        /// in every case.
        /// </summary>
        private void disabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (enabledToolStripMenuItem1.Checked == true)
            {
                enabledToolStripMenuItem1.Checked = false;
                disabledToolStripMenuItem.Checked = true;

                if (linPhone.GetCallInLineNullOrCall(LineNumber()) != null)
                {
                    linPhone.DesactivateVideoInCall(LineNumber());
                    videoDestination.Visible = false;
                }
            }

            videoCallActive = false;
            cmdVideoCall.Image = Resources.videocall_OFF_14;
        }

        /// <summary>
        /// None is always left checked and SecureRTP unchecked, and encryption mode 0 is sent to
        /// linPhone on every click.
        /// </summary>
        private void noneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (secureRTPToolStripMenuItem.Checked)
            {
                noneToolStripMenuItem.Checked = true;
                secureRTPToolStripMenuItem.Checked = false;
            }
            else
            {
                if (!secureRTPToolStripMenuItem.Checked)
                {
                    noneToolStripMenuItem.Checked = true;
                }
            }
            linPhone.setEncryption(0);
        }

        /// <summary>
        /// Each click flips SecureRTP and sends mode 1 when it turns on and mode 0 when it turns
        /// off. The None item's check is not changed here.
        /// </summary>
        private void secureRTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!secureRTPToolStripMenuItem.Checked)
            {
                secureRTPToolStripMenuItem.Checked = true;
                linPhone.setEncryption(1);
            }
            else if(secureRTPToolStripMenuItem.Checked)
            {
                secureRTPToolStripMenuItem.Checked = false;
                linPhone.setEncryption(0);
            }
        }

        /// <summary>
        /// Acts on the call of the line on display. With no call there, nothing happens.
        /// </summary>
        public void CloseCamera(int lineNumber)
        {
            var callInLine = GetCallInLine(LineNumber());
            if (callInLine != null)
            {
                linPhone.CloseCamera(callInLine, true);
            }
        }

        /// <summary>
        /// The camera opens into the two window handles of the video window, for the call on the
        /// line on display.
        /// </summary>
        public void OpenCamera(int lineNumber)
        {
            var callInLine = GetCallInLine(LineNumber());
            if (callInLine != null)
            {
                var videoSource = videoDestination.DevolverHandleSource();
                var videoDest = videoDestination.DevolverHandleDestination();
                linPhone.OpenCamera(callInLine, videoSource, videoDest);
            }
        }

        /// <summary>
        /// An empty id is skipped. A null id is not equal to string.Empty and is passed on.
        /// </summary>
        public void SetDeviceRinging(string deviceId)
        {
            if(deviceId != string.Empty)
            linPhone.SetDeviceRinging(deviceId);
        }

        /// <summary>
        /// Each click opens a new DevicesManager owned by this form, built with the form's language
        /// value.
        /// </summary>
        private void devicesManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var devicesManager = new DevicesManager(language);

            devicesManager.Owner = this;

            devicesManager.Show();
        }

        /// <summary>
        /// The value is returned from linPhone as it is.
        /// </summary>
        public sipdotnet.Devices GetDeviceRinging()
        {
            return linPhone.GetDeviceRinging();
        }

        /// <summary>
        /// Enter on a keypad key places a call when the displayed line is free, then puts focus
        /// back on the key so keystrokes keep reaching it. If a call is on that line, Enter hangs
        /// it up.
        /// </summary>
        private void cmdBotón1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null) 
                {
                    cmdCall_Click(sender, e);
                    cmdBotón1.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior as key 1, with focus returned to key 2 after a call is placed.
        /// </summary>
        private void cmdBotón2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null) 
                {
                    cmdCall_Click(sender, e);
                    cmdBotón2.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 3 after a call is placed.
        /// </summary>
        private void cmdBotón3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotón3.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 4 after a call is placed.
        /// </summary>
        private void cmdBotón4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotón4.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 5 after a call is placed.
        /// </summary>
        private void cmdBotón5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotón5.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 6 after a call is placed.
        /// </summary>
        private void cmdBotón6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null) 
                {
                    cmdCall_Click(sender, e);
                    cmdBotón6.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 7 after a call is placed.
        /// </summary>
        private void cmdBotón7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotón7.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 8 after a call is placed.
        /// </summary>
        private void cmdBotón8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotón8.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior, with focus returned to key 9 after a call is placed.
        /// </summary>
        private void cmdBotón9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotón9.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same Enter behavior for the asterisk key. It calls when the displayed line is free and
        /// hangs up when it has a call.
        /// </summary>
        private void cmdBotónAsterísco_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(LineNumber());
                if (call == null)
                {
                    cmdCall_Click(sender, e);
                    cmdBotónAsterísco.Focus();
                }
                else
                {
                    cmdHangUp_Click(sender, e);
                }
            }
        }
    }
}
