/*
 * Runs the login form as the main window; the program ends when that form closes.
 */
using System;
using System.Windows.Forms;
using SoftPhone.Formularios;

namespace SoftPhone
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
