/*
 * Shows the newest entries of the registrants log, joined with the registrant table, in a
 * read-only select grid. Staff accounts flagged by Program.ScriptaMedewerker also get a Delete
 * button on each row, which removes that log entry from the database.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.Torroro20
{
    public partial class frmTorroro20Logboek : FrmTorroroBasisSelect
    {
        /// <summary>
        /// Row index of the last clicked cell; -1 until the first click.
        /// </summary>
        private int RegelNummer = -1;

        public frmTorroro20Logboek()
        {
            InitializeComponent();

        }

        private void frmTorroro20Logboek_Load(object sender, EventArgs e)
        {
            // The log has no maintenance form and no active filter, so the New button and the
            // active group box are hidden.
            knScriptaNieuw.Visible = false; //20200331 knop is op dit formulier niet gewenst
            tbFormulierNaam.Text = "Torroro Logboek";
            gbActief.Visible = false;
        }

        protected async override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string Field = dgvSelect.Columns[e.ColumnIndex].Name;
            RegelNummer = e.RowIndex;


            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            if (RegelNummerGemarkeerd > -1)
            {
                dgvSelect.DGVMarkeerRegel(RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            dgvSelect.DGVMarkeerRegel(RegelNummerGemarkeerd, true);


            // The knDelete column exists only for staff users, so other users never reach this
            // branch through the grid.
            if (Field == "knDelete")
            {
                // The log ID is read from the TorroroLogID column, which VulDGVAsync adds for
                // every user.
                await DeleteLogboekItem(Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["TorroroLogID"].Value));
            }

        }


        private async Task DeleteLogboekItem(Int32 LogID)
        {
            //20210728 Alleen Program.ScriptaMedewerker
            if (!Program.ScriptaMedewerker)
            {
                ScriptaMessageBoxNew.Show("Deze code is alleen voor Voorbeeld Advies medewerkers, knDelete op frmTorroro20Logboek", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "frmTorroro20Logboek");
                return;
            }

            await ScriptaMySql.RunSQLAsync("delete from MA" + Program.VestigingString + "TorroroRegistrantenLogboek where TorroroLogID = " + LogID.ToString());
        }




        protected async override Task VulDGVAsync()
        {
            // The table names carry the location prefix from Program.VestigingString. The inner
            // join leaves out log rows whose registrant ID has no match. Sorting on TorroroLogID
            // descending with limit 0, 100 keeps the 100 highest IDs.
            string sqlLogboek = "Select * from MA" + Program.VestigingString + "TorroroRegistrantenLogboek as Logboek inner join MA" + Program.VestigingString +
                                 "TorroroRegistranten  as Registranten  on Logboek.TorroroLogRegistrant = Registranten.ID " +
                                 " order by TorroroLogID DESC limit 0, 100";
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync(sqlLogboek);
            dgvSelect.Columns.Clear();
            // Stores the query text on the grid; DebiteurSelect stores "DataLayer" in the same
            // place, because its data comes from the data layer.
            dgvSelect.pubSQLDGV = sqlLogboek;
            dgvSelect.DataSource = dt;

            tbScriptaAantal.Text = dt.Rows.Count.ToString();

            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogDatum", "Datum", "TorroroLogDatum", 10, -3, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogRegistrant", "Registrant", "TorroroLogRegistrant", 10, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "Achternaam", "Naam", "Achternaam", 20, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogEvent", "Event", "TorroroLogEvent", 10, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogOrder", "Order", "TorroroLogOrder", 10, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogFactuur", "Factuur", "TorroroLogFactuur", 10, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogGebeurtenis", "Gebeurtenis", "TorroroLogGebeurtenis", 10, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "TorroroLogID", "ID", "TorroroLogID", Program.ScriptaBreedte, 0, "", "L", false, true, false, false);
            if (Program.ScriptaMedewerker)
            {
                Formulieren.AddButtonKolom(dgvSelect, "knDelete", "Delete", Program.ScriptaBreedte, "Verwijder deze logboekregel"); //20210728
            }
        }
    }
}
