/*
 * Declares the SIP phone operations: registering with a server and logging off, then placing,
 * receiving, pausing, resuming, redirecting, muting and ending calls by line number, plus
 * conference, quality and video control.
 */
using System;
using sipdotnet;

namespace SoftPhone
{
    interface IPhone
    {
        /// <summary>
        /// Logging is on unless enabledLogs is passed as false.
        /// </summary>
        void Login(string userName, string password, string server, bool enabledLogs = true);
        /// <summary>
        /// Audio and video codecs are integer arrays, and the video source and destination are
        /// native handles passed with the enableVideo flag.
        /// </summary>
        void MakeCall(string uri, int line, int[] codecsAudio, int[] codecsVideo, IntPtr videoSource, IntPtr videoDestination, bool enableVideo);
        void RejectCall(int line);
        void TransferCall();
        void RedirectCall(string uri, int line);
        void PauseCall(int line);
        void HangUp(int line);
        void LoginOff();
        void ReceiveCall(int line, int[] codecAudio, int[] codecVideo, IntPtr videoSource, IntPtr videoDestination, bool enableVideo);
        void ResumeCall(int line);
        void MuteMic(bool enable, int line);
        void MakeConference(int line);
        string GetCallDuration(int line);
        /// <summary>
        /// Takes a Call object rather than a line number, as do the two camera methods.
        /// </summary>
        void SetCallInitiation(Call call);
        bool callActiveInLine(int line);

        bool IsMicEnabled();

        void FinishConeferece();

        void FinishLastCallWhenCancelTrasnfer();

        Call GetUserCallInLine(int line);

        float QualityOfServiceInCall(int line);

        void ActivateVideoInCall(int line, IntPtr videoSource, IntPtr videoDestination);

        void DesactivateVideoInCall(int line);

        void CloseCamera(Call call, bool isOnlyCamera);
        void OpenCamera(Call call, IntPtr videoSource, IntPtr videoDestination);

        bool isRegistrered();

        void setEncryption(int typeEncryption);

        void SetDeviceRinging(string deviceId);
        Devices GetDeviceRinging();
    }
}
