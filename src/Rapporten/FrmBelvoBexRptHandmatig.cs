/*
 * Lists the hours and costs to be invoiced by hand for one year, limited to project codes that
 * start with the selection. They appear in the select grid and in a report whose layout is read
 * from this form's resources. VulDGVAsync fills dtHandmatig. Rapport refreshes the grid, registers
 * the new table with the one report object and shows or prints it. The static helpers RapportVeld
 * and RapportKnop place header labels, fields and buttons at fixed heights, and
 * FrmBelvoBexRptAVFacturen uses them too, so its layout depends on these positions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Overzicht van de handmatig te factureren uren (MA01FactureerHandmatig) van een jaar, projectcode
    /// beginnend met de selectie; Preview toont het rapport rptHandmatig, Afdrukken schrijft het als PDF
    /// en drukt het af.
    /// </summary>
    public class FrmBelvoBexRptHandmatig : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Created once in the constructor and reused for every preview and print.
        /// </summary>
        private FastReport.Report rptHandmatig;
        private ScriptaTextBox tbJaar;
        private ScriptaTextBox tbProjectSelect;
        private DataTable dtHandmatig = new DataTable();
        private string privPrinterNaam = "";

        public FrmBelvoBexRptHandmatig()
        {
            Name = "FrmBelvoBexRptHandmatig";
            tbFormulierNaam.Text = "Handmatig te factureren uren";
            pubGebruikDGVAsync = true;
            knScriptaNieuw.Visible = false;
            gbActief.Visible = false;
            rptHandmatig = new FastReport.Report();
            // The layout comes from the string stored under the key
            // rptHandmatig.ReportResourceString in this form's resources.
            rptHandmatig.ReportResourceString = new ComponentResourceManager(typeof(FrmBelvoBexRptHandmatig)).GetString("rptHandmatig.ReportResourceString");
            tbJaar = RapportVeld(this, "tbJaar", "Jaar", 12, 60, Program.Jaar.ToString());
            tbProjectSelect = RapportVeld(this, "tbProjectSelect", "Projecten (begint met)", 90, 130, "");
            RapportKnop(this, "knPreview", "Preview", 240, (s, e) => Rapport(false));
            RapportKnop(this, "knAfdrukken", "Afdrukken", 350, (s, e) => Rapport(true));
            dgvSelect.Top = 100;
        }

        /// <summary>
        /// Een label met daaronder een tekstveld in de kop van een rapportlijst.
        /// </summary>
        internal static ScriptaTextBox RapportVeld(Form Formulier, string Naam, string Label, int Links, int Breedte, string Tekst)
        {
            // The label sits at y 52 and the text box at y 70 under it, both at the same left
            // edge, so callers only choose Links and the width.
            Formulier.Controls.Add(new ScriptaLabel() { Text = Label, Location = new Point(Links, 52), AutoSize = true });
            ScriptaTextBox tbVeld = new ScriptaTextBox() { Name = Naam, Location = new Point(Links, 70), Width = Breedte, Text = Tekst };
            Formulier.Controls.Add(tbVeld);
            return tbVeld;
        }

        internal static void RapportKnop(Form Formulier, string Naam, string Tekst, int Links, EventHandler Klik)
        {
            // The button is at y 68 with height 26, level with the text boxes. It is 100 wide,
            // which is why the callers place the buttons at 240 and 350.
            ScriptaButton knKnop = new ScriptaButton() { Name = Naam, Text = Tekst, Location = new Point(Links, 68), Size = new Size(100, 26) };
            knKnop.Click += Klik;
            Formulier.Controls.Add(knKnop);
        }

        protected override async Task VulDGVAsync()
        {
            int Jaar;
            // When the text is not a number, Jaar stays 0 and the query filters on year 0.
            int.TryParse(tbJaar.Text, out Jaar);
            // Select * keeps every column of the table for the report, while the grid shows only
            // the columns added below. The selection plus "%" is a prefix match, and an empty
            // selection matches every project.
            dtHandmatig = await ScriptaMySql.dtParameterAsync("Select * from MA" + Program.VestigingString + "FactureerHandmatig where FactureerHandmatigJaar = @jaar and FactureerHandmatigProject like @selectie " +
                "order by FactureerHandmatigProject, FactureerHandmatigPeriode", true, new MySqlParameter("@jaar", Jaar), new MySqlParameter("@selectie", tbProjectSelect.Text.Trim() + "%"));

            // The columns are cleared first, so repeated refreshes do not add the same columns
            // again.
            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtHandmatig;
            Formulieren.AddTekstKolom(dgvSelect, "FactureerHandmatigProject", "Project", "FactureerHandmatigProject", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "FactureerHandmatigPeriode", "Periode", "FactureerHandmatigPeriode", 5, 0, "", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "FactureerHandmatigAantalUren", "Uren", "FactureerHandmatigAantalUren", 8, 2, "", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "FactureerHandmatigAantalKM", "KM", "FactureerHandmatigAantalKM", 8, 2, "", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "FactureerHandmatigBedragKosten", "Kosten", "FactureerHandmatigBedragKosten", 8, 2, "", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "HandmatigFacturerenOpmerking", "Opmerking", "HandmatigFacturerenOpmerking", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "FactureerHandmatigGebruiker", "Gebruiker", "FactureerHandmatigGebruiker", 10, 0, "", "L", true, true, false, false, "");
            await base.VulDGVAsync();
        }

        private async void Rapport(bool Afdrukken)
        {
            // The refresh comes first, so the report reflects the current year and selection.
            await VerversAsync();
            // dtHandmatig is a new table after each refresh, so it is registered again every time
            // under the name Handmatig before showing or printing.
            rptHandmatig.RegisterData(dtHandmatig, "Handmatig");
            if (Afdrukken)
            {
                // The printer name returned here is kept and passed to the next print from this
                // form.
                privPrinterNaam = FrmBelvoBexReportMedewerkersBasis.PDFAfdrukken(rptHandmatig, Name, privPrinterNaam);
            }
            else
            {
                rptHandmatig.Show();
            }
        }
    }
}
