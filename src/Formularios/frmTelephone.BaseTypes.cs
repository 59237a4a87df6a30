using NAudio.CoreAudioApi;
using sipdotnet;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    public partial class frmTelephone : System.Windows.Forms.Form, IForm
    {
    }
}
