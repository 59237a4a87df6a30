using System;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    // Temporary skeleton: sign-in, sign-out and the window's settings (issue 6). Its members move
    // to the pieces beside their neighbours and this file is deleted.
    public partial class frmTelephone : Form, IForm
    {
        public void LoginEventConnected(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void LoginEventDisconnected(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
