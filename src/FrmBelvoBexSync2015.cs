/*
 * Pulls one administration from AccountView into the branch's MA tables. After logging in and
 * opening the administration, Synchroniseer upserts the projects, then splits the project-coded
 * transactions into creditor and debtor lines by the relations of ledgers AP1 and AR1. Creditor
 * lines update or add Transact rows by Trn_Nr, and debtor lines rebuild the AVVerkoopFacturen rows
 * per invoice and project. Each step logs itself through Gesynchroniseerd, every write goes
 * through RunSQL with parameters and table names built by Tabel, and the step lines returned are
 * shown in tbResultaat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using MySql.Data.MySqlClient;
using ScriptaUtil;
using ScriptaAV2018;

namespace BelvoBex
{
    /// <summary>
    /// AccountView synchroniseren 2015: brings the projects, the purchase lines on projects (Transact)
    /// and the sales invoices per project (AVVerkoopFacturen) of one administration from AccountView
    /// into the MA tables the rest of the program reads them from.
    /// </summary>
    public class FrmBelvoBexSync2015 : FrmBelvoBexBasis
    {
        /// <summary>
        /// On Load this is replaced by the combo found under the name mcbAdministraties in
        /// Controls.
        /// </summary>
        private MultiColumnComboBox mcbAdministraties = new MultiColumnComboBox();

        public FrmBelvoBexSync2015()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexSync2015_Load(object sender, EventArgs e)
        {
            // An empty result leaves the combo without a selection, so knSynchroniseer asks the
            // user to choose one.
            string Administratie = await clMisaMCB.mcbAdministratiesCreate(this, tbAdministratie, ttScripta, "mcbAdministraties", false, -1);
            mcbAdministraties = (MultiColumnComboBox)Controls["mcbAdministraties"];
            if (Administratie != "")
            {
                mcbAdministraties.SelectedValue = Administratie;
            }
        }

        private async void knSynchroniseer_Click(object sender, EventArgs e)
        {
            if (mcbAdministraties.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies een administratie om te synchroniseren", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            // The button stays disabled and the wait cursor stays on while the sync runs, so a
            // second click cannot start another run.
            knSynchroniseer.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // An empty result (login or open failed) clears tbResultaat.
            tbResultaat.Text = await Synchroniseer(mcbAdministraties.SelectedValue.ToString().Trim());
            Cursor = Cursors.Default;
            knSynchroniseer.Enabled = true;
        }

        /// <summary>
        /// One line per table with what was done; "" when AccountView or the administration could not
        /// be opened (a message says why).
        /// </summary>
        private async Task<string> Synchroniseer(string AdmCode)
        {
            // A failed login returns before OpenAdmin, without calling AvLogout.
            if (!await clAVApplication.AVApplicatie())
            {
                ScriptaMessageBoxNew.Show("Aanmelden AccountView niet gelukt " + clAVApplication.AVLastMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return "";
            }
            if (!await clAVAdmin.OpenAdmin(AdmCode))
            {
                ScriptaMessageBoxNew.Show("Administratie " + AdmCode + " niet geopend in AccountView: " + clAVApplication.AVLastMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                // The login succeeded, so a failed open logs out again before returning.
                clAVApplication.AvLogout();
                return "";
            }

            string Resultaat = await SynchroniseerProjecten(AdmCode);

            // A line on a project is a purchase line when its relation is a creditor (AP1), a sales
            // invoice line when it is a debtor (AR1).
            DataTable dtTransact = await clAVAdmin.AvKopieerTransact(AdmCode, "", "PROJ_CODE <> ''");
            // Relation numbers are trimmed on both sides, so padding in AccountView fields does
            // not prevent a match.
            HashSet<string> Crediteuren = await Relaties(AdmCode, "AP1");
            HashSet<string> Debiteuren = await Relaties(AdmCode, "AR1");
            // A line whose relation is in neither set reaches neither table, and a relation in
            // both sets sends the line to both.
            Resultaat += "\r\n" + await SynchroniseerTransacties(AdmCode, dtTransact.AsEnumerable().Where(dr => Crediteuren.Contains(dr["SUB_NR"].ToString().Trim())));
            Resultaat += "\r\n" + await SynchroniseerVerkoopFacturen(AdmCode, dtTransact.AsEnumerable().Where(dr => Debiteuren.Contains(dr["SUB_NR"].ToString().Trim())));

            // Logs out only after all three steps have finished.
            clAVApplication.AvLogout();
            // The administrations list holds the change dates just written.
            clMisaMCB.pubDtAdministraties = new DataTable();
            return Resultaat;
        }

        private static async Task<HashSet<string>> Relaties(string AdmCode, string Grootboek)
        {
            DataTable dt = await clAVAdmin.AVKopieerDebiteuren(AdmCode, Grootboek);
            // The HashSet turns each Contains in Synchroniseer into a lookup instead of a scan,
            // and repeated relation numbers collapse into one entry.
            return new HashSet<string>(dt.AsEnumerable().Select(dr => dr["SUB_NR"].ToString().Trim()));
        }

        /// <summary>
        /// New projects are added; of known ones only what AccountView holds is overwritten, so product
        /// group, project type and texts set in BelvoBex stay.
        /// </summary>
        private async Task<string> SynchroniseerProjecten(string AdmCode)
        {
            DataTable dtProjecten = await clAVAdmin.AVKopieerProjecten(AdmCode);
            int Nieuw = 0, Bijgewerkt = 0;
            foreach (DataRow dr in dtProjecten.Rows)
            {
                // A row without a project code is skipped, because it would create a project with
                // an empty code.
                if (dr["PROJ_CODE"].ToString().Trim() == "") { continue; }
                // One dictionary serves both the Update and the Insert; @NonActief comes from
                // BLOCKED, so a blocked project is stored as not active.
                var Waarden = new Dictionary<string, object> {
                    { "@Adm", AdmCode }, { "@Code", dr["PROJ_CODE"].ToString().Trim() }, { "@Desc", dr["PROJ_DESC"].ToString().Trim() },
                    { "@SubNr", dr["SUB_NR"].ToString().Trim() }, { "@EmpNr", dr["EMP_NR"].ToString().Trim() }, { "@NonActief", Convert.ToBoolean(dr["BLOCKED"]) } };
                // The Update runs first; only when it reports no row is the project inserted, and
                // each outcome is counted in the result line.
                if (await RunSQL("Update " + Tabel("Projects") + " set Proj_Desc = @Desc, Sub_Nr = @SubNr, Emp_Nr = @EmpNr, ProjectNonActief = @NonActief " +
                    "where Proj_Code = @Code and Adm_Code = @Adm", Waarden) > 0)
                {
                    Bijgewerkt++;
                }
                else if (await RunSQL("Insert into " + Tabel("Projects") + " (Proj_Code, Adm_Code, Proj_Desc, Sub_Nr, Emp_Nr, ProjectNonActief) " +
                    "values (@Code, @Adm, @Desc, @SubNr, @EmpNr, @NonActief)", Waarden) == 1)
                {
                    Nieuw++;
                }
            }
            // Logged and dated after the loop, whether or not any row changed.
            await Gesynchroniseerd(AdmCode, "Projects", "CngDateProjects");
            return "Projecten: " + Nieuw + " nieuw, " + Bijgewerkt + " bijgewerkt";
        }

        /// <summary>
        /// Lines are known by their AccountView number (Trn_Nr); whether a line was passed on
        /// (Doorbelast) stays. A line no longer in AccountView is kept with InAV false.
        /// </summary>
        private async Task<string> SynchroniseerTransacties(string AdmCode, IEnumerable<DataRow> Regels)
        {
            // Every line of the administration is first marked InAV false; the loop sets it back
            // to true for each line still in AccountView, so only the lines that have vanished
            // keep false.
            await RunSQL("Update " + Tabel("Transact") + " set InAV = false where Adm_Code = @Adm", new Dictionary<string, object> { { "@Adm", AdmCode } });
            int Nieuw = 0, Bijgewerkt = 0;
            foreach (DataRow dr in Regels)
            {
                var Waarden = new Dictionary<string, object> {
                    { "@Adm", AdmCode }, { "@TrnNr", Convert.ToInt32(dr["TRN_NR"]) }, { "@Proj", dr["PROJ_CODE"].ToString().Trim() },
                    { "@Acct", dr["ACCT_NR"].ToString().Trim() }, { "@Sub", dr["SUB_NR"].ToString().Trim() }, { "@Inv", dr["INV_NR"].ToString().Trim() },
                    { "@Datum", dr["TRN_DATE"] }, { "@Desc", dr["TRN_DESC"].ToString().Trim() }, { "@Amount", Convert.ToDouble(dr["AMOUNT"]) },
                    { "@Dj", dr["DJ_CODE"].ToString().Trim() }, { "@Page", Convert.ToInt32(dr["PAGE_NR"]) } };
                // The Update leaves Doorbelast alone and the Insert sets it to false, so a
                // passed-on mark survives every later run.
                if (await RunSQL("Update " + Tabel("Transact") + " set Proj_Code = @Proj, Acct_Nr = @Acct, Sub_Nr = @Sub, Inv_Nr = @Inv, Trn_Date = @Datum, " +
                    "Trn_Desc = @Desc, Amount = @Amount, DJ_CODE = @Dj, PAGE_NR = @Page, InAV = true where Adm_Code = @Adm and Trn_Nr = @TrnNr", Waarden) > 0)
                {
                    Bijgewerkt++;
                }
                else if (await RunSQL("Insert into " + Tabel("Transact") + " (Adm_Code, Trn_Nr, Proj_Code, Acct_Nr, Sub_Nr, Inv_Nr, Trn_Date, Trn_Desc, Amount, DJ_CODE, PAGE_NR, InAV, Doorbelast) " +
                    "values (@Adm, @TrnNr, @Proj, @Acct, @Sub, @Inv, @Datum, @Desc, @Amount, @Dj, @Page, true, false)", Waarden) == 1)
                {
                    Nieuw++;
                }
            }
            await Gesynchroniseerd(AdmCode, "Transact", "CngDateTransact");
            return "Inkoopregels: " + Nieuw + " nieuw, " + Bijgewerkt + " bijgewerkt";
        }

        /// <summary>
        /// One row per invoice and project, replacing those of the administration. Revenue is booked
        /// credit, so the lines of an invoice add up to minus its amount excluding VAT. The copy is the
        /// file linked in AccountView to the invoice number.
        /// </summary>
        private async Task<string> SynchroniseerVerkoopFacturen(string AdmCode, IEnumerable<DataRow> Regels)
        {
            // The document links are read once, before the loop, and searched again for each
            // invoice.
            DataTable dtKoppelingen = await clAVAdmin.AVKopieerDocumentKoppelingen(AdmCode);
            // Deleting all of the administration's rows first removes invoices that are gone from
            // AccountView and keeps a rerun from creating duplicates.
            await RunSQL("Delete from " + Tabel("AVVerkoopFacturen") + " where AVVerkoopAdmCode = @Adm", new Dictionary<string, object> { { "@Adm", AdmCode } });
            int Aantal = 0;
            // Lines without an invoice number are skipped; the grouping key is invoice plus
            // project, so an invoice spread over two projects gives two rows.
            foreach (var Factuur in Regels.Where(dr => dr["INV_NR"].ToString().Trim() != "")
                .GroupBy(dr => new { Inv = dr["INV_NR"].ToString().Trim(), Proj = dr["PROJ_CODE"].ToString().Trim() }))
            {
                // Relation, date and comment are taken from the first line of the group.
                DataRow drEerste = Factuur.First();
                // The first link whose PKEY_VAL equals the invoice number is used; with no link
                // the copy stays empty.
                DataRow drKopie = dtKoppelingen.AsEnumerable().FirstOrDefault(dr => dr["PKEY_VAL"].ToString().Trim() == Factuur.Key.Inv);
                string Kopie = drKopie == null ? "" : drKopie["LINK_FILE"].ToString().Trim();
                // The total is the negated sum, so credit lines of -100 and -50 give 150. For the
                // copy, only the part after the last \ or / is kept: with neither, LastIndexOfAny
                // gives -1 and the +1 keeps the whole name, and an empty Kopie stays empty.
                var Waarden = new Dictionary<string, object> {
                    { "@Adm", AdmCode }, { "@Proj", Factuur.Key.Proj }, { "@Sub", drEerste["SUB_NR"].ToString().Trim() }, { "@Inv", Factuur.Key.Inv },
                    { "@Datum", drEerste["TRN_DATE"] }, { "@Comment", drEerste["TRN_DESC"].ToString().Trim() },
                    { "@Totaal", -Factuur.Sum(dr => Convert.ToDouble(dr["AMOUNT"])) }, { "@Kopie", Kopie.Substring(Kopie.LastIndexOfAny(new[] { '\\', '/' }) + 1) } };
                if (await RunSQL("Insert into " + Tabel("AVVerkoopFacturen") + " (AVVerkoopAdmCode, AVVerkoopProjCode, AVVerkoopSubNr, AVVerkoopFactuurNummer, AVVerkoopDatum, " +
                    "AVVerkoopComment1, AVVerkoopTotaalExBTW, AVVerkoopKopieFactuur) values (@Adm, @Proj, @Sub, @Inv, @Datum, @Comment, @Totaal, @Kopie)", Waarden) == 1)
                {
                    Aantal++;
                }
            }
            // Passes no date column, so only the log row is written for this table.
            await Gesynchroniseerd(AdmCode, "AVVerkoopFacturen", "");
            return "Verkoopfacturen: " + Aantal;
        }

        /// <summary>
        /// Logs the synchronisation of a table and sets the administration's change date of it.
        /// </summary>
        private static async Task Gesynchroniseerd(string AdmCode, string Tabelnaam, string DatumKolom)
        {
            // The same dictionary serves both statements; @Tabel and @Gebruiker are used only by
            // the Insert.
            var Waarden = new Dictionary<string, object> { { "@Adm", AdmCode }, { "@Tabel", Tabelnaam }, { "@Gebruiker", Program.Gebruiker } };
            await RunSQL("Insert into " + Tabel("AVSynchroniseer") + " (AVSynchroniseerAdministratie, AVSynchroniseerTabel, AVSynchroniseerGebruiker, AVSynchroniseerDatum) " +
                "values (@Adm, @Tabel, @Gebruiker, NOW())", Waarden);
            if (DatumKolom != "")
            {
                // DatumKolom goes into the SQL text as a column name, because a parameter cannot
                // name a column, so it only takes the fixed names this class passes in.
                await RunSQL("Update " + Tabel("Administraties") + " set " + DatumKolom + " = NOW() where AdminCode = @Adm", Waarden);
            }
        }

        private static string Tabel(string Naam)
        {
            // Prefixes MA and the branch string, so every table this form writes belongs to the
            // current branch.
            return "MA" + Program.VestigingString + Naam;
        }

        private static Task<int> RunSQL(string sql, Dictionary<string, object> Waarden)
        {
            // A null value is sent as DBNull.Value, which is SQL NULL, and the callers compare the
            // row count that RunSQLParameterAsync returns.
            return ScriptaMySql.RunSQLParameterAsync(sql, true, Waarden.Select(kv => new MySqlParameter(kv.Key, kv.Value ?? DBNull.Value)).ToArray());
        }

        #region component design bepalingen

        private ScriptaLabel lblAdministratie;
        private ScriptaTextBox tbAdministratie;
        private ScriptaButton knSynchroniseer;
        private ScriptaTextBox tbResultaat;

        /// <summary>
        /// Lays out the administration text box that Load places the combo with, the sync button
        /// and a read-only multiline result box, and wires the Click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            lblAdministratie = new ScriptaLabel();
            tbAdministratie = new ScriptaTextBox();
            knSynchroniseer = new ScriptaButton();
            tbResultaat = new ScriptaTextBox();
            SuspendLayout();
            lblAdministratie.AutoSize = true;
            lblAdministratie.Location = new System.Drawing.Point(20, 23);
            lblAdministratie.Name = "lblAdministratie";
            lblAdministratie.Text = "Administratie";
            tbAdministratie.Location = new System.Drawing.Point(110, 20);
            tbAdministratie.Name = "tbAdministratie";
            tbAdministratie.Size = new System.Drawing.Size(250, 20);
            tbAdministratie.TabIndex = 0;
            ttScripta.SetToolTip(tbAdministratie, "Administratie die met AccountView gesynchroniseerd wordt");
            knSynchroniseer.Location = new System.Drawing.Point(370, 18);
            knSynchroniseer.Name = "knSynchroniseer";
            knSynchroniseer.Size = new System.Drawing.Size(120, 24);
            knSynchroniseer.TabIndex = 1;
            knSynchroniseer.Text = "Synchroniseer";
            ttScripta.SetToolTip(knSynchroniseer, "Projecten, inkoopregels en verkoopfacturen uit AccountView overnemen");
            knSynchroniseer.UseVisualStyleBackColor = true;
            knSynchroniseer.Click += new EventHandler(knSynchroniseer_Click);
            tbResultaat.Location = new System.Drawing.Point(20, 60);
            tbResultaat.Multiline = true;
            tbResultaat.Name = "tbResultaat";
            tbResultaat.ReadOnly = true;
            tbResultaat.Size = new System.Drawing.Size(470, 120);
            tbResultaat.TabIndex = 2;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(520, 200);
            Controls.Add(lblAdministratie);
            Controls.Add(tbAdministratie);
            Controls.Add(knSynchroniseer);
            Controls.Add(tbResultaat);
            Name = "FrmBelvoBexSync2015";
            Text = "AccountView synchroniseren";
            Load += new EventHandler(FrmBelvoBexSync2015_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
