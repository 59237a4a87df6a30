using System;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    public class DevicesManager : Form
    {
        public DevicesManager(int language) { throw new NotImplementedException(); }
    }
}
