/*
 * Lists and copies the projects of one administration (Van) that are missing by Proj_Code in
 * another (Naar), within the branch's Projects table. TeKopieren builds the shared FROM/WHERE tail
 * and Administraties the matching @van and @naar parameters, so the grid's Select Van.* and the
 * Insert ... Select in knKopieer_Click pick the same rows. The two combo boxes are created on the
 * first VulDGVAsync, while mcbVan is still null, and a committed change in either one refills the
 * grid. After a copy the grid is refilled, and the copied projects drop out because Naar now holds
 * their codes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Year-end: copies projects from the old year's administration (Van) into the new year's (Naar),
    /// each as a new project record with the same project code. The list shows what Kopieer will
    /// copy: the active projects missing in Naar or, with pubKopieerProjectenConceptFacturen, the
    /// projects (active or not) that open concept invoices still need and Naar lacks.
    /// </summary>
    public class FrmBelvoBexProjectsCopy : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Read on every fill and every copy; it has to be set before the first fill for the
        /// changed title to appear.
        /// </summary>
        public bool pubKopieerProjectenConceptFacturen;

        private ScriptaTextBox tbAdministratieVan, tbAdministratieNaar;
        private MultiColumnComboBox mcbVan, mcbNaar;

        public FrmBelvoBexProjectsCopy()
        {
            Name = "FrmBelvoBexProjectsCopy";
            Text = "Kopieer projecten";
            pubGebruikDGVAsync = true;
            knScriptaNieuw.Visible = false;
            gbActief.Visible = false;
            tbFormulierNaam.Visible = false;
            tbAdministratieVan = new ScriptaTextBox { Name = "tbAdministratieVan", Location = new Point(533, 25), Width = 260 };
            tbAdministratieNaar = new ScriptaTextBox { Name = "tbAdministratieNaar", Location = new Point(810, 25), Width = 260 };
            Controls.Add(tbAdministratieVan);
            Controls.Add(tbAdministratieNaar);
            Controls.Add(new ScriptaLabel { Text = "Van administratie (oude jaar)", Location = new Point(533, 5), AutoSize = true });
            Controls.Add(new ScriptaLabel { Text = "Naar administratie (nieuwe jaar)", Location = new Point(810, 5), AutoSize = true });
            clProjectVelden.Knop(this, "knKopieer", "Kopieer", 1090, 22, knKopieer_Click);
        }

        /// <summary>
        /// The condition on the projects (alias Van) that are to be copied from @van into @naar.
        /// </summary>
        private string TeKopieren()
        {
            string v = Program.VestigingString;
            // Van and Naar are two aliases of the same table. The not exists drops a project once
            // Naar has a row with its code, so a second run does not copy it again.
            string sql = " from MA" + v + "Projects as Van where Van.Adm_Code = @van" +
                " and not exists (Select 1 from MA" + v + "Projects as Naar where Naar.Adm_Code = @naar and Naar.Proj_Code = Van.Proj_Code)";
            if (pubKopieerProjectenConceptFacturen)
            {
                // Open = neither booked into AccountView nor cancelled; a collective invoice names
                // its projects on its lines.
                sql += " and Van.Proj_Code in (Select C.ConceptFactuurProj_Code from MA" + v + "ConceptFactuur as C where not ifnull(C.ConceptFactuurGeboekt, false) and not ifnull(C.ConceptFactuurGeannuleerd, false)" +
                    " union Select R.ConceptFactuurRegelProject from MA" + v + "ConceptFactuurRegels as R inner join MA" + v + "ConceptFactuur as C on C.ConceptFactuurVolgnummer = R.ConceptFactuurVolgnummer" +
                    " where not ifnull(C.ConceptFactuurGeboekt, false) and not ifnull(C.ConceptFactuurGeannuleerd, false))";
            }
            else
            {
                // Without the flag only active projects go over, and a NULL ProjectNonActief
                // counts as active.
                sql += " and not ifnull(Van.ProjectNonActief, false)";
            }
            return sql;
        }

        private MySqlParameter[] Administraties()
        {
            // Built again on each call, so the parameters carry the combos' current selections; a
            // null selection is passed as an empty string.
            return new[] { new MySqlParameter("@van", Convert.ToString(mcbVan.SelectedValue ?? "")), new MySqlParameter("@naar", Convert.ToString(mcbNaar.SelectedValue ?? "")) };
        }

        protected override async Task VulDGVAsync()
        {
            // mcbVan is null only before the first fill, so the combos and their handlers are
            // created exactly once.
            if (mcbVan == null)
            {
                if (pubKopieerProjectenConceptFacturen)
                {
                    Text = "Overzetten missende projecten";
                }
                // Naar starts at the default administration (the new year), Van at the one of the
                // year before.
                string Naar = await clMisaMCB.mcbAdministratiesCreate(this, tbAdministratieNaar, ttScripta, "mcbAdministratieNaar", true, -1);
                await clMisaMCB.mcbAdministratiesCreate(this, tbAdministratieVan, ttScripta, "mcbAdministratieVan", true, -1);
                // mcbAdministratiesCreate is given the control names, and the combos are then
                // looked up under those names in Controls.
                mcbNaar = (MultiColumnComboBox)Controls["mcbAdministratieNaar"];
                mcbVan = (MultiColumnComboBox)Controls["mcbAdministratieVan"];
                mcbNaar.SelectedValue = Naar;
                // Van starts with no selection and is filled only when an administration of the
                // year before Naar's exists.
                mcbVan.SelectedIndex = -1;
                // Quotes in the code are doubled for the DataTable.Select filter. For example, a
                // Naar row with Jaar 7 gives the filter Jaar = 6, and Van takes the first row that
                // matches.
                DataRow[] drNaar = clMisaMCB.pubDtAdministraties.Select("AdminCode = '" + Naar.Replace("'", "''") + "'");
                if (drNaar.Length > 0)
                {
                    DataRow[] drVan = clMisaMCB.pubDtAdministraties.Select("Jaar = " + (Convert.ToInt32(drNaar[0]["Jaar"]) - 1).ToString());
                    if (drVan.Length > 0)
                    {
                        mcbVan.SelectedValue = drVan[0]["AdminCode"];
                    }
                }
                // The handlers are added only inside this first-fill branch, so each committed
                // selection change triggers a single refill.
                mcbVan.SelectionChangeCommitted += async (s, e) => await VulDGVAsync();
                mcbNaar.SelectionChangeCommitted += async (s, e) => await VulDGVAsync();
            }

            // Uses the same TeKopieren tail as the Insert, so the grid lists what Kopieer would
            // copy at this moment.
            DataTable dt = await ScriptaMySql.dtParameterAsync("Select Van.*" + TeKopieren() + " order by Van.Proj_Code", true, Administraties());
            // Clearing the columns before binding makes every refill start from an empty column
            // set.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Code", "Project", "Proj_Code", 12, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Desc", "Omschrijving", "Proj_Desc", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Projectleider", "Emp_Nr", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Sub_Nr", "Debiteur", "Sub_Nr", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "ProjectNonActief", "Niet actief", "ProjectNonActief", 6, "", true);
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Nummer", "Nummer", "Proj_Nummer", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");
            await VulKleurtjes();
        }

        private async void knKopieer_Click(object sender, EventArgs e)
        {
            // The ?. covers a click that comes before the first fill has created the combos.
            string Van = Convert.ToString(mcbVan?.SelectedValue ?? "");
            string Naar = Convert.ToString(mcbNaar?.SelectedValue ?? "");
            // Van equal to Naar is refused; TeKopieren would find nothing anyway, because every
            // Van code already exists in Naar.
            if (Van == "" || Naar == "" || Van == Naar)
            {
                ScriptaMessageBoxNew.Show("Kies twee verschillende administraties om van en naar te kopiëren", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            // The number in the question is the grid's row count, not a fresh count of what the
            // insert will take.
            if (ScriptaMessageBoxNew.Show(dgvSelect.Rows.Count.ToString() + " projecten van " + Van + " kopiëren naar " + Naar + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "", Name) != DialogResult.Yes)
            {
                return;
            }
            // Proj_Nummer is left out, so every copy gets a new project number.
            string Kolommen = "Proj_Code, Proj_Desc, Sub_Nr, Emp_Nr, ProductGroepNummer, ProjectTypeNummer, ProjectNonActief, NietInVerzamel, KMsNietFactureren, HandmatigFacturerenOpmerking, FactuurTekst, ProjectAantekening";
            // Adm_Code becomes @naar, and the other listed columns, ProjectNonActief among them,
            // are taken over from the Van row.
            int Aantal = await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "Projects (Adm_Code, " + Kolommen + ") Select @naar, " + Kolommen + TeKopieren(), true, Administraties());
            // Math.Max shows 0 instead of a negative result from RunSQLParameterAsync.
            ScriptaMessageBoxNew.Show(Math.Max(Aantal, 0).ToString() + " projecten gekopieerd naar " + Naar, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
            // The refill leaves out the projects just copied, because Naar now has their codes.
            await VulDGVAsync();
        }
    }
}
