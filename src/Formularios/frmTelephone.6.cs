using RenteLin.Data;
using NAudio.CoreAudioApi;
using sipdotnet;
using SoftPhone.Controles;
using SoftPhone.Datos;
using SoftPhone.Globalization;
using SoftPhone.UC;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    public partial class frmTelephone : System.Windows.Forms.Form, IForm
    {
    }
}
