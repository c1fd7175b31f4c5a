/*
 * Sends mail over SMTP using settings kept in the static fields of EmailUtil.
 * EmailInstellingenScriptaS4ALL fills those fields from appSettings; while pubSmtpServer is still
 * empty, every send logs a warning and returns false. EMailObject and MailDataTableToScripta each
 * build a MailMessage and hand it to EmailUtil.Verstuur. Verstuur owns the SmtpClient and turns
 * any sending failure into a Trace line and false. MailDataTableToScripta renders a DataTable as
 * an HTML table, puts a block of context data above it, and sends it to pubAdresScripta.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Security;
using System.Text;
using System.Threading.Tasks;

namespace ScriptaUtil
{
    /// <summary>
    /// SMTP-instellingen voor het versturen van mail.
    /// </summary>
    public static class EmailUtil
    {
        /// <summary>
        /// These are shared settings that EmailUtil.Verstuur reads on each send. Because they are
        /// static, a change applies to all later mails from every caller.
        /// </summary>
        public static string pubSmtpServer = "";
        public static int pubSmtpPoort = 25;
        public static bool pubSmtpSSL;
        public static string pubSmtpGebruiker = "";
        public static string pubSmtpWachtwoord = "";
        public static string pubAfzender = "";
        public static string pubAdresScripta = "";

        /// <summary>
        /// Neemt de instellingen van het Scripta-mailaccount over uit de appSettings van App.config:
        /// ScriptaSmtpServer, ScriptaSmtpPoort, ScriptaSmtpSSL, ScriptaSmtpGebruiker, ScriptaSmtpWachtwoord,
        /// ScriptaEmailAfzender en ScriptaEmailAdres (adres van Scripta support). Ontbrekende sleutels laten
        /// de instelling leeg.
        /// </summary>
        public static void EmailInstellingenScriptaS4ALL()
        {
            pubSmtpServer = Instelling("ScriptaSmtpServer");
            int Poort;
            // A missing or non-numeric value falls back to port 25. For example, "587" gives 587,
            // while "" or "abc" gives 25.
            pubSmtpPoort = int.TryParse(Instelling("ScriptaSmtpPoort"), out Poort) ? Poort : 25;
            // Only the word true, in any letter case and with spaces trimmed, turns SSL on. " True
            // " gives true, but "1" or "yes" gives false.
            pubSmtpSSL = Instelling("ScriptaSmtpSSL").Trim().ToLowerInvariant() == "true";
            pubSmtpGebruiker = Instelling("ScriptaSmtpGebruiker");
            pubSmtpWachtwoord = Instelling("ScriptaSmtpWachtwoord");
            pubAfzender = Instelling("ScriptaEmailAfzender");
            pubAdresScripta = Instelling("ScriptaEmailAdres");
        }

        /// <summary>
        /// Never returns null. A missing key gives "", and so does a configuration file that cannot
        /// be read.
        /// </summary>
        static string Instelling(string Sleutel)
        {
            try
            {
                return ConfigurationManager.AppSettings[Sleutel] ?? "";
            }
            catch (ConfigurationErrorsException)
            {
                return "";
            }
        }

        /// <summary>
        /// Verstuurt een bericht over de ingestelde SMTP-server; false (en een regel in Trace) als er
        /// geen server is ingesteld of het versturen mislukt.
        /// </summary>
        internal static async Task<bool> Verstuur(MailMessage Bericht)
        {
            // This check runs first, so an application without SMTP settings logs a warning and
            // returns false before any client is created.
            if (string.IsNullOrEmpty(pubSmtpServer))
            {
                Trace.TraceWarning("ScriptaUtil.EmailUtil: geen SMTP-server ingesteld, mail \"" + Bericht.Subject + "\" niet verstuurd");
                return false;
            }
            try
            {
                // A new client is created for each message and disposed as soon as that send has
                // finished.
                using (SmtpClient Client = new SmtpClient(pubSmtpServer, pubSmtpPoort))
                {
                    Client.EnableSsl = pubSmtpSSL;
                    // If no user name is set, no credentials are assigned and the client sends
                    // without logging in.
                    if (!string.IsNullOrEmpty(pubSmtpGebruiker))
                    {
                        Client.Credentials = new NetworkCredential(pubSmtpGebruiker, pubSmtpWachtwoord);
                    }
                    // ConfigureAwait(false) lets the rest of the method continue on a pool thread
                    // instead of returning to the caller's thread, such as a WinForms UI thread.
                    await Client.SendMailAsync(Bericht).ConfigureAwait(false);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every exception from creating or sending ends here. The caller only gets false;
                // the reason appears only in the Trace output.
                Trace.TraceError("ScriptaUtil.EmailUtil: mail \"" + Bericht.Subject + "\" niet verstuurd: " + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Eén mailbericht: vul de velden en roep Verstuur aan.
    /// </summary>
    public class EMailObject
    {
        public bool m_DirectTransmit;
        public string pubAfzender = "";
        public string pubGeadresseerde = "";
        public string pubOnderwerp = "";
        public string pubInhoud = "";

        /// <summary>
        /// Verstuurt het bericht (meerdere geadresseerden gescheiden door ; of ,); true als het verstuurd is.
        /// </summary>
        public async Task<bool> Verstuur()
        {
            // A sender set on this object takes precedence over the shared EmailUtil.pubAfzender.
            string Afzender = string.IsNullOrEmpty(pubAfzender) ? EmailUtil.pubAfzender : pubAfzender;
            if (string.IsNullOrEmpty(Afzender) || string.IsNullOrEmpty(pubGeadresseerde))
            {
                Trace.TraceWarning("ScriptaUtil.EMailObject: afzender of geadresseerde ontbreekt, mail \"" + pubOnderwerp + "\" niet verstuurd");
                return false;
            }
            // The using block wraps the await, so the message is only disposed after
            // EmailUtil.Verstuur has finished sending it.
            using (MailMessage Bericht = new MailMessage())
            {
                // An invalid sender or recipient address throws here, outside the catch in
                // EmailUtil.Verstuur, so the exception reaches the caller instead of becoming
                // false.
                Bericht.From = new MailAddress(Afzender);
                foreach (string Adres in pubGeadresseerde.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Bericht.To.Add(Adres.Trim());
                }
                Bericht.Subject = pubOnderwerp ?? "";
                Bericht.Body = pubInhoud ?? "";
                Bericht.BodyEncoding = Encoding.UTF8;
                Bericht.SubjectEncoding = Encoding.UTF8;
                return await EmailUtil.Verstuur(Bericht).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Mail naar Scripta support.
    /// </summary>
    public static class EMail
    {
        /// <summary>
        /// Mailt de DataTable als HTML-tabel naar Scripta support (EmailUtil.pubAdresScripta), met de bron
        /// en de gegevens van gebruiker en computer erboven. Zonder ingesteld adres gebeurt er niets.
        /// True als de mail verstuurd is.
        /// </summary>
        public static async Task<bool> MailDataTableToScripta(string Onderwerp, string Bron, DataTable dt)
        {
            // Returns before any HTML is built, so a missing support address costs nothing beyond
            // the warning.
            if (string.IsNullOrEmpty(EmailUtil.pubAdresScripta))
            {
                Trace.TraceWarning("ScriptaUtil.EMail: geen adres van Scripta ingesteld, \"" + Onderwerp + "\" niet gemaild");
                return false;
            }

            StringBuilder Inhoud = new StringBuilder();
            Inhoud.Append("<html><body>");
            // Every outside text goes through SecurityElement.Escape, so characters such as <, >
            // and & in it cannot break the HTML. When dt is null, the row count shows 0.
            Inhoud.Append("<p>Bron: " + SecurityElement.Escape(Bron ?? "") + "<br>Applicatie: " + SecurityElement.Escape(Program.Applicatie ?? "") + " " + SecurityElement.Escape(Program.VersieNummer ?? "") +
                "<br>Gebruiker: " + SecurityElement.Escape(Program.Gebruiker ?? "") + "<br>Computer: " + SecurityElement.Escape(Environment.MachineName) +
                "<br>Datum: " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + "<br>Aantal regels: " + (dt == null ? 0 : dt.Rows.Count) + "</p>");
            if (dt != null)
            {
                Inhoud.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\"><tr>");
                foreach (DataColumn Kolom in dt.Columns)
                {
                    Inhoud.Append("<th>" + SecurityElement.Escape(Kolom.ColumnName) + "</th>");
                }
                Inhoud.Append("</tr>");
                foreach (DataRow Regel in dt.Rows)
                {
                    Inhoud.Append("<tr>");
                    foreach (DataColumn Kolom in dt.Columns)
                    {
                        // A DBNull value turns into an empty cell because its ToString gives "".
                        Inhoud.Append("<td>" + SecurityElement.Escape(Regel[Kolom].ToString()) + "</td>");
                    }
                    Inhoud.Append("</tr>");
                }
                Inhoud.Append("</table>");
            }
            Inhoud.Append("</body></html>");

            // If no sender is configured, the support address also serves as the sender.
            string Afzender = string.IsNullOrEmpty(EmailUtil.pubAfzender) ? EmailUtil.pubAdresScripta : EmailUtil.pubAfzender;
            using (MailMessage Bericht = new MailMessage(Afzender, EmailUtil.pubAdresScripta))
            {
                Bericht.Subject = Onderwerp ?? "";
                Bericht.Body = Inhoud.ToString();
                Bericht.IsBodyHtml = true;
                Bericht.BodyEncoding = Encoding.UTF8;
                Bericht.SubjectEncoding = Encoding.UTF8;
                return await EmailUtil.Verstuur(Bericht).ConfigureAwait(false);
            }
        }
    }
}
