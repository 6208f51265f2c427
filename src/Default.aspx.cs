/*
 * Sends a contact form by email. A button click calls EnviarEmail, which builds a plain-text
 * message from the name, email, subject and message boxes and sends it with a parameterless
 * SmtpClient. The result is shown in lblError, the fields are cleared, and the update panel is
 * refreshed.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace CallaDex

{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        private void EnviarEmail()
        {
            MailMessage m = new MailMessage();
            // The sender is the fixed commercial address, showing the visitor's name, and ReplyTo
            // holds the visitor's address, so replies go to the visitor.
            MailAddress mailFrom = new MailAddress("comercial@company.example", txtNome.Text);
            // This runs outside the try block, so a FormatException from a malformed address
            // reaches the click handler rather than the error label.
            MailAddress mailResponder = new MailAddress(txtEmail.Text);


            m.To.Add("comercial@company.example");
            m.From = mailFrom;
            m.ReplyTo = mailResponder;
            m.Priority = MailPriority.Normal;
            m.IsBodyHtml = false;

            m.Subject = txtAssunto.Text;
            StringBuilder msg = new StringBuilder();
            msg.Append("Nome do Contato: " + txtNome.Text ?? "").Append(Environment.NewLine);
            msg.Append("E-mail do Contato: " + txtEmail.Text ?? "").Append(Environment.NewLine);
            msg.Append("Assunto: " + txtAssunto.Text ?? "").Append(Environment.NewLine);
            msg.Append("Mensagem: " + txtMensagem.Text ?? "");
            m.Body = msg.ToString();
            
            SmtpClient smtp = new SmtpClient();
            smtp.Credentials = new NetworkCredential("comercial@company.example", "YOUR_SMTP_PASSWORD");
            try
            {
                smtp.Send(m);
                lblError.Visible = true;
                lblError.Text = "Dados enviados com sucesso, aguarde um consultor entrar em contato";
            }
            catch (Exception ex)
            {
                // The full exception goes only to the trace log, and the user sees a generic
                // message.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                lblError.Text = "Ocorreram problemas no envio do e-mail.";
                lblError.Visible = true;
            }
            m.Dispose();
            smtp.Dispose();
            // The fields are cleared whether the send succeeded or failed.
            txtNome.Text = string.Empty;
            txtAssunto.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtMensagem.Text = string.Empty;
            // Refreshes the panel on partial postbacks so the cleared boxes and the label text
            // reach the browser.
            updContato.Update();
            m.Dispose();
        }
        /// <summary>
        /// Any exception from EnviarEmail is rethrown unchanged.
        /// </summary>
        protected void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                this.EnviarEmail();

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
