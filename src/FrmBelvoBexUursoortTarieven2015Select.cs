/*
 * Shows hourly-rate rows in a grid as of a reference date typed in tbFormulierNaam, and lets the
 * user edit a row, derive a new rate from it, delete it or set its end date. VulDGVAsync builds
 * one SQL query over the tariff table joined to hour types, advice types and product groups, loads
 * it and rebuilds every grid column from scratch. dgvSelect_CellClick dispatches on the clicked
 * column's name and stores the row index in RegelNummer. The delete menu handler runs after the
 * click handler returns and reads that stored row. The calendar and year dialogs, like a delete,
 * end by reloading the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;
using System.Threading.Tasks;

namespace BelvoBex
{
    public class FrmBelvoBexUursoortTarieven2015Select : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Set once the user confirms the warning in Nieuw, so later presses on the same form
        /// instance skip the dialog.
        /// </summary>
        bool WaarschuwingGetoond;

        private System.ComponentModel.IContainer components = null;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaButton knPeilDatumKalender;
        private ScriptaUtil.ScriptaButton knJaarTarieven;

        public FrmBelvoBexUursoortTarieven2015Select()
        {
            InitializeComponent();
            this.Name = "FrmBelvoBexUursoortTarieven2015Select";

            // Replaces the general tooltip set in InitializeComponent with one that steers users
            // to the per-row Nieuw button.
            ttScripta.SetToolTip(knScriptaNieuw, "Maak een nieuw uurtarief zonder oude tarief af te sluiten, gebruik bij voorkeur knop Nieuw op regel");
        }

        private void FrmBelvoBexUursoortTarieven_Load(object sender, EventArgs e)
        {
            // Defaults the reference date to today, so the first load lists the rates valid today.
            tbFormulierNaam.Text = System.DateTime.Today.ToShortDateString();         
        }

        protected override async Task VulDGVAsync()
        {
            // Without a valid date the grid is left as it was, because the query below needs the
            // date as a literal.
            if (!Formulieren.TestDatum(tbFormulierNaam, false))
            {
                ScriptaMessageBoxNew.Show("Vul een geldige peildatum in, of kies een peildatum met de knop", "", MessageBoxButtons.OK,
                            MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // The parsed date is turned into a MySQL date literal and pasted straight into the
            // WHERE clause.
            string Datum = ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(tbFormulierNaam.Text));

            // Left outer joins keep tariff rows whose hour type, advice type or product group has
            // no match, with null codes in those columns.
            string sqlUurTarieven = "Select UursoortTarief.*, UurSoort.UursoortCode, AdviesSoorten.AdviesSoortCode, ProductGroep.ProductGroepCode from MA" + Program.VestigingString +
                                "UursoortTarieven as UursoortTarief left outer join MA" + Program.VestigingString +
                                "Uursoorten as UurSoort on UursoortTarief.UursoortNummer = UurSoort.UursoortNummer" +
                                " left outer join MA" + Program.VestigingString + "AdviesSoorten as AdviesSoorten on UursoortTarief.AdviesSoortNummer = AdviesSoorten.AdviesSoortNummer " +
                                " left outer join MA" + Program.VestigingString + "ProductGroep as ProductGroep on UursoortTarief.ProductGroepNummer = ProductGroep.ProductGroepNummer ";

            // When rbActief is not checked there is no WHERE clause, so every tariff row is listed
            // regardless of date.
            if (rbActief.Checked)
            {
                sqlUurTarieven = sqlUurTarieven + " where UursoortTariefStartDatum <= " + Datum;
                // A null end date is replaced by a far-future date, so open-ended rates count as
                // valid. A rate that started before the reference date with no end passes, while
                // one that ended the day before is left out.
                sqlUurTarieven = sqlUurTarieven + " and if(isnull(UursoortTariefEindDatum), '2099-12-31', UursoortTariefEindDatum) >= " + Datum;
            }

            sqlUurTarieven += " order by UursoortTariefEmployee;";

            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlUurTarieven, "", false);

            // Columns are cleared before rebinding so the AddTekstKolom calls below don't pile up
            // duplicates on each reload.
            dgvSelect.Columns.Clear();
            // Stores the query text on the grid after the fetch, so it matches the rows now bound.
            this.dgvSelect.pubSQLDGV = sqlUurTarieven;

            dgvSelect.DataSource = dt;
      
            Formulieren.AddTekstKolom(dgvSelect, "UursoortTariefStartDatum", "Start", "UursoortTariefStartDatum", 10, -1,
                "Ingangsdatum van dit tarief", "R", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "UursoortTariefEindDatum", "Einde", "UursoortTariefEindDatum", 10, -1,
                "Einddatum van dit tarief, klik om in te vullen op laatste dag vorig jaar", "R", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "UursoortTariefEmployee", "Med", "UursoortTariefEmployee", 10, 0,
               "Medewerker voor wie dit tarief van toepassing is", "R", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortCode", "Adviessoort", "AdviesSoortCode", 10, 0,
                "", "R", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "UursoortCode", "Uursoort", "UursoortCode", 10, 0,
                "", "R", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "UursoortProject", "Project", "UursoortProject", 10, 0,
                "", "R", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "UursoortTarief", "Tarief", "UursoortTarief", 10, 2,
                "Tarief in euro's", "R", false, true, false, false, "");

            // The Actief checkbox column is only added in the unfiltered view.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "cbUursoortTariefActief", "Actief", "UursoortTariefActief", 5,
                        "Alleen actieve tarieven worden gebruikt", false);
            }

            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Deleten van uursoorttariefregel");
            Formulieren.AddButtonKolom(dgvSelect, "knNieuw", "Nieuw", 10, "Maak een nieuw uurtarief op basis van dit uurtarief, sluit oude uurtarief op ingangsdatum nieuw");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk dit uurtarief");

            Formulieren.AddTekstKolom(dgvSelect, "UursoortTariefNummer", "No", "UursoortTariefNummer", Program.ScriptaBreedte, 0,
                "", "L", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "ProductGroepCode", "Productgroep", "ProductGroepCode", Program.ScriptaBreedte, 0,
               "", "R", false, true, false, false, "");

            // Runs after all columns exist, since it is the last step of every reload.
            await VulKleurtjes();
        }

        /// <summary>
        /// Row of the last clicked cell, or -1 before any click. optieDeleteTariefRecord reads it
        /// later, after the menu item is chosen.
        /// </summary>
        private int RegelNummer = -1;

        protected async override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a row or column index of -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;

            string FieldName = dgvSelect.Columns[e.ColumnIndex].Name;
            // Stored before the branches so the context menu opened below can act on this row.
            RegelNummer = e.RowIndex;

            if (FieldName == "knBewerk")
            {
                FrmBelvoBexUursoortTarieven2015Maint f = new FrmBelvoBexUursoortTarieven2015Maint();

                f.pubUursoortTariefNummer = Convert.ToInt32(this.dgvSelect.Rows[e.RowIndex].Cells["UursoortTariefNummer"].Value);
                // Sets the base-class flags pubVerversDGVonActivated and pubVulDGVonActivated
                // around opening the maintenance form on the Tarieven tab.
                pubVerversDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(f, "Tarieven");
                pubVulDGVonActivated = true;
            }

            if (FieldName == "knNieuw")
            {
                // Resets the shared table on clMisaUurtarief before the maintenance form is built.
                // pubUursoortTariefNummerVorig passes the row's number as the rate to base the new
                // one on.
                clMisaUurtarief.pubdtUurTarieven = new DataTable();
                FrmBelvoBexUursoortTarieven2015Maint f = new FrmBelvoBexUursoortTarieven2015Maint();

                f.pubUursoortTariefNummerVorig = Convert.ToInt32(this.dgvSelect.Rows[e.RowIndex].Cells["UursoortTariefNummer"].Value);
                pubVerversDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(f, "Tarieven");
                pubVulDGVonActivated = true;
            }

            if (FieldName == "knOpties")
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                ToolStripMenuItem menuItem = new ToolStripMenuItem("Delete", null, optieDeleteTariefRecord);
                menuItem.ToolTipText = "Verwijder deze tariefregel";
                menu.Items.Add(menuItem);
                // Opens the menu 20 pixels up and left of the cursor, so the Delete item sits
                // under the pointer.
                menu.Show(Cursor.Position.X - 20, Cursor.Position.Y - 20);
            }

            if (FieldName == "UursoortTariefEindDatum")
            {
                // The proposed end date is 31 December of the previous year, for example 31-12 of
                // Y-1 when today falls in year Y.
                DateTime DatumVorigJaar = new DateTime(DateTime.Today.Year - 1, 12, 31);

                string NieuwNaam = InputBox.Show("Einddatum dit tarief", "Einddatum", DatumVorigJaar.ToShortDateString(), false, false).Text;

                try
                {
                    // An entry that can't be parsed throws, shows the message and leaves both the
                    // database and the grid unchanged.
                    DatumVorigJaar = Convert.ToDateTime(NieuwNaam);
                }
                catch
                {
                    ScriptaMessageBoxNew.Show("Ingevoerde datum niet kunnen herleiden, bewerking afgebroken", "", MessageBoxButtons.OK,
                            MessageBoxIcon.None, true, "", "n/a");
                    return;
                }
                // bewerken Tarief
                await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UursoortTarieven set UursoortTariefEindDatum = " + ScriptaMySql.MaakMySqlDatum(DatumVorigJaar) +
                    " where UursoortTariefNummer = " + this.dgvSelect.Rows[RegelNummer].Cells["UursoortTariefNummer"].Value.ToString());

                // Nu in het DGV bewerken
                this.dgvSelect.Rows[RegelNummer].Cells["UursoortTariefEindDatum"].Value = DatumVorigJaar.ToShortDateString();
            }
        }

        private async void optieDeleteTariefRecord(object sender, System.EventArgs e)
        {
            string Reden = InputBox.Show("Wat is de reden dat deze tariefregel verwijderd wordt? ", "", "", false, false).Text;
            // An empty or whitespace-only answer, including cancelling the input box, aborts the
            // delete.
            if (string.IsNullOrWhiteSpace(Reden))
                return;

            // Deletes by the UursoortTariefNummer of the row stored in RegelNummer, then reloads
            // the whole grid rather than removing the row locally.
            await clMisaData.RunSQL("Delete from MA" + Program.VestigingString + "UursoortTarieven where UursoortTariefNummer = " + this.dgvSelect.Rows[RegelNummer].Cells["UursoortTariefNummer"].Value);
            await VulDGVAsync();
        }

        protected async override void Nieuw()
        {
            // Any answer other than Yes returns before the flag is set, so the warning appears
            // again on the next press.
            if (!WaarschuwingGetoond)
            {
                if (ScriptaMessageBoxNew.Show("Gebruik deze knop niet! \n\nMaak een nieuw uurtarief met de knop 'Nieuw' op de regel van een bestaand uurtarief zodat het oude tarief wordt afgesloten. \n\nMet deze knop wordt een nieuw uurtarief aangemaakt zonder het oude uurtarief af te sluiten, waardoor er meerdere actieve uurtarieven voor dezelfde medewerker op hetzelfde moment kunnen ontstaan. \n\nGebruik deze knop alleen als er echt een heel nieuw tarief (bijvoorbeeld voor een project) gemaakt moet worden!.", "Alleen nieuw", MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Hand, true, "", "FrmBelvoBexUurSoortTarieven2015Select") != System.Windows.Forms.DialogResult.Yes)
                    return;
                WaarschuwingGetoond = true;
            }        
            clMisaUurtarief.pubdtUurTarieven = new DataTable();
            await Task.Delay(1);
            FrmBelvoBexUursoortTarieven2015Maint f = new FrmBelvoBexUursoortTarieven2015Maint();
            // The reference date is passed as the start date only when it parses, otherwise
            // pubIngangsDatum is not set.
            if (Formulieren.TestDatum(this.tbFormulierNaam, false))
            {
                f.pubIngangsDatum = Convert.ToDateTime(this.tbFormulierNaam.Text);
            }
            pubVerversDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(f, "Tarieven");
        }

        private async void knPeilDatumKalender_Click(object sender, EventArgs e)
        {
            clKalender f = new clKalender();

            DateTime Peildatum;
            // Seeds the calendar with the current reference date, or with today when the textbox
            // can't be parsed.
            f.pubDatumInitieel = DateTime.TryParse(this.tbFormulierNaam.Text, out Peildatum) ? Peildatum : DateTime.Today;
            f.pubTextboxReferentie = this.tbFormulierNaam;

            f.ShowDialog();
            // Reloads after the modal calendar closes. If the textbox then holds an invalid date,
            // VulDGVAsync only shows its message.
            await this.VulDGVAsync();
        }

        private async void knJaarTarieven_Click(object sender, EventArgs e)
        {

            FrmBelvoBexUursoortTarievenProjectJaar f = new FrmBelvoBexUursoortTarievenProjectJaar();
            // Modal, so the reload below runs only after the year form is closed.
            f.ShowDialog();
            await this.VulDGVAsync();
        }

        private void FrmBelvoBexUursoortTarieven2015Select_Shown(object sender, EventArgs e)
        {
            // Sizes the grid to the parent minus 75 pixels, which assumes the form is hosted
            // inside a parent control when shown.
            dgvSelect.Height = this.Parent.Height - 75;
        }

        /// <summary>
        /// Disposes only the designer container here, then lets the base form dispose the inherited
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the reference-date label, the calendar button and the year button to the inherited
        /// select layout. Each SetChildIndex(…, 0) moves a control to the front, so the later calls
        /// end up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.knPeilDatumKalender = new ScriptaUtil.ScriptaButton();
            this.knJaarTarieven = new ScriptaUtil.ScriptaButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.tbAantalBasis.Text = "0";
            this.ttScripta.SetToolTip(this.tbAantalBasis, "Aantal regels in de lijst");
            // 
            // knScriptaVervers
            // 
            this.ttScripta.SetToolTip(this.knScriptaVervers, "Haal opnieuw gegevens uit database op");
            // 
            // knScriptaNieuw
            // 
            this.ttScripta.SetToolTip(this.knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            // 
            // knScriptaToon
            // 
            this.ttScripta.SetToolTip(this.knScriptaToon, "Toon verborgen kolommen");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(397, 4);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(53, 13);
            this.scriptaLabel1.TabIndex = 4;
            this.scriptaLabel1.Text = "Peildatum";
            // 
            // knPeilDatumKalender
            // 
            this.knPeilDatumKalender.ContextHelpID = "FrmBelvoBexBasisSelect.knPeilDatumKalender";
            this.knPeilDatumKalender.Location = new System.Drawing.Point(606, 18);
            this.knPeilDatumKalender.Name = "knPeilDatumKalender";
            this.knPeilDatumKalender.pubBijbehorendeTextBox = null;
            this.knPeilDatumKalender.ScriptaTextDUT = null;
            this.knPeilDatumKalender.ScriptaTextENG = null;
            this.knPeilDatumKalender.ScriptaTextGER = null;
            this.knPeilDatumKalender.ScriptaToolTipENG = null;
            this.knPeilDatumKalender.ScriptaVeld = false;
            this.knPeilDatumKalender.Size = new System.Drawing.Size(27, 23);
            this.knPeilDatumKalender.TabIndex = 5;
            this.knPeilDatumKalender.Text = "...";
            this.ttScripta.SetToolTip(this.knPeilDatumKalender, "Stel een peildatum met een kalender in");
            this.knPeilDatumKalender.UseVisualStyleBackColor = true;
            this.knPeilDatumKalender.Click += new System.EventHandler(this.knPeilDatumKalender_Click);
            // 
            // knJaarTarieven
            // 
            this.knJaarTarieven.ContextHelpID = "FrmBelvoBexBasisSelect.scriptaButton1";
            this.knJaarTarieven.Location = new System.Drawing.Point(271, 14);
            this.knJaarTarieven.Name = "knJaarTarieven";
            this.knJaarTarieven.pubBijbehorendeTextBox = null;
            this.knJaarTarieven.ScriptaTextDUT = null;
            this.knJaarTarieven.ScriptaTextENG = null;
            this.knJaarTarieven.ScriptaTextGER = null;
            this.knJaarTarieven.ScriptaToolTipENG = null;
            this.knJaarTarieven.ScriptaVeld = false;
            this.knJaarTarieven.Size = new System.Drawing.Size(75, 23);
            this.knJaarTarieven.TabIndex = 10;
            this.knJaarTarieven.Text = "Jaar";
            this.ttScripta.SetToolTip(this.knJaarTarieven, "Open formulier om projectspecifieke tarieven voor een nieuw jaar te maken");
            this.knJaarTarieven.UseVisualStyleBackColor = true;
            this.knJaarTarieven.Click += new System.EventHandler(this.knJaarTarieven_Click);
            // 
            // FrmBelvoBexUursoortTarieven2015Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 489);
            this.Controls.Add(this.knJaarTarieven);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.knPeilDatumKalender);
            this.Name = "FrmBelvoBexUursoortTarieven2015Select";
            this.Text = "Tarieven Select";
            this.Load += new System.EventHandler(this.FrmBelvoBexUursoortTarieven_Load);
            this.Shown += new System.EventHandler(this.FrmBelvoBexUursoortTarieven2015Select_Shown);
            this.Controls.SetChildIndex(this.lblScriptaAantal, 0);
            this.Controls.SetChildIndex(this.tbScriptaAantal, 0);
            this.Controls.SetChildIndex(this.knPeilDatumKalender, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.knJaarTarieven, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
