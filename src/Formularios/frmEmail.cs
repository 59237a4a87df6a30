/*
 * Localizes the form's texts in Load from the language given to the constructor, and on Send turns
 * the subject and message boxes into one mail message. A message that is blank after trimming gets
 * a warning in that language and nothing is sent. Otherwise the delivery settings are read from
 * the config section and applied to a fresh SmtpClient. The mail is then sent and the form closes,
 * while Cancel closes it without sending.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Windows.Forms;
using SoftPhone.Recursos_Localizables;

namespace SoftPhone.Formularios
{
    /// <summary>
    /// Sends the user's suggestions by mail, as the program's config file sets out: the sender
    /// and the delivery in system.net/mailSettings, the address in the SuggestionsMail setting.
    /// </summary>
    public partial class frmEmail : Form
    {
        private int language;

        public frmEmail(int language)
        {
            InitializeComponent();
            // The language is kept for Load and for the warning in the Send handler.
            this.language = language;
        }

        private void frmEmail_Load(object sender, EventArgs e)
        {
            // A language matching none of the three cases leaves the English texts set by the
            // designer.
            switch (language)
            {
                case (int)sipdotnet.Resources.Languages.english:
                    this.Text = en_res.txtSendSuggestions;
                    lblSubject.Text = en_res.txtSubject;
                    lblMessage.Text = en_res.txtMessage;
                    cmdSend.Text = en_res.txtSendSuggestions;
                    cmdCancel.Text = en_res.txtCancel;
                    break;
                case (int)sipdotnet.Resources.Languages.spanish:
                    this.Text = es_res.txtSendSuggestions;
                    lblSubject.Text = es_res.txtSubject;
                    lblMessage.Text = es_res.txtMessage;
                    cmdSend.Text = es_res.txtSendSuggestions;
                    cmdCancel.Text = es_res.txtCancel;
                    break;
                case (int)sipdotnet.Resources.Languages.portuguese:
                    this.Text = pt_res.txtSendSuggestions;
                    lblSubject.Text = pt_res.txtSubject;
                    lblMessage.Text = pt_res.txtMessage;
                    cmdSend.Text = pt_res.txtSendSuggestions;
                    cmdCancel.Text = pt_res.txtCancel;
                    break;
            }
        }

        /// <summary>
        /// An empty message is not sent and the form stays open.
        /// </summary>
        private void cmdSend_Click(object sender, EventArgs e)
        {
            // Trim makes a message of only spaces or line breaks count as empty, for example "
            // \r\n" becomes "".
            if (txtMessage.Text.Trim() == string.Empty)
            {
                // Unlike Load, unknown languages fall through to the English warning, so a warning
                // is always shown.
                switch (language)
                {
                    case (int)sipdotnet.Resources.Languages.spanish:
                        MessageBox.Show("Escriba un mensaje antes de enviarlo.", es_res.txtSendSuggestions);
                        break;
                    case (int)sipdotnet.Resources.Languages.portuguese:
                        MessageBox.Show("Escreva uma mensagem antes de enviá-la.", pt_res.txtSendSuggestions);
                        break;
                    default:
                        MessageBox.Show("Write a message before sending it.", en_res.txtSendSuggestions);
                        break;
                }
                return;
            }

            using (var mail = new MailMessage())
            using (var smtp = new SmtpClient())
            {
                mail.To.Add(ConfigurationManager.AppSettings["SuggestionsMail"]);
                // Only the message body is checked, so an empty subject is sent as it is.
                mail.Subject = txtSubject.Text;
                mail.Body = txtMessage.Text;

                // Mono's SmtpClient reads only the host, port and sender from the config file, so
                // the delivery is applied here. The pickup directory must be an absolute path and
                // must exist.
                var settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                smtp.DeliveryMethod = settings.DeliveryMethod;
                if (smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    smtp.PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                    // Directory.CreateDirectory does nothing when the folder exists and creates
                    // any missing parent folders, so the pickup write finds its folder.
                    Directory.CreateDirectory(smtp.PickupDirectoryLocation);
                }
                smtp.Send(mail);
            }
            // Reached only when Send returns; an exception from Send skips it and leaves the form
            // open with the typed text intact.
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
