using System;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    public class frmEmail : Form
    {
        public frmEmail(int language) { throw new NotImplementedException(); }
    }
}
