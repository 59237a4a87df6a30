using System;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    public class frmLogin : Form
    {
        public frmLogin() { throw new NotImplementedException(); }
    }
}
