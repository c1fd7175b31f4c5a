/*
 * Event handlers for a concept-invoice maintenance form: they let the user build the concept
 * invoice's lines from hour details, purchase invoices or manual entry, and they handle cancelling
 * issued invoices, project notes and moving hours between projects. The handlers share
 * dtConceptFactuur, the table behind the concept-invoice grid; each change to it is followed by
 * VulDGVConceptFactuur so the grid shows the new state. Each grid keeps a pair of row-number
 * fields, one for the clicked row and one for the highlighted row, which the menu callbacks later
 * read to know which row they act on. Database changes are built as SQL strings against tables
 * whose names are prefixed with "MA" plus Program.VestigingString. Text values go through SqlTekst
 * before they are placed inside quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BIFFacturen;
using Edneeis.Controls;
using ScriptaUtil;
using BelvoBex;

namespace BelvoBex.Factureren
{
    public partial class FrmBelvoBexConceptFacturenMaint : FrmBelvoBexBasisMaint
    {

        /// <summary>
        /// Doubles each backslash and each single quote, so the value can sit between single quotes
        /// in a SQL literal: it's becomes it''s. A null input gives null.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return waarde?.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void dgvConceptFactuur_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono clearing the columns still reports leaving the cell of a removed column.
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || e.ColumnIndex >= dgvConceptFactuur.Columns.Count)
            {
                return;
            }

            // Leaving the description cell changes no amount, so the recalculation below is
            // skipped for it.
            if (dgvConceptFactuur.Columns[e.ColumnIndex].Name == "Omschrijving")
            {
                return;
            }

            // Reads the edited but not yet committed text of Aantal and Prijs, parsed with the
            // current culture, so with a comma-decimal culture "1,5" gives 1.5. The grid row index
            // is used directly as the table row index, so grid row i must match table row i.
            // Bedrag is then set to aantal times prijs, for example 2 × 37.5 = 75. A value that
            // cannot be parsed throws and is swallowed, which leaves the row as it was.
            try
            {
                CultureInfo culture = new CultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());

                double aantal = Convert.ToDouble(dgvConceptFactuur.Rows[e.RowIndex].Cells["Aantal"].EditedFormattedValue, culture);
                double prijs = Convert.ToDouble(dgvConceptFactuur.Rows[e.RowIndex].Cells["Prijs"].EditedFormattedValue, culture);

                dtConceptFactuur.Rows[e.RowIndex]["Aantal"] = aantal;
                dtConceptFactuur.Rows[e.RowIndex]["Prijs"] = prijs;
                dgvConceptFactuur.Rows[e.RowIndex].Cells["Bedrag"].Value = aantal * prijs;
            }
            catch
            { }
        }

        private void knControleDatumKalender_Click(object sender, EventArgs e)
        {
            // The calendar starts on today and switches to the textbox date only when that text
            // parses as a date. Otherwise the exception is ignored and today stays.
            clKalender frmKalender = new clKalender();
            frmKalender.pubDatumInitieel = DateTime.Today;
            try
            {
                frmKalender.pubDatumInitieel = Convert.ToDateTime(tbLaatsteControleDatum.Text);
            }
            catch { }
            // The calendar gets a reference to the date textbox and is opened modeless, so this
            // handler returns at once.
            frmKalender.pubTextboxReferentie = tbLaatsteControleDatum;
            frmKalender.Show();
        }

        private async void tbLaatsteControleDatum_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, but the invoice grid is reloaded only when
            // Formulieren.TestDatum accepts the current text as a date.
            if (Formulieren.TestDatum(tbLaatsteControleDatum, false))
            {
                await VulDGVFacturen();
            }
        }

        private async void knGecontroleerd_Click(object sender, EventArgs e)
        {
            // Marks the hour summary of the current project, period and year as checked, then
            // colours the button green. The colour is set only after the update has completed.
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UurSamenvatting set UurGecontroleerd = true where UurProject = '" + SqlTekst(pubProjectCode) + "' and UurPeriode = " + pubPeriode + " and UurJaar = " + pubJaar);
            knGecontroleerd.BackColor = Color.Green;
        }

        private void knNieuw_Click(object sender, EventArgs e)
        {
            // The dialog gets the same concept-invoice table and the project code. The form takes
            // the table back and refreshes the grid only when the dialog reports that a row was
            // added.
            FrmBelvoBexConceptFactuurAddRow frmConceptRow = new FrmBelvoBexConceptFactuurAddRow();
            frmConceptRow.pubdtConceptFactuur = dtConceptFactuur;
            frmConceptRow.pubProjectCode = pubProjectCode;
            frmConceptRow.ShowDialog();
            if (frmConceptRow.pubToevoegenGelukt)
            {
                dtConceptFactuur = frmConceptRow.pubdtConceptFactuur;
                VulDGVConceptFactuur();
            }
        }

        private void dgvConceptFactuur_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string KolomNaam = dgvConceptFactuur.Columns[e.ColumnIndex].Name;
            int ConceptRegelNummer = -1;
            ConceptRegelNummer = e.RowIndex;

            // Removes the highlight from the previously marked row, if there is one, and
            // highlights the clicked row. That row number stays in RegelNummerGemarkeerd until the
            // next click.
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvConceptFactuur, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = ConceptRegelNummer;
            Formulieren.DGVMarkeerRegel(dgvConceptFactuur, RegelNummerGemarkeerd, true);

            if (KolomNaam == "knDelete")
            {
                // Deletion happens only after a Yes answer. The table row at the clicked grid
                // index is removed and the grid is rebuilt from the table.
                if (ScriptaMessageBoxNew.Show("Weet u zeker dat u deze regel wilt verwijderen uit de conceptfactuur? ", "Verwijderen", MessageBoxButtons.YesNo, MessageBoxIcon.None, true) == DialogResult.Yes)
                {
                    if (pubSubNr == "")
                    {
                        pubSubNr = "TST";
                    }

                    dtConceptFactuur.Rows.Remove(dtConceptFactuur.Rows[ConceptRegelNummer]);
                    VulDGVConceptFactuur();
                }
            }

            // Moving up swaps the RowIndex values of the clicked row and the row above it;
            // clicking row 3 gives it 2 and gives row 2 the value 3. The first row cannot move up.
            if (KolomNaam == "knUp")
            {
                if (ConceptRegelNummer == 0)
                {
                    MessageBox.Show("Deze concept factuurregel staat al bovenaan");
                    return;
                }
                dtConceptFactuur.Rows[ConceptRegelNummer]["RowIndex"] = ConceptRegelNummer - 1;
                dtConceptFactuur.Rows[ConceptRegelNummer - 1]["RowIndex"] = ConceptRegelNummer;
                VulDGVConceptFactuur();
            }
        }

        private async void dgvInkoopFacturen_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            // The clicked row number is kept in RegelNummerInkoopFacturen, and the highlight moves
            // there in the same way as in the concept-invoice grid.
            string KolomNaam = dgvInkoopFacturen.Columns[e.ColumnIndex].Name;

            RegelNummerInkoopFacturen = e.RowIndex;

            if (RegelNummerInkoopFacturenGemarkeerd > -1)
            {
                ScriptaUtil.Formulieren.DGVMarkeerRegel(dgvInkoopFacturen, RegelNummerInkoopFacturenGemarkeerd, false);
            }
            RegelNummerInkoopFacturenGemarkeerd = RegelNummerInkoopFacturen;
            ScriptaUtil.Formulieren.DGVMarkeerRegel(dgvInkoopFacturen, RegelNummerInkoopFacturenGemarkeerd, true);

            // Adds the purchase invoice as a concept line with its description, quantity 1, price
            // and amount both set to the invoice amount, and RowIndex set to the row count plus
            // one. With 4 rows the new line gets 5.
            if (KolomNaam == "knConceptFactuur")
            {
                double amt = Convert.ToDouble(dgvInkoopFacturen.Rows[RegelNummerInkoopFacturen].Cells["Amount"].Value);
                int rowidx = dtConceptFactuur.Rows.Count + 1;
                dtConceptFactuur.Rows.Add(new object[] { dgvInkoopFacturen.Rows[RegelNummerInkoopFacturen].Cells["Trn_Desc"].Value.ToString(), 1, amt, amt, "", 0, rowidx });
                VulDGVConceptFactuur();
                // The purchase invoice is marked as passed on in the database right after the line
                // is added, independent of whether the concept invoice is later finished. The
                // purchase grid is then reloaded.
                ScriptaMessageBoxNew.Show("Deze factuur staat nu als doorbelast gemarkeerd, eventuele wijzigingen aan de conceptfactuur, of niet afmaken van de conceptfactuur worden niet geregistreerd", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                await clFactuurUtil.MarkeerInkoopFactuurAlsDoorbelast(dgvInkoopFacturen.Rows[RegelNummerInkoopFacturen].Cells["TransactNummer"].Value.ToString(), "Doorbelasting op conceptfactuur geplaatst");
                VulDGVInkoopFacturen();


            }

            if (KolomNaam == "knToon")
            {
                // Looks up the stored invoice file by administration, journal page number and
                // journal code taken from the clicked row. Only the first matching record's file
                // name is used.
                DataTable dt = await clMisaData.dtAlgemeenAsync("Select BIFFactuurNummmer, BIFBestandsnaam from MA" + Program.VestigingString + "BIFFacturen where BIFAdministratie = '" + SqlTekst(mcbAdministratie.SelectedValue.ToString()) + "' and BIFDagboekBladzijde = " + dgvInkoopFacturen.Rows[e.RowIndex].Cells["PAGE_NR"].Value.ToString().Trim() + " and BIFDagboek = '" + SqlTekst(dgvInkoopFacturen.Rows[e.RowIndex].Cells["DJ_CODE"].Value.ToString().Trim()) + "'", "", false);
                if (dt.Rows.Count == 0)
                {
                    ScriptaMessageBoxNew.Show("Inkoopfactuur(dagboekbladzijde: " + dgvInkoopFacturen.Rows[e.RowIndex].Cells["PAGE_NR"].Value.ToString().Trim() + ") niet gevonden in administratie " + mcbAdministratie.SelectedValue.ToString() + ", kan niet getoond worden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                    return;
                }
                string pdfNaam = dt.Rows[0]["BIFBestandsnaam"].ToString();
                // An existing file is opened through Process.Start, which hands it to the program
                // the system associates with that file type.
                if (new FileInfo(pdfNaam).Exists)
                {
                    Process.Start(pdfNaam);
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Bestand: " + pdfNaam + " niet gevvonden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                }
            }
            // Calls the same marking routine as above, but with an empty text instead of the
            // passed-on note.
            if (KolomNaam == "knNietDoorbelasten")
            {
                await clFactuurUtil.MarkeerInkoopFactuurAlsDoorbelast(dgvInkoopFacturen.Rows[RegelNummerInkoopFacturen].Cells["TransactNummer"].Value.ToString(), "");
                VulDGVInkoopFacturen();
            }
        }

        private void knAlleInkoopFacturen_Click(object sender, EventArgs e)
        {
            // Toggles between showing all purchase invoices and the default selection, then
            // reloads the grid.
            ToonAlleInkoopFacturen = !ToonAlleInkoopFacturen;
            VulDGVInkoopFacturen();
        }

        private void dgvFacturen_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string KolomNaam = dgvFacturen.Columns[e.ColumnIndex].Name;

            // The clicked row is kept in RegelNummerConceptFacturen. The two option callbacks read
            // that field, since the menu passes them no row.
            RegelNummerConceptFacturen = e.RowIndex;
           
            if (RegelNummerGemarkeerdConceptFacturen > -1)
            {
                ScriptaUtil.Formulieren.DGVMarkeerRegel(dgvFacturen, RegelNummerGemarkeerdConceptFacturen, false);
            }
            RegelNummerGemarkeerdConceptFacturen = RegelNummerConceptFacturen;
            ScriptaUtil.Formulieren.DGVMarkeerRegel(dgvFacturen, RegelNummerGemarkeerdConceptFacturen, true);

            if (KolomNaam == "knOpties")
            {
                // Builds a fresh context menu on each click and shows it 25 pixels up and left of
                // the cursor.
                ContextMenuStrip cmsFacturenOpties = new ContextMenuStrip();

                ToolStripMenuItem mnuStrAnnuleren = new ToolStripMenuItem("Annuleren", null, dgvFacturenOptieAnnuleren);
                mnuStrAnnuleren.ToolTipText = "Annuleer deze factuur";
                cmsFacturenOpties.Items.Add(mnuStrAnnuleren);
                ToolStripMenuItem mnuStrAnnuleringsReden = new ToolStripMenuItem("Annuleringsreden", null, dgvFacturenOptieAnnuleringsReden);
                mnuStrAnnuleringsReden.ToolTipText = "Laat de reden(en) zien die gegeven zijn bij annulering van deze factuur (indien geannuleerd)";
                cmsFacturenOpties.Items.Add(mnuStrAnnuleringsReden);

                cmsFacturenOpties.Show(Cursor.Position.X - 25, Cursor.Position.Y - 25);
            }

        }

        private async void dgvFacturenOptieAnnuleringsReden(object sender, EventArgs e)
        {
            // Reasons are shown only for invoices flagged as cancelled in the grid. Each stored
            // reason becomes one line with the short date, the user and the reason text.
            if (!Convert.ToBoolean(dgvFacturen.Rows[RegelNummerConceptFacturen].Cells["ConceptFactuurGeannuleerd"].Value))
            {
                ScriptaMessageBoxNew.Show("Deze factuur is niet geannuleeerd, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return;
            }
            int ConceptFactuurVolgnummer = Convert.ToInt32(dgvFacturen.Rows[RegelNummerConceptFacturen].Cells["ConceptFactuurVolgnummer"].Value);
            string SQL = "Select * from MA" + Program.VestigingString + "ConceptFactuurGeannuleerd where ConceptFactuurVolgnummer = " + ConceptFactuurVolgnummer;
            DataTable dtGeannuleerdeFacturen = await clMisaData.dtAlgemeenAsync(SQL, "", false);
            if (dtGeannuleerdeFacturen.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Er is geen reden opgegeven voor de annulering van deze factuur", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return;
            }

            StringBuilder sbMessage = new StringBuilder("De volgende annuleringsredenen zijn ingevoerd:");
            for (int i = 0; i < dtGeannuleerdeFacturen.Rows.Count; i++)
            {
                sbMessage.Append("\r\n" + Convert.ToDateTime(dtGeannuleerdeFacturen.Rows[i]["ConceptFactuurGeannuleerdDatum"]).ToShortDateString() + " " +
                    dtGeannuleerdeFacturen.Rows[i]["ConceptFactuurGeannuleerdGebruiker"].ToString() + ", " + dtGeannuleerdeFacturen.Rows[i]["ConceptFactuurGeannuleerdReden"].ToString());
            }

            ScriptaMessageBoxNew.Show(sbMessage.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true);

        }
        private async void dgvFacturenOptieAnnuleren(object sender, EventArgs e)
        {
            // Reasons shorter than 5 characters stop the cancel, so nothing is written.
            string AnnuleringsReden = InputBox.Show("Wat is de reden van annulering van deze factuur?", "", "", false, false).Text;
            if (AnnuleringsReden.Length < 5)
            {
                ScriptaMessageBoxNew.Show("Gebruik minimaal 5 tekens voor de annuleringsreden, annulering niet uitgevoerd", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return;
            }

            int ConceptFactuurVolgnummer = Convert.ToInt32(dgvFacturen.Rows[RegelNummerConceptFacturen].Cells["ConceptFactuurVolgnummer"].Value);
            string sqlUpdateConceptFactuur = "Update MA" + Program.VestigingString + "ConceptFactuur set ConceptFactuurGeannuleerd = true where ConceptFactuurVolgnummer = " + ConceptFactuurVolgnummer;
            // The flag update starts here and runs while the next ID is fetched and the reason is
            // inserted. All three tasks, including the grid reload, are awaited only after the
            // message box has been closed.
            Task UpdateConceptFactuur = clMisaData.RunSQL(sqlUpdateConceptFactuur);

            int intVolgnummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("ConceptFactuurGeannuleerdID");
            // The reason is placed between double quotes: backslashes are doubled and each double
            // quote becomes a single quote, so te "hoog" is stored as te 'hoog'. The user,
            // computer name and today's date are stored with it.
            string sqlInsertConceptFactuurGeannuleerd = "Insert into MA" + Program.VestigingString + "ConceptFactuurGeannuleerd (ConceptFactuurGeannuleerdID, ConceptFactuurVolgnummer, ConceptFactuurGeannuleerdDatum, ConceptFactuurGeannuleerdGebruiker, ConceptFactuurGeannuleerdComputer, ConceptFactuurGeannuleerdReden ) values (" +
                intVolgnummer + ", " + ConceptFactuurVolgnummer + ", " + ScriptaMySql.MaakMySqlDatum(DateTime.Today) + ", '" + SqlTekst(Program.Gebruiker) + "', '" + Environment.MachineName.ToString() + "', \"" + AnnuleringsReden.Replace("\\", "\\\\").Replace("\"", "'") + "\")";
            Task InsertConceptFactuurGeannuleerd = clMisaData.RunSQL(sqlInsertConceptFactuurGeannuleerd);
            Task VulFacturen = VulDGVFacturen();
            ScriptaMessageBoxNew.Show("Annuleren heeft geen effect in AccountView, maak daar eventueel handmatig een creditnota, maak de nieuwe nota weer in BelvoBex", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
            await UpdateConceptFactuur;
            await InsertConceptFactuurGeannuleerd;
            await VulFacturen;

        }

        private async void dgvFacturen_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint. It first applies the general row colours, then colours the
            // period cell red for each cancelled invoice.
            await Formulieren.VulKleurtjesAlgemeen(dgvFacturen);
            for (int i = 0; i < dgvFacturen.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgvFacturen.Rows[i].Cells["ConceptFactuurGeannuleerd"].Value))
                {
                    dgvFacturen.Rows[i].Cells["ConceptFactuurPeriode"].Style.BackColor = Color.Red;
                }
            }
        }

        private void tpInkoop_Click(object sender, EventArgs e)
        {
            // The purchase-invoice colours are reapplied both when the tab is clicked and when the
            // grid paints.
            VulKleurtjesInkoopFacturen();
        }

        private void dgvInkoopFacturen_Paint(object sender, PaintEventArgs e)
        {
            VulKleurtjesInkoopFacturen();
        }

        private void knUrenDetail_Click(object sender, EventArgs e)
        {
            // Replaces the whole concept invoice with the hour rows whose first cell is light
            // yellow. That background colour is what marks a detail row as taken.
            dtConceptFactuur.Clear();
            int rowIndex = 0;
            for (int i = 0; i < dgvDetails.Rows.Count; i++)
            {
                if (dgvDetails.Rows[i].Cells[0].Style.BackColor == Color.LightYellow)
                {
                    DataRow dr = dtConceptFactuur.NewRow();
                    // Each line gets "employee, description" as its text, hours as quantity, the
                    // rate as price and rate times hours as amount, so 3 hours at 80 gives 240.
                    // Uursoort is set to 1.
                    dr["Omschrijving"] = dgvDetails.Rows[i].Cells["UurMedewerker"].Value.ToString() + ", " + dgvDetails.Rows[i].Cells["UurOmschrijving"].Value.ToString();
                    dr["Aantal"] = Convert.ToDouble(dgvDetails.Rows[i].Cells["UurAantal"].Value);
                    dr["Prijs"] = Convert.ToDouble(dgvDetails.Rows[i].Cells["UurTarief"].Value);
                    dr["Bedrag"] = Convert.ToDouble(dgvDetails.Rows[i].Cells["UurTarief"].Value) * Convert.ToDouble(dgvDetails.Rows[i].Cells["UurAantal"].Value);
                    dr["Medewerker"] = dgvDetails.Rows[i].Cells["UurMedewerker"].Value.ToString();
                    dr["Uursoort"] = Convert.ToInt32(1);
                    string s = dgvDetails.Rows[i].Cells["UurSoortCode"].Value.ToString();
                    // RowIndex numbers the copied lines from 0 in grid order.
                    dr["RowIndex"] = rowIndex++;

                    dtConceptFactuur.Rows.Add(dr);
                }
            }
            VulDGVConceptFactuur();
        }


        private void knOptiesFactuur_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cmsConceptFactuur = new ContextMenuStrip();

            // The invoice options menu is built on each click, in the same way as the other option
            // menus.
            ToolStripMenuItem mnuStrNaCalculatie = new ToolStripMenuItem("Nacalculatie", null, optieNacalculatie);
            mnuStrNaCalculatie.ToolTipText = "Voeg de nacaculatie toe aan de factuur";
            cmsConceptFactuur.Items.Add(mnuStrNaCalculatie);
            ToolStripMenuItem mnuStrInkoopFactuur = new ToolStripMenuItem("Inkoopfactuur", null, optieBijlageInkoopfactuur);
            mnuStrInkoopFactuur.ToolTipText = "Zoek een inkoopfactuur als bijlage bij deze conceptfactuur";
            cmsConceptFactuur.Items.Add(mnuStrInkoopFactuur);

            cmsConceptFactuur.Show(Cursor.Position.X - 25, Cursor.Position.Y - 25);

        }

        private void optieBijlageInkoopfactuur(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Functionalteit inkoopfactuur toevoegen nog te programeren, vraag Fabrikam Advies", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
        }

        private void optieNacalculatie(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Functionaliteit Nacalculatie toevoegen aan factuur nog te programmeren, vraag Fabrikam Advies", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
        }

        private void tbFactuurTekst_Leave(object sender, EventArgs e)
        {
        }

        private async void tbProjectAantekening_Click(object sender, EventArgs e)
        {
            FrmBelvoBexProjectAantekeningMaint frmPAM = new FrmBelvoBexProjectAantekeningMaint();
            frmPAM.pubProjectNummer = tbProjectCode.Text;
            // When the note text holds a "|", only the part starting two characters after it is
            // passed to the editor: "12-03 | tekst" gives "tekst". Text without a bar, or of
            // length 0 or 1, is passed whole.
            if (tbProjectAantekening.Text.Length > 1)
            {
                frmPAM.pubProjectAantekening = tbProjectAantekening.Text.IndexOf("|") < 0 ? tbProjectAantekening.Text : tbProjectAantekening.Text.Substring(tbProjectAantekening.Text.IndexOf("|") + 2);
            }
            else
            {
                frmPAM.pubProjectAantekening = tbProjectAantekening.Text;
            }
            frmPAM.ShowDialog();
            // Only when the editor's save button was used is the new note shown, the history
            // reloaded and the form's master data saved through SaveStamgegevens.
            if (frmPAM.pubBewaarKnopGebruikt)
            {
                tbProjectAantekening.Text = frmPAM.pubProjectAantekening;
                await VulDGVProjectAantekeningHistorie();
                await clBelvoBexUtil.SaveStamgegevens(this);
            }
        }

        private async void dgvProjectAantekeningHistorie_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string KolomNaam = dgvProjectAantekeningHistorie.Columns[e.ColumnIndex].Name;

            RegelNummerAantekeningHistorie = e.RowIndex;

            if (RegelNummerGemarkeerdAantekeningHistorie > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvProjectAantekeningHistorie, RegelNummerGemarkeerdAantekeningHistorie, false);
            }
            RegelNummerGemarkeerdAantekeningHistorie = RegelNummerAantekeningHistorie;
            Formulieren.DGVMarkeerRegel(dgvProjectAantekeningHistorie, RegelNummerGemarkeerdAantekeningHistorie, true);

            // Opens the editor for the HistorieID of the clicked row and reloads the history
            // however the dialog was closed.
            if (KolomNaam == "knBewerk")
            {
                FrmBelvoBexProjectAantekeningMaint frmPAM = new FrmBelvoBexProjectAantekeningMaint();
                frmPAM.pubKeyValueInt = Convert.ToInt32(dgvProjectAantekeningHistorie.Rows[RegelNummerAantekeningHistorie].Cells["HistorieID"].Value);
                frmPAM.ShowDialog();
                await VulDGVProjectAantekeningHistorie();
            }

            else if (KolomNaam == "knOpties")
            {
                ContextMenuStrip cmsOpties = new ContextMenuStrip();

                ToolStripMenuItem mnuStrActief = new ToolStripMenuItem("Actief", null, optieAantekeningActief);
                mnuStrActief.ToolTipText = "Schakel deze regel actief uit/aan";
                cmsOpties.Items.Add(mnuStrActief);
                ToolStripMenuItem mnuStrHistorie = new ToolStripMenuItem("Toon Non-Actief", null, optieAantekeningHistorie);
                mnuStrHistorie.ToolTipText = "Schakel de zichtbaarheid van actieve historie regels aan/uit";
                cmsOpties.Items.Add(mnuStrHistorie);

                // This menu is offset 10 pixels from the cursor, where the other menus use 25.
                cmsOpties.Show(Cursor.Position.X - 10, Cursor.Position.Y - 10);

            }

        }
        private async void optieAantekeningActief(object sender, EventArgs e)
        {
            // Flips HistorieActief in the database with a NOT on the column itself, so the new
            // value does not depend on what the grid shows.
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "ProjectAantekeningHistorie set HistorieActief = !HistorieActief where HistorieID = " + dgvProjectAantekeningHistorie.Rows[RegelNummerAantekeningHistorie].Cells["HistorieID"].Value?.ToString());
            await VulDGVProjectAantekeningHistorie();
        }

        private async void optieAantekeningHistorie(object sender, EventArgs e)
        {
            // Toggles the form-level prvRecordsActief filter and reloads the history with it.
            prvRecordsActief = !prvRecordsActief;
            await VulDGVProjectAantekeningHistorie();
        }

        private async void knNieuwFactuurAantekening_Click(object sender, EventArgs e)
        {
            frmBelvoBexFactuurAantekeningMaint frmFactuurAantekeningMaint = new frmBelvoBexFactuurAantekeningMaint();
            frmFactuurAantekeningMaint.pubPeriode = pubPeriode;
            frmFactuurAantekeningMaint.pubProjectCode = pubProjectCode;
            frmFactuurAantekeningMaint.pubProjectLeider = pubProjectLeider;
            // A key of -1 is passed to the note editor, together with the period, project and
            // project leader. The note list is reloaded after the dialog closes.
            frmFactuurAantekeningMaint.pubKeyValueInt = -1;
            frmFactuurAantekeningMaint.ShowDialog();
            await VulDgvFactuurAantekeningen();
        }

        private async void knMeerdereRegels_Click(object sender, EventArgs e)
        {
            // At least one selected hour row is needed before anything is asked or changed.
            if (dgvDetails.SelectedRows.Count < 1)
            {
                ScriptaMessageBoxNew.Show("Selecteer één of meerdere regels waarvan het project gewijzigd moet worden (nu geen geselecteerde regels gevonden), bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);

                return;
            }

            string huidigProject = tbProjectCode.Text;
            // Suggests the project code up to the first "-", so "P100-23" gives "P100". Without a
            // "-", Substring gets length -1 and throws, and the full code is kept.
            try
            {
                huidigProject = tbProjectCode.Text.Substring(0, tbProjectCode.Text.IndexOf("-"));
            }
            catch {; }
            string NewProject = InputBox.Show("Wat is het project waarnaartoe moet worden overgeboekt (vergeet de jaaraanduiding niet!)", "Nieuw project", huidigProject, false, false).Text.ToUpper();

            // The entered code is upper-cased and trimmed for the lookup. The move continues only
            // if at least one matching project row belongs to the currently selected
            // administration; the compare trims and ignores case.
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Projects where Proj_Code = '" + SqlTekst(NewProject.Trim()) + "' order by Proj_Nummer desc", "", false);

            if (dt.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Project " + NewProject + " niet gevonden (is aan jaaraanduiding gedacht?), bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return;
            }
            bool found = false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Adm_Code"].ToString().Trim().ToUpper() == mcbAdministratie.SelectedValue.ToString().Trim().ToUpper())
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                ScriptaMessageBoxNew.Show("Deze overboeking is alleen mogelijk binnen dezelfde administratie, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return;
            }

            System.Collections.Generic.List<int> Periodes = new System.Collections.Generic.List<int>();
            // The year comes from the first row of the grid and is used for every month that is
            // summarised again.
            int Jaar = Convert.ToDateTime(dgvDetails.Rows[0].Cells["UurDatum"].Value).Year;
            // Each selected hour is moved one at a time by UurNummer. The distinct months of the
            // moved hours are collected, so hours in January and March give the months 1 and 3.
            foreach (DataGridViewRow dgvr in dgvDetails.SelectedRows)
            {
                await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Uren as Uren set UurProject = '" + SqlTekst(NewProject) + "' where UurNummer = " + dgvr.Cells["UurNummer"].Value?.ToString());
                int datum = Convert.ToDateTime(dgvr.Cells["UurDatum"].Value).Month;
                if (!Periodes.Contains(datum))
                {
                    Periodes.Add(datum);
                }
            }

            // For each collected month the hour summary is rebuilt both for the project in the
            // textbox and for the new project. The details grid is then reloaded.
            for (int i = 0; i < Periodes.Count; i++)
            {
                await clMisaUtil.SamenvattenUren(pubAdm_Code, Jaar, Periodes[i], tbProjectCode.Text, true, true);
                await clMisaUtil.SamenvattenUren(pubAdm_Code, Jaar, Periodes[i], NewProject, true, true);
            }
            vulDGVDetails(false, "", -1);
        }

        private void knEditAfsluiting_Click(object sender, EventArgs e)
        {
            // The closing text is editable only between the edit and save clicks.
            tbFactuurTekst.Enabled = true;
            tbFactuurTekst.Select();
        }

        private void knSaveAfsluiting_Click(object sender, EventArgs e)
        {
            // Single quotes in the closing text are turned into backticks and backslashes are
            // doubled before the text is saved, so it's is stored as it`s. The update is keyed on
            // project code plus administration. It is started without being awaited, so the
            // textbox is locked again at once.
            string sql = "Update MA" + Program.VestigingString + "Projects set FactuurTekst = '" + tbFactuurTekst.Text.Replace("\\", "\\\\").Replace("'", "`") + "' where Proj_Code = '" + SqlTekst(tbProjectCode.Text) + "' and Adm_Code = '" + SqlTekst(mcbAdministratie.SelectedValue.ToString()) + "'";
            tbFactuurTekst.Enabled = false;
            clAsync.FireAndForget(clMisaData.RunSQL(sql));
        }

        private void knVerversUurDetails_Click(object sender, EventArgs e)
        {
            // Reloads the hour details with the same arguments used after moving hours.
            vulDGVDetails(false, "", -1);
        }

    }
}
