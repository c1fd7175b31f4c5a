namespace BelvoBex.Factureren
{
    partial class FrmBelvoBexConceptFacturenSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexConceptFacturenSelect));
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbProjectSelect = new ScriptaUtil.ScriptaTextBox();
            this.rptHandmatig = new FastReport.Report();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbProductGroep = new ScriptaUtil.ScriptaTextBox();
            this.lblProductgroep = new ScriptaUtil.ScriptaLabel();
            this.knResetProductgroep = new ScriptaUtil.ScriptaButton();
            this.cbAutomatisch = new ScriptaUtil.ScriptaCheckBox();
            this.tbAantal = new ScriptaUtil.ScriptaTextBox();
            this.knOpties = new ScriptaUtil.ScriptaButton();
            this.tbPeriode = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.pnlToonConcepten = new ScriptaUtil.ScriptaPanel();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptHandmatig)).BeginInit();
            this.pnlToonConcepten.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.tbAantalBasis.Margin = new System.Windows.Forms.Padding(3);
            this.tbAantalBasis.Text = "0";
            this.ttScripta.SetToolTip(this.tbAantalBasis, "Aantal regels in de lijst");
            // 
            // tbFormulierNaam
            // 
            this.tbFormulierNaam.Margin = new System.Windows.Forms.Padding(4);
            // 
            // knScriptaVervers
            // 
            this.ttScripta.SetToolTip(this.knScriptaVervers, "Haal opnieuw gegevens uit database op");
            // 
            // knScriptaNieuw
            // 
            this.ttScripta.SetToolTip(this.knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            // 
            // rbAlles
            // 
            this.ttScripta.SetToolTip(this.rbAlles, "Laat ook de niet actieve items zien");
            // 
            // rbActief
            // 
            this.ttScripta.SetToolTip(this.rbActief, "Alleen actieve items");
            // 
            // knScriptaToon
            // 
            this.ttScripta.SetToolTip(this.knScriptaToon, "Toon verborgen kolommen");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(629, 2);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(99, 13);
            this.scriptaLabel1.TabIndex = 4;
            this.scriptaLabel1.Text = "Selecteer projecten";
            // 
            // tbProjectSelect
            // 
            this.tbProjectSelect.ContextHelpID = "tbProjectSelect";
            this.tbProjectSelect.Location = new System.Drawing.Point(626, 21);
            this.tbProjectSelect.Name = "tbProjectSelect";
            this.tbProjectSelect.ScriptaAnalyeseerVeld = true;
            this.tbProjectSelect.ScriptaAutoTextVeld = true;
            this.tbProjectSelect.ScriptaDatumTijdVeld = false;
            this.tbProjectSelect.ScriptaDatumVeld = false;
            this.tbProjectSelect.ScriptaDbType = null;
            this.tbProjectSelect.ScriptaDoubleVeld = false;
            this.tbProjectSelect.ScriptaHelpNummer = 0;
            this.tbProjectSelect.ScriptaTextDUT = null;
            this.tbProjectSelect.ScriptaTextENG = null;
            this.tbProjectSelect.ScriptaTextGER = null;
            this.tbProjectSelect.ScriptaTijdVeld = false;
            this.tbProjectSelect.ScriptaToolTipENG = null;
            this.tbProjectSelect.ScriptaVeld = false;
            this.tbProjectSelect.Size = new System.Drawing.Size(100, 20);
            this.tbProjectSelect.TabIndex = 5;
            this.tbProjectSelect.TextOld = null;
            this.ttScripta.SetToolTip(this.tbProjectSelect, "Geef enkele letters en druk op tab");
            this.tbProjectSelect.Leave += new System.EventHandler(this.tbProjectSelect_Leave);
            // 
            // rptHandmatig
            // 
            this.rptHandmatig.ReportResourceString = resources.GetString("rptHandmatig.ReportResourceString");
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scriptaLabel2.Location = new System.Drawing.Point(940, 11);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(238, 31);
            this.scriptaLabel2.TabIndex = 7;
            this.scriptaLabel2.Text = "Concept facturen";
            // 
            // tbProductGroep
            // 
            this.tbProductGroep.ContextHelpID = "tbProductGroep";
            this.tbProductGroep.Location = new System.Drawing.Point(741, 21);
            this.tbProductGroep.Name = "tbProductGroep";
            this.tbProductGroep.ScriptaAnalyeseerVeld = true;
            this.tbProductGroep.ScriptaAutoTextVeld = true;
            this.tbProductGroep.ScriptaDatumTijdVeld = false;
            this.tbProductGroep.ScriptaDatumVeld = false;
            this.tbProductGroep.ScriptaDbType = null;
            this.tbProductGroep.ScriptaDoubleVeld = false;
            this.tbProductGroep.ScriptaHelpNummer = 0;
            this.tbProductGroep.ScriptaTextDUT = null;
            this.tbProductGroep.ScriptaTextENG = null;
            this.tbProductGroep.ScriptaTextGER = null;
            this.tbProductGroep.ScriptaTijdVeld = false;
            this.tbProductGroep.ScriptaToolTipENG = null;
            this.tbProductGroep.ScriptaVeld = false;
            this.tbProductGroep.Size = new System.Drawing.Size(100, 20);
            this.tbProductGroep.TabIndex = 9;
            this.tbProductGroep.TextOld = null;
            this.ttScripta.SetToolTip(this.tbProductGroep, "Laat alleen projecten uit deze productgroep zien");
            // 
            // lblProductgroep
            // 
            this.lblProductgroep.AutoSize = true;
            this.lblProductgroep.ContextHelpID = "scriptaLabel3";
            this.lblProductgroep.Location = new System.Drawing.Point(744, 2);
            this.lblProductgroep.Name = "lblProductgroep";
            this.lblProductgroep.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblProductgroep.ScriptaTextDUT = null;
            this.lblProductgroep.ScriptaTextENG = null;
            this.lblProductgroep.ScriptaTextGER = null;
            this.lblProductgroep.ScriptaToolTipENG = null;
            this.lblProductgroep.ScriptaVeld = false;
            this.lblProductgroep.Size = new System.Drawing.Size(71, 13);
            this.lblProductgroep.TabIndex = 8;
            this.lblProductgroep.Text = "Productgroep";
            // 
            // knResetProductgroep
            // 
            this.knResetProductgroep.ContextHelpID = "FrmBelvoBexBasisSelect.knResetProductgroep";
            this.knResetProductgroep.Location = new System.Drawing.Point(847, 19);
            this.knResetProductgroep.Name = "knResetProductgroep";
            this.knResetProductgroep.pubBijbehorendeTextBox = null;
            this.knResetProductgroep.ScriptaTextDUT = null;
            this.knResetProductgroep.ScriptaTextENG = null;
            this.knResetProductgroep.ScriptaTextGER = null;
            this.knResetProductgroep.ScriptaToolTipENG = null;
            this.knResetProductgroep.ScriptaVeld = false;
            this.knResetProductgroep.Size = new System.Drawing.Size(29, 23);
            this.knResetProductgroep.TabIndex = 10;
            this.knResetProductgroep.Text = "R";
            this.ttScripta.SetToolTip(this.knResetProductgroep, "Laat weer alle productgroepen zien");
            this.knResetProductgroep.UseVisualStyleBackColor = true;
            this.knResetProductgroep.Click += new System.EventHandler(this.knResetProductgroep_Click);
            // 
            // cbAutomatisch
            // 
            this.cbAutomatisch.Adjustable = false;
            this.cbAutomatisch.AutoSize = true;
            this.cbAutomatisch.Checked = true;
            this.cbAutomatisch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutomatisch.ContextHelpID = "cbAutomatisch";
            this.cbAutomatisch.Location = new System.Drawing.Point(626, 39);
            this.cbAutomatisch.Name = "cbAutomatisch";
            this.cbAutomatisch.ScriptaBevoegdheidNummer = 0;
            this.cbAutomatisch.ScriptaIDInt = 0;
            this.cbAutomatisch.ScriptaTextDUT = null;
            this.cbAutomatisch.ScriptaTextENG = null;
            this.cbAutomatisch.ScriptaTextGER = null;
            this.cbAutomatisch.ScriptaToolTipENG = null;
            this.cbAutomatisch.ScriptaVeld = false;
            this.cbAutomatisch.Size = new System.Drawing.Size(92, 17);
            this.cbAutomatisch.TabIndex = 11;
            this.cbAutomatisch.Text = "Doorschuiven";
            this.ttScripta.SetToolTip(this.cbAutomatisch, "Automatisch doorschuiven uren vorige periode");
            this.cbAutomatisch.UseVisualStyleBackColor = true;
            this.cbAutomatisch.CheckedChanged += new System.EventHandler(this.cbAutomatisch_CheckedChanged);
            // 
            // tbAantal
            // 
            this.tbAantal.ContextHelpID = "tbAantal";
            this.tbAantal.Location = new System.Drawing.Point(269, 25);
            this.tbAantal.Name = "tbAantal";
            this.tbAantal.ScriptaAnalyeseerVeld = true;
            this.tbAantal.ScriptaAutoTextVeld = true;
            this.tbAantal.ScriptaDatumTijdVeld = false;
            this.tbAantal.ScriptaDatumVeld = false;
            this.tbAantal.ScriptaDbType = null;
            this.tbAantal.ScriptaDoubleVeld = false;
            this.tbAantal.ScriptaHelpNummer = 0;
            this.tbAantal.ScriptaTextDUT = null;
            this.tbAantal.ScriptaTextENG = null;
            this.tbAantal.ScriptaTextGER = null;
            this.tbAantal.ScriptaTijdVeld = false;
            this.tbAantal.ScriptaToolTipENG = null;
            this.tbAantal.ScriptaVeld = false;
            this.tbAantal.Size = new System.Drawing.Size(60, 20);
            this.tbAantal.TabIndex = 12;
            this.tbAantal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAantal.TextOld = null;
            this.ttScripta.SetToolTip(this.tbAantal, "Aantal regels in de datagridview");
            // 
            // knOpties
            // 
            this.knOpties.ContextHelpID = "FrmBelvoBexBasisSelect.knOpties";
            this.knOpties.Location = new System.Drawing.Point(882, 20);
            this.knOpties.Name = "knOpties";
            this.knOpties.pubBijbehorendeTextBox = null;
            this.knOpties.ScriptaTextDUT = null;
            this.knOpties.ScriptaTextENG = null;
            this.knOpties.ScriptaTextGER = null;
            this.knOpties.ScriptaToolTipENG = null;
            this.knOpties.ScriptaVeld = false;
            this.knOpties.Size = new System.Drawing.Size(52, 23);
            this.knOpties.TabIndex = 13;
            this.knOpties.Text = "Opties";
            this.knOpties.UseVisualStyleBackColor = true;
            this.knOpties.Click += new System.EventHandler(this.knOpties_Click);
            // 
            // tbPeriode
            // 
            this.tbPeriode.ContextHelpID = "tbPeriode";
            this.tbPeriode.Location = new System.Drawing.Point(335, 25);
            this.tbPeriode.Name = "tbPeriode";
            this.tbPeriode.ScriptaAnalyeseerVeld = true;
            this.tbPeriode.ScriptaAutoTextVeld = true;
            this.tbPeriode.ScriptaDatumTijdVeld = false;
            this.tbPeriode.ScriptaDatumVeld = false;
            this.tbPeriode.ScriptaDbType = null;
            this.tbPeriode.ScriptaDoubleVeld = false;
            this.tbPeriode.ScriptaHelpNummer = 0;
            this.tbPeriode.ScriptaTextDUT = null;
            this.tbPeriode.ScriptaTextENG = null;
            this.tbPeriode.ScriptaTextGER = null;
            this.tbPeriode.ScriptaTijdVeld = false;
            this.tbPeriode.ScriptaToolTipENG = null;
            this.tbPeriode.ScriptaVeld = false;
            this.tbPeriode.Size = new System.Drawing.Size(40, 20);
            this.tbPeriode.TabIndex = 14;
            this.tbPeriode.Text = "6";
            this.tbPeriode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPeriode.TextOld = null;
            this.ttScripta.SetToolTip(this.tbPeriode, "Max periode te factureren");
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(336, 3);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(43, 13);
            this.scriptaLabel4.TabIndex = 15;
            this.scriptaLabel4.Text = "Periode";
            this.ttScripta.SetToolTip(this.scriptaLabel4, "Max periode te factureren");
            // 
            // pnlToonConcepten
            // 
            this.pnlToonConcepten.BackColor = System.Drawing.Color.White;
            this.pnlToonConcepten.ContextHelpID = "pnlToonConcepten";
            this.pnlToonConcepten.Controls.Add(this.scriptaLabel5);
            this.pnlToonConcepten.Location = new System.Drawing.Point(1293, 15);
            this.pnlToonConcepten.Name = "pnlToonConcepten";
            this.pnlToonConcepten.PanelArts = ScriptaUtil.ScriptaPanel.Panelsort.Laag;
            this.pnlToonConcepten.PanelBeschikbaarLocatie = ScriptaUtil.ScriptaPanel.BeschikbaarLocatie.Bedieningsregel;
            this.pnlToonConcepten.PanelDate = new System.DateTime(((long)(0)));
            this.pnlToonConcepten.PanelString = null;
            this.pnlToonConcepten.PanelType = null;
            this.pnlToonConcepten.ScriptaEventClick = "";
            this.pnlToonConcepten.ScriptaEventDoubleClick = "";
            this.pnlToonConcepten.ScriptaEventMouseDown = "";
            this.pnlToonConcepten.ScriptaEventMouseHover = "";
            this.pnlToonConcepten.ScriptaTextDUT = null;
            this.pnlToonConcepten.ScriptaTextENG = null;
            this.pnlToonConcepten.ScriptaTextGER = null;
            this.pnlToonConcepten.ScriptaToolTipENG = null;
            this.pnlToonConcepten.ScriptaVeld = false;
            this.pnlToonConcepten.Size = new System.Drawing.Size(200, 100);
            this.pnlToonConcepten.TabIndex = 17;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point(26, 9);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(108, 13);
            this.scriptaLabel5.TabIndex = 0;
            this.scriptaLabel5.Text = "Kies  productgroepen";
            this.scriptaLabel5.Click += new System.EventHandler(this.PnlToonConcepten_Click);
            // 
            // FrmBelvoBexConceptFacturenSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1536, 489);
            this.Controls.Add(this.pnlToonConcepten);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbPeriode);
            this.Controls.Add(this.knOpties);
            this.Controls.Add(this.tbAantal);
            this.Controls.Add(this.cbAutomatisch);
            this.Controls.Add(this.knResetProductgroep);
            this.Controls.Add(this.tbProductGroep);
            this.Controls.Add(this.lblProductgroep);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbProjectSelect);
            this.Controls.Add(this.scriptaLabel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBelvoBexConceptFacturenSelect";
            this.Text = "FrmBelvoBexConceptFacturenSelect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBelvoBexConceptFacturenSelect_FormClosing);
            this.Load += new System.EventHandler(this.FrmBelvoBexConceptFacturenSelect_Load);
            this.Shown += new System.EventHandler(this.FrmBelvoBexConceptFacturenSelect_Shown);
            this.VisibleChanged += new System.EventHandler(this.FrmBelvoBexConceptFacturenSelect_VisibleChanged);
            this.Controls.SetChildIndex(this.lblScriptaAantal, 0);
            this.Controls.SetChildIndex(this.tbScriptaAantal, 0);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbProjectSelect, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.lblProductgroep, 0);
            this.Controls.SetChildIndex(this.tbProductGroep, 0);
            this.Controls.SetChildIndex(this.knResetProductgroep, 0);
            this.Controls.SetChildIndex(this.cbAutomatisch, 0);
            this.Controls.SetChildIndex(this.tbAantal, 0);
            this.Controls.SetChildIndex(this.knOpties, 0);
            this.Controls.SetChildIndex(this.tbPeriode, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.pnlToonConcepten, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptHandmatig)).EndInit();
            this.pnlToonConcepten.ResumeLayout(false);
            this.pnlToonConcepten.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbProjectSelect;
        private FastReport.Report rptHandmatig;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbProductGroep;
        private ScriptaUtil.ScriptaLabel lblProductgroep;
        private ScriptaUtil.ScriptaButton knResetProductgroep;
        private ScriptaUtil.ScriptaCheckBox cbAutomatisch;
        private ScriptaUtil.ScriptaTextBox tbAantal;
        private ScriptaUtil.ScriptaButton knOpties;
        private ScriptaUtil.ScriptaTextBox tbPeriode;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaPanel pnlToonConcepten;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
    }
}
