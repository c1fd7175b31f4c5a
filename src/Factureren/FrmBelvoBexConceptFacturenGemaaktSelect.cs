/*
 * Lists the concept invoices of the current branch and opens the concept invoices of one project
 * from the grid. VulDGVAsync builds the query from the Actief/Alles choice, binds the result and
 * adds the columns, using the base form's dgvSelect, rbActief and VulKleurtjes. A click in the
 * Bewerk column looks up the project by code and administration. It then hands the project's data
 * to FrmBelvoBexConceptFacturenMaint, which opens on a tab.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// De conceptfacturen die klaargezet zijn voor AccountView: Actief toont die nog niet geboekt en niet geannuleerd
    /// zijn (waarvoor het menu AccountView geel kleurt), Alles toont ook de geboekte en geannuleerde. Bewerk opent
    /// de conceptfacturen van het project.
    /// </summary>
    public class FrmBelvoBexConceptFacturenGemaaktSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexConceptFacturenGemaaktSelect()
        {
            Name = "FrmBelvoBexConceptFacturenGemaaktSelect";
            Text = "Conceptfacturen voor AccountView";
            tbFormulierNaam.Text = "Conceptfacturen AV";
            pubGebruikDGVAsync = true;
            knScriptaNieuw.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {
            // The table name is prefixed with the branch (MA, branch, ConceptFactuur), so each
            // branch reads its own concept invoices.
            string sqlConcepten = "Select * from MA" + Program.VestigingString + "ConceptFactuur";
            if (rbActief.Checked)
            {
                // Actief keeps rows that are neither booked nor cancelled; Alles applies no filter
                // at all.
                sqlConcepten += " where ConceptFactuurGeboekt = false and ConceptFactuurGeannuleerd = false";
            }
            // Rows are grouped by administration, with the newest sequence number first within
            // each.
            sqlConcepten += " order by ConceptFactuurAdministratie, ConceptFactuurVolgnummer DESC";
            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlConcepten, "", false);
            dgvSelect.pubSQLDGV = sqlConcepten;
            // Columns are cleared before binding, so the set below is rebuilt on every refresh,
            // including a switch between Actief and Alles.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurAdministratie", "Adm", "ConceptFactuurAdministratie", 10);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurVolgnummer", "Nummer", "ConceptFactuurVolgnummer", 6);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurDatum", "Datum", "ConceptFactuurDatum", 10, -1, "Datum klaarzetten factuur");
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurProj_Code", "Project", "ConceptFactuurProj_Code", 10);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurProj_Desc", "Omschrijving", "ConceptFactuurProj_Desc", 30);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurSub_Nr", "Deb", "ConceptFactuurSub_Nr", 6);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurPeriode", "Periode", "ConceptFactuurPeriode", 5);
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurBedrag", "Bedrag", "ConceptFactuurBedrag", 10, 2, "Totaalbedrag exclusief BTW", "R");
            Formulieren.AddTekstKolom(dgvSelect, "ConceptFactuurGebruiker", "Gebruiker", "ConceptFactuurGebruiker", 8);
            // The Geboekt and Geannuleerd check boxes only appear under Alles, since under Actief
            // both are false on every row.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "ConceptFactuurGeboekt", "Geboekt", "ConceptFactuurGeboekt", 5, "Doorgezet naar AccountView", false);
                Formulieren.AddCheckBoxKolom(dgvSelect, "ConceptFactuurGeannuleerd", "Geannuleerd", "ConceptFactuurGeannuleerd", 5, "Geannuleerd", false);
            }
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Open de conceptfacturen van dit project");
            await VulKleurtjes();
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 for the row or the column; they are ignored before the base
            // handler runs.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            base.dgvSelect_CellClick(sender, e);
            // Every other cell only gets the base handling; the project lookup below is for the
            // Bewerk button column alone.
            if (dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
            {
                return;
            }
            string ProjectCode = dgvSelect.Rows[e.RowIndex].Cells["ConceptFactuurProj_Code"].Value.ToString();
            string Administratie = dgvSelect.Rows[e.RowIndex].Cells["ConceptFactuurAdministratie"].Value.ToString();
            // The code is matched together with the row's administration, so the same code in
            // another administration is not picked up; both values go in as parameters.
            DataTable dtProject = await ScriptaMySql.dtParameterAsync("Select Proj_Nummer, Proj_Desc, Sub_Nr, Emp_Nr, ProductGroepNummer, KMsNietFactureren from MA" + Program.VestigingString + "Projects where Proj_Code = @Project and Adm_Code = @Adm", true,
                new MySqlParameter("@Project", ProjectCode), new MySqlParameter("@Adm", Administratie));
            // With no matching project, a message names the code and the administration and
            // nothing opens.
            if (dtProject.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Project " + ProjectCode + " niet gevonden in administratie " + Administratie);
                return;
            }
            DataRow drProject = dtProject.Rows[0];
            // Comparing with a boxed true makes KMsNietFactureren false for DBNull or any value
            // other than true; Proj_Nummer must convert to an int or Convert throws.
            FrmBelvoBexConceptFacturenMaint frm = new FrmBelvoBexConceptFacturenMaint
            {
                pubProjectCode = ProjectCode,
                pubProjectNaam = drProject["Proj_Desc"].ToString(),
                pubProjectNummer = Convert.ToInt32(drProject["Proj_Nummer"]),
                pubSubNr = drProject["Sub_Nr"].ToString(),
                pubProjectLeider = drProject["Emp_Nr"].ToString(),
                pubProductGroepNummer = drProject["ProductGroepNummer"].ToString(),
                pubProjectKMsNietBerekenen = Equals(drProject["KMsNietFactureren"], true),
                pubAdm_Code = Administratie
            };
            // The tab caption is C followed by the project code, e.g. "C P100" for project P100.
            clMisaUtil.FormulierOpTabblad(frm, "C " + ProjectCode);
        }
    }
}
