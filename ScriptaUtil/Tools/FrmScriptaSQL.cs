/*
 * Two tool forms for typed SQL. FrmScriptaRunSQL passes the text to ScriptaMySql.RunSQLAsync and
 * shows the affected-row count, or a failure note. FrmScriptaSQLResults feeds its text box into
 * the base form's list refresh by overriding SelectSQL, and refuses text not starting with select
 * or show.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Voert een ingetypte opdracht (update, insert, delete, alter...) uit via ScriptaMySql.RunSQLAsync, die hem
    /// vastlegt in het SQL-log; toont het aantal geraakte regels.
    /// </summary>
    public class FrmScriptaRunSQL : ScriptaForm
    {
        private TextBox tbSQL;
        private Label lblResultaat;

        public FrmScriptaRunSQL()
        {
            Name = "FrmScriptaRunSQL";
            Text = "SQL uitvoeren";
            ClientSize = new Size(720, 400);
            tbSQL = new TextBox() { Name = "tbSQL", Location = new Point(12, 50), Size = new Size(696, 300), Multiline = true, ScrollBars = ScrollBars.Vertical, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            Controls.Add(tbSQL);
            ScriptaButton knUitvoeren = new ScriptaButton() { Name = "knUitvoeren", Text = "Uitvoeren", Location = new Point(12, 12), Size = new Size(90, 28) };
            knUitvoeren.Click += new EventHandler(knUitvoeren_Click);
            Controls.Add(knUitvoeren);
            lblResultaat = new Label() { Name = "lblResultaat", Location = new Point(120, 18), AutoSize = true };
            Controls.Add(lblResultaat);
        }

        private async void knUitvoeren_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input does nothing.
            string Sql = tbSQL.Text.Trim();
            if (Sql == "")
            {
                return;
            }
            try
            {
                // For example, a returned 3 shows "3 regel(s) geraakt".
                int Aantal = await ScriptaMySql.RunSQLAsync(Sql, "", true, true, Name);
                lblResultaat.Text = Aantal + " regel(s) geraakt";
            }
            catch (Exception)
            {
                // RunSQLAsync heeft de fout al getoond.
                lblResultaat.Text = "Niet uitgevoerd";
            }
        }
    }

    /// <summary>
    /// Voert een ingetypte select-opdracht uit en toont de regels in de lijst.
    /// </summary>
    public class FrmScriptaSQLResults : FrmScriptaTabelOnderhoud
    {
        private TextBox tbSQL;

        /// <summary>
        /// Chains to the other constructor with an empty statement; the base form turns an empty
        /// select into an empty list.
        /// </summary>
        public FrmScriptaSQLResults()
            : this("")
        {
        }

        /// <summary>
        /// Sql wordt bij het openen direct uitgevoerd (FrmScriptaMailDataTableToScripta toont zo het resultaat van een query).
        /// </summary>
        internal FrmScriptaSQLResults(string Sql)
            : base("", "", "", "", true, "SQL select")
        {
            // The given statement prefills the text box. The base form's refresh button,
            // relabelled "Uitvoeren", runs whatever the box then holds.
            tbSQL = new TextBox() { Name = "tbSQL", Location = new Point(12, 52), Size = new Size(960, 90), Multiline = true, ScrollBars = ScrollBars.Vertical, Text = Sql, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Controls.Add(tbSQL);
            dgvSelect.Location = new Point(12, 150);
            dgvSelect.Size = new Size(960, 292);
            knScriptaVervers.Text = "Uitvoeren";
        }

        /// <summary>
        /// The base LeesRegelsAsync calls this on every refresh. The test is a case-insensitive
        /// prefix check on the trimmed text, so "  SHOW tables" passes and "with x as (select ...)"
        /// is refused. An empty box returns "" and gives an empty list.
        /// </summary>
        protected override string SelectSQL()
        {
            string Sql = tbSQL.Text.Trim();
            if (Sql != "" && !Sql.StartsWith("select", StringComparison.OrdinalIgnoreCase) && !Sql.StartsWith("show", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Alleen select-opdrachten; gebruik SQL Update voor wijzigingen");
            }
            return Sql;
        }
    }
}
