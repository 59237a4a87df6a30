using System;
using System.Collections;
using System.Collections.Generic;
using sipdotnet;

namespace SoftPhone.Implementation
{
    /// <summary>
    /// The phone's call logic over the SIP engine: four lines, 0 to 3, each holding at most one call
    /// (a line in a transfer also remembers the paused call being transferred).
    /// </summary>
    public class LinPhone : IPhone
    {
        public event EventHandler PhoneConnectedEvent;
        public event EventHandler PhoneDisconnectedEvent;
        public event EventHandler<Call> IncommingCallEvent;
        public event EventHandler<Call> OutgoingCallEvent;
        public event EventHandler<ArrayList> CompletedCallEvent;
        public event EventHandler<Call> PauseCallEvent;
        public event EventHandler<Call> ResumingCallEvent;
        public event EventHandler ReferedCallEvent;
        public event EventHandler<Call> ActiveCallEvent;
        public event EventHandler TranferActiveEvent;
        public event EventHandler<int> VoiceMessageCount;
        public event EventHandler<Call> ChangeIncommingLineEvent;
        public event EventHandler<int> StateFreeLineEvent;
        public event EventHandler<int> ChangeActiveLineEvent;

        public bool IsConference { get; set; }

        public void Login(string userName, string password, string server, bool enabledLogs = true) { throw new NotImplementedException(); }
        public void LoginOff() { throw new NotImplementedException(); }
        public bool isRegistrered() { throw new NotImplementedException(); }
        public void MakeCall(string uri, int line, int[] codecsAudio, int[] codecsVideo, IntPtr videoSource, IntPtr videoDestination, bool enableVideo) { throw new NotImplementedException(); }
        public void ReceiveCall(int line, int[] codecAudio, int[] codecVideo, IntPtr videoSource, IntPtr videoDestination, bool enableVideo) { throw new NotImplementedException(); }
        public void RejectCall(int line) { throw new NotImplementedException(); }
        public void HangUp(int line) { throw new NotImplementedException(); }
        public void PauseCall(int line) { throw new NotImplementedException(); }
        public void ResumeCall(int line) { throw new NotImplementedException(); }
        public void TransferCall() { throw new NotImplementedException(); }
        public void RedirectCall(string uri, int line) { throw new NotImplementedException(); }
        public void FinishLastCallWhenCancelTrasnfer() { throw new NotImplementedException(); }
        public void MakeConference(int line) { throw new NotImplementedException(); }
        public void FinishConeferece() { throw new NotImplementedException(); }
        public void MuteMic(bool enable, int line) { throw new NotImplementedException(); }
        public bool IsMicEnabled() { throw new NotImplementedException(); }
        public string GetCallDuration(int line) { throw new NotImplementedException(); }
        public void SetCallInitiation(Call call) { throw new NotImplementedException(); }
        public bool callActiveInLine(int line) { throw new NotImplementedException(); }
        public Call GetUserCallInLine(int line) { throw new NotImplementedException(); }
        public Call GetCallInLineNullOrCall(int line) { throw new NotImplementedException(); }
        public bool GetIsCallInLine() { throw new NotImplementedException(); }
        public float QualityOfServiceInCall(int line) { throw new NotImplementedException(); }
        public bool isVideoEnabledInCall(Call call) { throw new NotImplementedException(); }
        public void ActivateVideoInCall(int line, IntPtr videoSource, IntPtr videoDestination) { throw new NotImplementedException(); }
        public void DesactivateVideoInCall(int line) { throw new NotImplementedException(); }
        public void CloseCamera(Call call, bool isOnlyCamera) { throw new NotImplementedException(); }
        public void OpenCamera(Call call, IntPtr WSource, IntPtr Wdestination) { throw new NotImplementedException(); }
        public void SendDTMF(Call call, char tone) { throw new NotImplementedException(); }
        public void setEncryption(int typeEncryption) { throw new NotImplementedException(); }
        public List<Devices> GetAvailableSpeakers() { throw new NotImplementedException(); }
        public List<Devices> GetAvailableMicrophones() { throw new NotImplementedException(); }
        public void SetSpeakers(string deviceId) { throw new NotImplementedException(); }
        public void SetCaptureDevice(string deviceId) { throw new NotImplementedException(); }
        public Devices GetSelectedSpeaker() { throw new NotImplementedException(); }
        public Devices GetSelectedMicrophone() { throw new NotImplementedException(); }
        public void SetDeviceRinging(string deviceId) { throw new NotImplementedException(); }
        public Devices GetDeviceRinging() { throw new NotImplementedException(); }
        public List<CallLog> ReportsCall() { throw new NotImplementedException(); }
    }
}
