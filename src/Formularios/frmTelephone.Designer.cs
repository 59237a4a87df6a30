namespace SoftPhone.Formularios
{
    partial class frmTelephone
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
        }

        #endregion
    }
}
