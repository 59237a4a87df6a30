using System;
using System.Windows.Forms;
using SoftPhone.Formularios;

namespace ToastNotifications
{
    /// <summary>
    /// The incoming-call pop-up of one line, at the corner of the screen.
    /// </summary>
    internal class Notification : Form
    {
        public Notification(frmTelephone telephone, int line, string number, string name, int language)
        {
            throw new NotImplementedException();
        }
    }
}
