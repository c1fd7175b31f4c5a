using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Onderhoud van de queries waarvan het resultaat naar Scripta gemaild kan worden (MAccScriptaMailQueries:
    /// MailQueryNaam, MailQuerySQL). Toon laat het resultaat van de gekozen query op een tabblad zien, Mail
    /// stuurt de regels naar Scripta support (EMail.MailDataTableToScripta).
    /// </summary>
    public class FrmScriptaMailDataTableToScripta : FrmScriptaTabelOnderhoud
    {
        public FrmScriptaMailDataTableToScripta()
            : base("", "MAccScriptaMailQueries", "", "MailQueryNaam", false, "Mail query resultaat")
        {
            knScriptaToon.Visible = true;
            knScriptaToon.Location = new Point(804, 12);
            knScriptaToon.Click += new EventHandler(knScriptaToon_Click);
            ScriptaButton knMail = new ScriptaButton() { Name = "knMail", Text = "Mail", Location = new Point(396, 12), Size = new Size(90, 28) };
            knMail.Click += new EventHandler(knMail_Click);
            Controls.Add(knMail);
        }

        /// <summary>
        /// De SQL van de gekozen query; "" (met melding) als er geen select-opdracht gekozen is.
        /// </summary>
        private string GekozenSelect()
        {
            string Sql = GekozenWaarde("MailQuerySQL").Trim();
            if (!Sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                ScriptaMessageBoxNew.Show("Kies een query met een select-opdracht", Text, MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return "";
            }
            return Sql;
        }

        private void knScriptaToon_Click(object sender, EventArgs e)
        {
            string Sql = GekozenSelect();
            if (Sql != "")
            {
                Formulieren.FormulierOpTabblad(new FrmScriptaSQLResults(Sql), "Resultaat");
            }
        }

        private async void knMail_Click(object sender, EventArgs e)
        {
            string Sql = GekozenSelect();
            if (Sql == "")
            {
                return;
            }
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync(Sql, "", "Mail");
            if (await EMail.MailDataTableToScripta(Program.Applicatie + ", " + GekozenWaarde("MailQueryNaam"), Name, dt))
            {
                ScriptaMessageBoxNew.Show(dt.Rows.Count + " regels gemaild naar Scripta", Text, MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
            }
            else
            {
                ScriptaMessageBoxNew.Show("Niet gemaild: er is geen mailserver of adres van Scripta ingesteld, of het versturen is mislukt", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, true, "", Name);
            }
        }
    }
}
