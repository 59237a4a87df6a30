using System;
using System.Collections;
using System.Windows.Forms;
using sipdotnet;

namespace SoftPhone.Formularios
{
    // Temporary skeleton: the call flow of the phone window (issue 5). Its members move to the
    // pieces beside their neighbours and this file is deleted.
    public partial class frmTelephone : Form, IForm
    {
        public void AcceptCall(int lineNumber) { throw new NotImplementedException(); }
        public void RejectCall(int lineNumber) { throw new NotImplementedException(); }
        public void HangUp(int lineNumber) { throw new NotImplementedException(); }
        public void EnableMic(int lineNumber) { throw new NotImplementedException(); }
        public void DisableMic(int lineNumber) { throw new NotImplementedException(); }
        private void cmdCall_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdHangUp_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdAnswer_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdReject_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdPauseCall_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdResumeCall_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdRedirectCall_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdCancTransfer_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdConference_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdMicEnabled_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cmdMicDisabled_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void ShowIncomingCallEvent(object sender, Call e) { throw new NotImplementedException(); }
        public void ShowOutgoingCall(object sender, Call e) { throw new NotImplementedException(); }
        public void ShowConnectedCall(object sender, Call e) { throw new NotImplementedException(); }
        public void ShowPauseCall(object sender, Call e) { throw new NotImplementedException(); }
        public void MessageVoiceMail(object sender, int e) { throw new NotImplementedException(); }
        public void ControlIncommingCall(object sender, Call e) { throw new NotImplementedException(); }
        public void ControlFreeLine(object sender, int e) { throw new NotImplementedException(); }
        public void ControlActiveCall(object sender, int e) { throw new NotImplementedException(); }
        private Call GetCallInLine(int line) { throw new NotImplementedException(); }
        private void ShowCallQuality(int stars, bool visible) { throw new NotImplementedException(); }
        private void KeySound(System.IO.UnmanagedMemoryStream sound) { throw new NotImplementedException(); }
        private void KeySoundEnd(System.IO.UnmanagedMemoryStream sound) { throw new NotImplementedException(); }
        private void PleaseIgnoreCallORDontDisturb() { throw new NotImplementedException(); }
        private void PleaseAutoAnswer() { throw new NotImplementedException(); }
    }
}
