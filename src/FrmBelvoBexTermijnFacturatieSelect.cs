/*
 * Lists installment amounts per project together with their project agreement, project data and
 * product group article, records new installments and turns one installment into a draft invoice.
 * VulDGVAsync fills the grid from TermijnSql, limited to active rows when rbActief is checked.
 * Nieuw asks for a project code, a period and an amount, creates a TermijnProject when its
 * LaadData returns false, saves a TermijnBedrag and refills the grid. A click in the Factureer
 * button column passes the row's TermijnNummer to MaakConceptFactuur, which inserts one draft
 * invoice line and header sharing one sequence number, marks the installment inactive, and is
 * followed by a grid refill. Every table name is built as "MA" plus Program.VestigingString.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;
using BelvoBex.DataLayer.TermijnBedrag;
using BelvoBex.DataLayer.TermijnProject;

namespace BelvoBex
{
    /// <summary>
    /// Termijnfacturatie: per project (TermijnProject) de termijnbedragen per periode (TermijnBedrag). Actief toont de
    /// termijnen die nog gefactureerd moeten worden. Nieuw legt een termijn vast; Factureer zet van een termijn een
    /// conceptfactuur met één regel klaar voor AccountView en zet de termijn daarna op niet actief.
    /// </summary>
    public class FrmBelvoBexTermijnFacturatieSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexTermijnFacturatieSelect()
        {
            Name = "FrmBelvoBexTermijnFacturatieSelect";
            Text = "Termijnfacturatie";
            tbFormulierNaam.Text = "Termijnfacturatie";
            pubGebruikDGVAsync = true;
        }

        /// <summary>
        /// Builds the shared select without an order clause, so callers can append their own. With
        /// AlleenActief it already contains a where clause requiring both the installment and its
        /// project agreement to be active, so a caller that appends its own where must pass false,
        /// as MaakConceptFactuur does. The inner joins drop installments without a project
        /// agreement or project row. The left join keeps projects without a product group, which
        /// then get a null ArtikelNummer.
        /// </summary>
        private static string TermijnSql(bool AlleenActief)
        {
            return "Select TermijnBedrag.*, TermijnProject.TermijnProjectFactuurOmschrijving, TermijnProject.TermijnProjectAantekening, Projects.Proj_Code, Projects.Proj_Desc, Projects.Adm_Code, Projects.Sub_Nr, ProductGroep.ArtikelNummer " +
                " from MA" + Program.VestigingString + "TermijnBedrag as TermijnBedrag " +
                " inner join MA" + Program.VestigingString + "TermijnProject as TermijnProject on TermijnBedrag.Proj_Nummer = TermijnProject.Proj_Nummer " +
                " inner join MA" + Program.VestigingString + "Projects as Projects on TermijnBedrag.Proj_Nummer = Projects.Proj_Nummer " +
                " left outer join MA" + Program.VestigingString + "ProductGroep as ProductGroep on Projects.ProductGroepNummer = ProductGroep.ProductGroepNummer " +
                (AlleenActief ? " where TermijnBedrag.TermijnActief = true and TermijnProject.TermijnProjectActief = true " : "");
        }

        protected override async Task VulDGVAsync()
        {
            // The order clause goes after the optional where clause, sorting by project code and
            // then period within each project.
            string sqlTermijnen = TermijnSql(rbActief.Checked) + " order by Projects.Proj_Code, TermijnBedrag.Periode";
            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlTermijnen, "", false);
            dgvSelect.pubSQLDGV = sqlTermijnen;
            // Columns are cleared before rebinding, so each refill starts from an empty column set
            // and the Add calls below decide what is shown.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Code", "Project", "Proj_Code", 10);
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Desc", "Omschrijving", "Proj_Desc", 30);
            Formulieren.AddTekstKolom(dgvSelect, "Periode", "Periode", "Periode", 5);
            Formulieren.AddTekstKolom(dgvSelect, "Bedrag", "Bedrag", "Bedrag", 10, 2, "Bedrag van deze termijn", "R");
            Formulieren.AddTekstKolom(dgvSelect, "TermijnProjectFactuurOmschrijving", "Factuurregel", "TermijnProjectFactuurOmschrijving", 30, 0, "Omschrijving van de regel op de conceptfactuur");
            // The Actief checkbox is only useful in the full list, because the active view
            // contains nothing but active installments.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "TermijnActief", "Actief", "TermijnActief", 5, "Nog te factureren", false);
            }
            Formulieren.AddButtonKolom(dgvSelect, "knFactureer", "Factureer", 10, "Zet van deze termijn een conceptfactuur klaar");
            Formulieren.AddTekstKolom(dgvSelect, "TermijnProjectAantekening", "Aantekening", "TermijnProjectAantekening", 30);
            // The TermijnNummer column must exist under this name, because dgvSelect_CellClick
            // reads the clicked row's number from it.
            Formulieren.AddTekstKolom(dgvSelect, "TermijnNummer", "Nummer", "TermijnNummer", Program.ScriptaBreedte);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptGebruiker", "Gebruiker", "ConceptGebruiker", Program.ScriptaBreedte);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptDatum", "Datum", "ConceptDatum", Program.ScriptaBreedte, -1);
            await VulKleurtjes();
        }

        /// <summary>
        /// Nieuwe termijn: project, periode en bedrag worden gevraagd; een project zonder termijnafspraak krijgt er een,
        /// met de omschrijving van de factuurregel.
        /// </summary>
        protected override async void Nieuw()
        {
            // An empty or blank answer ends the method without changing anything.
            string ProjectCode = InputBox.Show("Voor welk project is de termijn?", "Project", "").Text.Trim();
            if (ProjectCode == "")
            {
                return;
            }
            // The order puts projects of the current administration first (the comparison yields 1
            // for them), then the highest Proj_Nummer. Row 0 is used, so a code present in several
            // administrations resolves to the current one, otherwise to the newest project number.
            DataTable dtProject = await ScriptaMySql.dtParameterAsync("Select Proj_Nummer, Proj_Desc from MA" + Program.VestigingString + "Projects where Proj_Code = @Project order by Adm_Code = @Adm DESC, Proj_Nummer DESC", true,
                new MySqlParameter("@Project", ProjectCode), new MySqlParameter("@Adm", Program.Adm_Code));
            if (dtProject.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Project " + ProjectCode + " niet gevonden, bewerking afgebroken");
                return;
            }
            int ProjNummer = Convert.ToInt32(dtProject.Rows[0]["Proj_Nummer"]);
            // The prompt defaults to the current month. Non-numeric input or a value outside
            // 1..12, for example 13, aborts.
            if (!int.TryParse(InputBox.Show("In welke periode moet de termijn gefactureerd worden?", "Periode", DateTime.Today.Month.ToString()).Text, out int Periode) || Periode < 1 || Periode > 12)
            {
                ScriptaMessageBoxNew.Show("Kies periode tussen 1 en 12, bewerking afgebroken");
                return;
            }
            // Commas become dots and the text is parsed invariantly, so "1250,50" gives 1250.5. A
            // thousands form like "1.250,50" becomes "1.250.50" and fails to parse. Zero is
            // rejected, but negative amounts pass.
            string BedragTekst = InputBox.Show("Wat is het bedrag van deze termijn?", "Bedrag", "0").Text.Trim().Replace(",", ".");
            if (!double.TryParse(BedragTekst, NumberStyles.Number, CultureInfo.InvariantCulture, out double Bedrag) || Bedrag == 0)
            {
                ScriptaMessageBoxNew.Show("Geen geldig bedrag, bewerking afgebroken");
                return;
            }

            TermijnProject.dtTermijnProject = new DataTable();
            TermijnProject dlProject = new TermijnProject { pubProj_Nummer = ProjNummer };
            // When LaadData returns false, a new active agreement is saved. Its invoice
            // description is asked for, defaulting to "Termijn " plus the project description. The
            // 40-character limit is only mentioned in the prompt and is not enforced here.
            if (!await dlProject.LaadData())
            {
                dlProject = new TermijnProject
                {
                    pubProj_Nummer = ProjNummer,
                    pubTermijnProjectActief = true,
                    pubTermijnProjectFactuurOmschrijving = InputBox.Show("Welke omschrijving krijgt de termijn op de factuur?\r\nMax 40 tekens, AccountView limiet", "Omschrijving", "Termijn " + dtProject.Rows[0]["Proj_Desc"]).Text.Trim()
                };
                await dlProject.SaveData();
                TermijnProject.dtTermijnProject = new DataTable();
            }

            // The installment is always saved as active, so it appears in the Actief view after
            // the refill.
            await new TermijnBedrag { pubProj_Nummer = ProjNummer, pubPeriode = Periode, pubBedrag = Bedrag, pubTermijnActief = true }.SaveData();
            await VulDGVAsync();
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header or on the row header gives an index of -1. Returning here
            // avoids indexing Rows or Columns with -1.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            base.dgvSelect_CellClick(sender, e);
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knFactureer")
            {
                // The grid is refilled whether MaakConceptFactuur returns true or false, so an
                // installment that was just invoiced drops out of the Actief view.
                await MaakConceptFactuur(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["TermijnNummer"].Value));
                await VulDGVAsync();
            }
        }

        /// <summary>
        /// Zet van termijn TermijnNummer een conceptfactuur klaar (kop en één regel met het termijnbedrag, het artikel
        /// van de productgroep van het project) en zet de termijn op niet actief. Geeft false als dat niet kan.
        /// </summary>
        private async Task<bool> MaakConceptFactuur(int TermijnNummer)
        {
            // The installment is read again from the database instead of from the grid row, so the
            // active check below sees the current stored state.
            DataTable dtTermijn = await ScriptaMySql.dtParameterAsync(TermijnSql(false) + " where TermijnBedrag.TermijnNummer = @Termijn", true, new MySqlParameter("@Termijn", TermijnNummer));
            if (dtTermijn.Rows.Count == 0)
            {
                return false;
            }
            DataRow drTermijn = dtTermijn.Rows[0];
            // Only a value equal to boolean true passes. False or DBNull stops the method with a
            // message, so the same installment is not invoiced twice.
            if (!Equals(drTermijn["TermijnActief"], true))
            {
                ScriptaMessageBoxNew.Show("Deze termijn is al gefactureerd, bewerking afgebroken");
                return false;
            }
            // A null debtor number also gives "" through DBNull.ToString, so it is rejected like
            // an empty one.
            if (drTermijn["Sub_Nr"].ToString() == "")
            {
                ScriptaMessageBoxNew.Show("Het project heeft geen debiteurnummer, er kan geen conceptfactuur gemaakt worden");
                return false;
            }
            // The left join yields null here for a project without a product group, so that case
            // also stops the method.
            if (drTermijn["ArtikelNummer"].ToString().Trim() == "")
            {
                ScriptaMessageBoxNew.Show("De artikelcode moet nog gedefinieerd worden in de productgroep van het project, bewerking afgebroken");
                return false;
            }
            int Periode = Convert.ToInt32(drTermijn["Periode"]);
            double Bedrag = Convert.ToDouble(drTermijn["Bedrag"]);
            string Omschrijving = drTermijn["TermijnProjectFactuurOmschrijving"].ToString();
            // An empty agreement description falls back to, for example, "Termijn periode 3" for
            // period 3.
            if (Omschrijving == "")
            {
                Omschrijving = "Termijn periode " + Periode;
            }
            // VolgNummer links the line to the header, and it also fills both order number fields.
            // The line gets its own number from a separate counter.
            int VolgNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("ConceptFactuurVolgnummer");
            int RegelNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("ConceptFactuurRegelNummer");

            // The single line has quantity 1, with price and amount both set to the installment
            // amount, an empty employee number and today's date.
            await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "ConceptFactuurRegels (ConceptFactuurRegelNummer, ConceptFactuurVolgnummer, ConceptFactuurRegelOrd_Nr, ConceptFactuurRegelProject, " +
                "ConceptFactuurRegelArt_Code, ConceptFactuurRegelArt_Desc1, ConceptFactuurRegelArt_Qty, ConceptFactuurRegelArt_Px, ConceptFactuurRegelArt_Amt, ConceptFactuurRegelEmp_Nr, ConceptFactuurRegelDatum, ConceptFactuurRegelGebruiker, ConceptFactuurRegelComputer) " +
                "values (@Regel, @Volgnummer, @Volgnummer, @Project, @Artikel, @Omschrijving, 1, @Bedrag, @Bedrag, '', CURDATE(), @Gebruiker, @Computer)", true,
                new MySqlParameter("@Regel", RegelNummer), new MySqlParameter("@Volgnummer", VolgNummer), new MySqlParameter("@Project", drTermijn["Proj_Code"]),
                new MySqlParameter("@Artikel", drTermijn["ArtikelNummer"].ToString().Trim()), new MySqlParameter("@Omschrijving", Omschrijving), new MySqlParameter("@Bedrag", Bedrag),
                new MySqlParameter("@Gebruiker", Program.Gebruiker), new MySqlParameter("@Computer", Environment.MachineName));

            // The header is inserted after its line. Order date and invoice date are both today,
            // and the project description fills both description fields. For project P1, debtor
            // 100 and period 3, Comment1 becomes "P1, 100, termijn periode 3".
            await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "ConceptFactuur (ConceptFactuurVolgnummer, ConceptFactuurOrd_Nr, ConceptFactuurOrd_Date, ConceptFactuurDatum, ConceptFactuurPeriode, " +
                "ConceptFactuurAdministratie, ConceptFactuurProj_Code, ConceptFactuurProj_Desc, ConceptFactuurExt_Desc, ConceptFactuurSub_Nr, ConceptFactuurBedrag, ConceptFactuurComment1, ConceptFactuurComment2, ConceptFactuurGebruiker, ConceptFactuurComputer) " +
                "values (@Volgnummer, @Volgnummer, CURDATE(), CURDATE(), @Periode, @Adm, @Project, @ProjDesc, @ProjDesc, @SubNr, @Bedrag, @Comment1, @Comment2, @Gebruiker, @Computer)", true,
                new MySqlParameter("@Volgnummer", VolgNummer), new MySqlParameter("@Periode", Periode), new MySqlParameter("@Adm", drTermijn["Adm_Code"]),
                new MySqlParameter("@Project", drTermijn["Proj_Code"]), new MySqlParameter("@ProjDesc", drTermijn["Proj_Desc"]), new MySqlParameter("@SubNr", drTermijn["Sub_Nr"]),
                new MySqlParameter("@Bedrag", Bedrag), new MySqlParameter("@Comment1", drTermijn["Proj_Code"] + ", " + drTermijn["Sub_Nr"] + ", termijn periode " + Periode),
                new MySqlParameter("@Comment2", "Inzake project " + drTermijn["Proj_Code"] + " brengen wij u de termijn over periode " + Periode + " in rekening:"),
                new MySqlParameter("@Gebruiker", Program.Gebruiker), new MySqlParameter("@Computer", Environment.MachineName));

            // The installment is only deactivated after both inserts. If either insert throws,
            // these lines do not run and the installment stays active.
            TermijnBedrag dlTermijn = new TermijnBedrag { pubTermijnNummer = TermijnNummer };
            await dlTermijn.LaadData();
            dlTermijn.pubTermijnActief = false;
            await dlTermijn.SaveData();
            return true;
        }
    }
}
