/*
 * Lists kilometer definitions from the MA + VestigingString + Kilometers table, limited to active
 * rows when rbActief is checked and to one debtor when pubSubNr is set. VulDGVAsync builds the
 * query, binds the result and adds the columns. Without a debtor filter it adds a Bewerk button
 * column; with one it adds a Kies button column. A cell click marks the row and stores its index
 * in RegelNummer, which the menu handlers and BewerkKilometerDefinitie read. Clicking Kies on an
 * active row fills the pubGekozen fields and closes the form, so the caller can read the choice.
 * Nieuw and edit open the maintenance form as a dialog or in a tab and set pubNieuwOfGewijzigd.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexKilometerSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// An empty string lists all debtors with Bewerk buttons; a debtor number filters the list
        /// and switches to Kies buttons.
        /// </summary>
        public string pubSubNr = "";

        /// <summary>
        /// Index of the last row clicked in a data cell, and -1 until then. OptiesActief,
        /// OptiesDefault and BewerkKilometerDefinitie read their row from it.
        /// </summary>
        private int RegelNummer = -1;
        /// <summary>
        /// The chosen values below are written only by a Kies click on an active row, and
        /// pubGekozenKM turns true at that moment.
        /// </summary>
        public int pubGekozenKilometerAantal;
        public bool pubGekozenKM;
        public string pubGekozenKMOmschrijving = "";
        public int pubGekozenVervoerNummer;
        /// <summary>
        /// Set whenever the maintenance form is opened for a new or existing entry, whether or not
        /// it was then saved.
        /// </summary>
        public bool pubNieuwOfGewijzigd;

        public FrmBelvoBexKilometerSelect()
        {
            InitializeComponent();
            pubGebruikDGVAsync = true;
            Name = "FrmBelvoBexKilometerSelect";
            tbFormulierNaam.Text = "Kilometerdefinities";
        }

        protected async override Task VerversAsync()
        {
            await base.VerversAsync();
        }

        protected async override Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();

            // Example: with Actief checked and pubSubNr D'01 the query becomes "Select * from
            // MA…Kilometers where KilometerActief = true and Sub_Nr = 'D''01' order by Sub_Nr ".
            string sqlTabel = "Select * from " +
                      "MA" + Program.VestigingString + "Kilometers";

            // Tracks whether a where clause already exists, so the debtor filter is joined with
            // "and" instead of a second "where".
            bool bWhere = false;

            if (rbActief.Checked)
            {
                sqlTabel = sqlTabel + " where KilometerActief = true ";
                bWhere = true;
            }

            if (pubSubNr != "")
            {
                if (bWhere == true)
                {
                    sqlTabel = sqlTabel + " and ";
                }
                else
                {
                    sqlTabel = sqlTabel + " where ";
                }

                sqlTabel = sqlTabel + "Sub_Nr = " + "'" + pubSubNr.Replace("\\", "\\\\").Replace("'", "''") + "'";
            }

            sqlTabel = sqlTabel + " order by " + "Sub_Nr ";

            DataTable dtTabel = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, Program.ConnectStringMySQL, "Terug", false);

            // The columns are cleared again right before binding, and the column list below is
            // added after the new data source is set.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dtTabel;

            dgvSelect.pubSQLDGV = sqlTabel;

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "Sub_Nr", "Debiteur", "Sub_Nr", 10, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "VervoerNummer", "VervoerNummer", "VervoerNummer", Program.ScriptaBreedte, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddCheckBoxKolom(
                dgvSelect, "KilometerActief", "Actief", "KilometerActief",
                      5,
                      "Alleen actieve regels kunnen gekozen worden",
                      false);

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "KilometerDatum", "Datum", "KilometerDatum", 10, -1, "Laatste wijzigingsdatum",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddCheckBoxKolom(
            dgvSelect, "KilometerDefault", "Standaard", "KilometerDefault",
                  5,
                  "Standaard kilometer wordt automatisch ingevuld",
                  false);

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "KilometerOmschrijving", "Omschrijving", "KilometerOmschrijving", 30, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "KilometerAantal", "Aantal", "KilometerAantal", 10, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddButtonKolom
               (dgvSelect, "knOpties", "Opties", 5,
               "Opties inzake deze kilometerdefinitie");

            // Exactly one of the two action columns exists, which is why the options menu adds its
            // own Bewerk item only when filtering by debtor.
            if (pubSubNr == "")
            {
                ScriptaUtil.Formulieren.AddButtonKolom
                   (dgvSelect, "knBewerk", "Bewerk", 10,
                   "Bewerk deze kilometerdefinitie");
            }
            else
            {
                ScriptaUtil.Formulieren.AddButtonKolom
                (dgvSelect, "knKies", "Kies", 10,
                "Kies deze kilometerdefinitie");
            }

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "KilometerNummer", "KilometerNummer", "KilometerNummer", Program.ScriptaBreedte, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "KilometerComputer", "KilometerComputer", "KilometerComputer", Program.ScriptaBreedte, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "KilometerGebruiker", "KilometerGebruiker", "KilometerGebruiker", Program.ScriptaBreedte, 0, "",
              "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddTekstKolom(
              dgvSelect, "LogAantekening", "LogAantekening", "LogAantekening", Program.ScriptaBreedte, 0, "",
              "L", false, true, false, false, "");

            await base.VulDGVAsync();

            // When filtering by debtor the current cell moves to the first row's Kies button,
            // where the knKies column is known to exist.
            if (dtTabel.Rows.Count > 0)
            {
                dgvSelect.Select();

                if (pubSubNr != "")
                {
                    dgvSelect.CurrentCell = dgvSelect.Rows[0].Cells["knKies"];
                }
            }
        }

        /// <summary>
        /// A non-modal list opens the form as an MDI child in a tab. A modal list opens it as a
        /// dialog with pubDebiteur set to pubSubNr, so the debtor is preselected.
        /// </summary>
        protected override void Nieuw()
        {
            ScriptaForm frmBelvoBexKilometerMaint = new FrmBelvoBexKilometerMaint();

            pubNieuwOfGewijzigd = true;

            if (!Modal)
            {
                frmBelvoBexKilometerMaint.MdiParent = MdiParent;
                pubVerversDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(frmBelvoBexKilometerMaint, "Kilometer");
            }
            else
            {
                frmBelvoBexKilometerMaint.MdiParent = null;
                pubVerversDGVonActivated = true;

                ((FrmBelvoBexKilometerMaint)frmBelvoBexKilometerMaint).pubDebiteur = pubSubNr;

                frmBelvoBexKilometerMaint.ShowDialog();
            }
        }
        private void FrmBelvoBexKilometerSelect_Load(object sender, EventArgs e)
        {
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on column or row headers arrive with index -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            string sSenderNaam = dgvSelect.Columns[e.ColumnIndex].Name;
            RegelNummer = e.RowIndex;


            // Unmarks the previously marked row before marking the clicked one, so at most one row
            // carries the mark.
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);

            if (sSenderNaam == "knBewerk")
            {
                BewerkKilometerDefinitie();
            }

            if (sSenderNaam == "knKies")
            {
                object oActief = dgvSelect.Rows[e.RowIndex].Cells["KilometerActief"].Value;
                // Kies does nothing on rows whose Actief value is null, DBNull or false.
                if (oActief == null || oActief == DBNull.Value || !System.Convert.ToBoolean(oActief))
                {
                    return;
                }
                pubGekozenKM = true;
                // The kilometer count, description and transport number of the clicked row become
                // the result for the caller.
                pubGekozenKilometerAantal = System.Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["KilometerAantal"].Value);
                pubGekozenKMOmschrijving = dgvSelect.Rows[e.RowIndex].Cells["KilometerOmschrijving"].Value.ToString();
                pubGekozenVervoerNummer = System.Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["VervoerNummer"].Value);
                Close();
            }

            if (sSenderNaam == "knOpties")
            {
                ContextMenuStrip MnuRegel = new ContextMenuStrip();

                // The Bewerk item appears only with a debtor filter, since only then does the grid
                // lack a Bewerk column.
                if (pubSubNr != "")
                {
                    ToolStripMenuItem TsmiOptiesBewerk = new ToolStripMenuItem(
                        "Bewerk", null,
                        new System.EventHandler(OptiesBewerk));

                    TsmiOptiesBewerk.ToolTipText = "Bewerk deze kilometerdefinitie";
                    MnuRegel.Items.Add(TsmiOptiesBewerk);
                }

                ToolStripMenuItem TsmiOptiesNietDefault = new ToolStripMenuItem(
                "NietStandaard", null,
                new System.EventHandler(OptiesDefault));
                TsmiOptiesNietDefault.ToolTipText = "Ontdoe deze kilomterdefinitie van de vink standaard";
                MnuRegel.Items.Add(TsmiOptiesNietDefault);

                // The menu opens 25 pixels above and to the left of the cursor.
                MnuRegel.Show(Cursor.Position.X - 25, Cursor.Position.Y - 25);
            }
        }

        /// <summary>
        /// Flips KilometerActief for the row in RegelNummer through the SQL ! operator, then
        /// reloads the grid.
        /// </summary>
        private async void OptiesActief(object sender, EventArgs e)
        {
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Kilometers set " +
            "KilometerActief = !KilometerActief " +
            " where KilometerNummer = " + dgvSelect.Rows[RegelNummer].Cells["KilometerNummer"].Value.ToString());

            await VerversAsync();
        }

        private void OptiesBewerk(object sender, EventArgs e)
        {
            BewerkKilometerDefinitie();
        }

        /// <summary>
        /// Clears the default flag for the row in RegelNummer; unlike OptiesActief it does not call
        /// VerversAsync afterwards.
        /// </summary>
        private async void OptiesDefault(object sender, EventArgs e)
        {
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Kilometers set " +
            "KilometerDefault = false " +
            " where KilometerNummer = " + dgvSelect.Rows[RegelNummer].Cells["KilometerNummer"].Value.ToString());
        }

        /// <summary>
        /// Opens the maintenance form for the row in RegelNummer. As a dialog it blocks until that
        /// form closes; otherwise it opens in a tab and flags the list to refresh when activated.
        /// </summary>
        private void BewerkKilometerDefinitie()
        {
            pubVulDGVonActivated = true;

            ScriptaForm frmBelvoBexKilometerMaint = new FrmBelvoBexKilometerMaint();

            ((FrmBelvoBexKilometerMaint)frmBelvoBexKilometerMaint).pubKilometerNummer =
                  System.Convert.ToInt32
                  (dgvSelect.Rows[RegelNummer].Cells["KilometerNummer"].Value);

            if (Modal)
            {
                frmBelvoBexKilometerMaint.ShowDialog();
            }
            else
            {
                pubVerversDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(frmBelvoBexKilometerMaint, "Kilometer");
            }

            pubNieuwOfGewijzigd = true;
        }
    }
}
