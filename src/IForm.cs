/*
 * Declares what a telephone form offers: per-line call, microphone and camera control by integer
 * line number, and choice of speaker, capture and ringing devices, listed as Devices values and
 * chosen by a string device id.
 */
using System.Collections.Generic;
using sipdotnet;

namespace SoftPhone
{
    interface IForm
    {
        void AcceptCall(int lineNumber);
        void RejectCall(int lineNumber);
        void HangUp(int lineNumber);
        void EnableMic(int lineNumber);
        void DisableMic(int lineNumber);
        /// <summary>
        /// Line selection has one parameterless method per line, four in all, unlike the numbered
        /// arguments elsewhere.
        /// </summary>
        void ActiveLine1();
        void ActiveLine2();
        void ActiveLine3();
        void ActiveLine4();

        void CloseCamera(int lineNumber);
        void OpenCamera(int lineNumber);
        List<Devices> GetAvailablesSpeakers();
        List<Devices> GetAvailableMicrophones();
        void SetSpeakers(string deviceId);

        void SetCaptureDevice(string deviceId);
        Devices GetSelectedMicrophone();

        Devices GetSelectedSpeaker();

        void SetDeviceRinging(string deviceId);
        Devices GetDeviceRinging();
    }
}
