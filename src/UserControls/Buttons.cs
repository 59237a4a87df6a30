using System.Windows.Forms;

namespace SoftPhone.UserControls
{
    /// <summary>
    /// Round image button: call, hang-up, answer, reject and the line LEDs.
    /// </summary>
    internal class Buttons : Button
    {
    }
}
