using System;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    /// <summary>
    /// The video window of a call.
    /// </summary>
    public class DestinationVideo : Form
    {
        public frmTelephone FrmTelephone { get; set; }
        public int LineNumber { get; set; }
        public IntPtr DevolverHandleSource() { throw new NotImplementedException(); }
        public IntPtr DevolverHandleDestination() { throw new NotImplementedException(); }
    }
}
