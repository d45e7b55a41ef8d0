/*
 * Sends one test e-mail from the page. Button1_Click calls SendMail, which sets up an SMTP client
 * on port 25 with SSL and fixed credentials. It puts the txtCorreo text into the subject and the
 * txtMensaje text into the body, then sends the message to a fixed recipient.
 */
using System;
using System.Net;
using System.Net.Mail;


namespace Capatilityweek
{
    public partial class Mail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        void SendMail()
        {
            SmtpClient smtpClient = new SmtpClient();
            smtpClient.Port = 25;
            // Timeout is in milliseconds, so one send can hold the request for up to 50 seconds.
            smtpClient.Timeout = 50000;
            smtpClient.EnableSsl = true;
            smtpClient.Credentials = new NetworkCredential() { UserName = "<SMTP_USER>", Password = "<SMTP_PASSWORD>" };


            MailAddress mailFrom = new MailAddress("sender@mail.example", "ElCorreo", System.Text.Encoding.UTF8);
            string mailTo = "recipient@mail.example";

            MailMessage message = new MailMessage();
            try
            {
                message.From = mailFrom;
                message.Subject = "Correo de prueba desde sitio www.eventsite.example de:" + txtCorreo.Text;
                message.Body = txtMensaje.Text;
                message.Priority = MailPriority.Normal;

                message.To.Add(mailTo);
             
                try
                {
                    smtpClient.Send(message);
                }
                catch (SmtpException)
                {
                    // The SMTP error is rethrown unchanged, and the finally block still disposes
                    // the message and the client first, so the page receives the exception.
                    throw;
                }
            }
            finally
            {
                if (message != null) message.Dispose();
                smtpClient.Dispose();
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            SendMail();
        }
       
    }
}
