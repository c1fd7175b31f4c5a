namespace BelvoBex.Factureren {
    partial class FrmBelvoBexConceptFacturenMaint {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexConceptFacturenMaint));
            this.dgvUren = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbProjectCode = new ScriptaUtil.ScriptaTextBox();
            this.tbProj_Desc = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbAdministratie = new ScriptaUtil.ScriptaTextBox();
            this.knFactuurOpties = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tcFactuur = new System.Windows.Forms.TabControl();
            this.tpFactuur = new System.Windows.Forms.TabPage();
            this.knOptiesFactuur = new ScriptaUtil.ScriptaButton();
            this.knUrenDetail = new ScriptaUtil.ScriptaButton();
            this.knNieuw = new ScriptaUtil.ScriptaButton();
            this.knGecontroleerd = new ScriptaUtil.ScriptaButton();
            this.knTermijn = new ScriptaUtil.ScriptaButton();
            this.dgvConceptFactuur = new ScriptaUtil.ScriptaDataGridView();
            this.knZetKlaar = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tpConcept = new System.Windows.Forms.TabPage();
            this.dgvFacturen = new ScriptaUtil.ScriptaDataGridView();
            this.tpInkoop = new System.Windows.Forms.TabPage();
            this.knAlleInkoopFacturen = new ScriptaUtil.ScriptaButton();
            this.dgvInkoopFacturen = new ScriptaUtil.ScriptaDataGridView();
            this.tpAVFactuur = new System.Windows.Forms.TabPage();
            this.dgvAVFactuur = new ScriptaUtil.ScriptaDataGridView();
            this.tcUren = new System.Windows.Forms.TabControl();
            this.tpDetail = new System.Windows.Forms.TabPage();
            this.dgvDetails = new ScriptaUtil.ScriptaDataGridView();
            this.tpUursoort = new System.Windows.Forms.TabPage();
            this.dgvMaand = new ScriptaUtil.ScriptaDataGridView();
            this.tpMaand = new System.Windows.Forms.TabPage();
            this.dgvProject = new ScriptaUtil.ScriptaDataGridView();
            this.tpTotaal = new System.Windows.Forms.TabPage();
            this.dgvTotaal = new ScriptaUtil.ScriptaDataGridView();
            this.tbMedewerker = new System.Windows.Forms.TabPage();
            this.dgvMedewerker = new ScriptaUtil.ScriptaDataGridView();
            this.tcTeksten = new System.Windows.Forms.TabControl();
            this.tpAfsluiting = new System.Windows.Forms.TabPage();
            this.knSaveAfsluiting = new ScriptaUtil.ScriptaButton();
            this.knEditAfsluiting = new ScriptaUtil.ScriptaButton();
            this.tbFactuurTekst = new ScriptaUtil.ScriptaTextBox();
            this.tpInleiding = new System.Windows.Forms.TabPage();
            this.tbComment2 = new ScriptaUtil.ScriptaTextBox();
            this.tbProjectAantekening = new ScriptaUtil.ScriptaTextBox();
            this.tbProjectNummer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbLaatsteControleDatum = new ScriptaUtil.ScriptaTextBox();
            this.knControleDatumKalender = new ScriptaUtil.ScriptaButton();
            this.tcProjectAantekening = new ScriptaUtil.ScriptaTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbFactuurAantekeningActief = new ScriptaUtil.ScriptaCheckBox();
            this.knNieuwFactuurAantekening = new ScriptaUtil.ScriptaButton();
            this.dgvFactuurAantekeningen = new ScriptaUtil.ScriptaDataGridView();
            this.tbAantekening = new System.Windows.Forms.TabPage();
            this.tpHistorie = new System.Windows.Forms.TabPage();
            this.dgvProjectAantekeningHistorie = new ScriptaUtil.ScriptaDataGridView();
            this.knMeerdereRegels = new ScriptaUtil.ScriptaButton();
            this.knVerversUurDetails = new ScriptaUtil.ScriptaButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUren)).BeginInit();
            this.tcFactuur.SuspendLayout();
            this.tpFactuur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConceptFactuur)).BeginInit();
            this.tpConcept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacturen)).BeginInit();
            this.tpInkoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInkoopFacturen)).BeginInit();
            this.tpAVFactuur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAVFactuur)).BeginInit();
            this.tcUren.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.tpUursoort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaand)).BeginInit();
            this.tpMaand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProject)).BeginInit();
            this.tpTotaal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotaal)).BeginInit();
            this.tbMedewerker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMedewerker)).BeginInit();
            this.tcTeksten.SuspendLayout();
            this.tpAfsluiting.SuspendLayout();
            this.tpInleiding.SuspendLayout();
            this.tcProjectAantekening.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactuurAantekeningen)).BeginInit();
            this.tbAantekening.SuspendLayout();
            this.tpHistorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProjectAantekeningHistorie)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUren
            // 
            this.dgvUren.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvUren.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUren.ContextHelpID = "dgvUren";
            this.dgvUren.Location = new System.Drawing.Point(4, 54);
            this.dgvUren.Name = "dgvUren";
            this.dgvUren.RowHeadersWidth = 51;
            this.dgvUren.ScriptaVeld = false;
            this.dgvUren.Size = new System.Drawing.Size(706, 348);
            this.dgvUren.TabIndex = 2;
            this.dgvUren.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUren_CellClick);
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(442, 16);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(40, 13);
            this.scriptaLabel2.TabIndex = 5;
            this.scriptaLabel2.Text = "Project";
            // 
            // tbProjectCode
            // 
            this.tbProjectCode.ContextHelpID = "tbProjectCode";
            this.tbProjectCode.Enabled = false;
            this.tbProjectCode.Location = new System.Drawing.Point(504, 13);
            this.tbProjectCode.Name = "tbProjectCode";
            this.tbProjectCode.ScriptaAnalyeseerVeld = true;
            this.tbProjectCode.ScriptaAutoTextVeld = true;
            this.tbProjectCode.ScriptaDatumTijdVeld = false;
            this.tbProjectCode.ScriptaDatumVeld = false;
            this.tbProjectCode.ScriptaDbType = null;
            this.tbProjectCode.ScriptaDoubleVeld = false;
            this.tbProjectCode.ScriptaHelpNummer = 0;
            this.tbProjectCode.ScriptaTextDUT = null;
            this.tbProjectCode.ScriptaTextENG = null;
            this.tbProjectCode.ScriptaTextGER = null;
            this.tbProjectCode.ScriptaTijdVeld = false;
            this.tbProjectCode.ScriptaToolTipENG = null;
            this.tbProjectCode.ScriptaVeld = false;
            this.tbProjectCode.Size = new System.Drawing.Size(100, 20);
            this.tbProjectCode.TabIndex = 6;
            this.tbProjectCode.TextOld = null;
            // 
            // tbProj_Desc
            // 
            this.tbProj_Desc.ContextHelpID = "tbProj_Desc";
            this.tbProj_Desc.Location = new System.Drawing.Point(615, 12);
            this.tbProj_Desc.Name = "tbProj_Desc";
            this.tbProj_Desc.ScriptaAnalyeseerVeld = true;
            this.tbProj_Desc.ScriptaAutoTextVeld = true;
            this.tbProj_Desc.ScriptaDatumTijdVeld = false;
            this.tbProj_Desc.ScriptaDatumVeld = false;
            this.tbProj_Desc.ScriptaDbType = null;
            this.tbProj_Desc.ScriptaDoubleVeld = false;
            this.tbProj_Desc.ScriptaHelpNummer = 0;
            this.tbProj_Desc.ScriptaTextDUT = null;
            this.tbProj_Desc.ScriptaTextENG = null;
            this.tbProj_Desc.ScriptaTextGER = null;
            this.tbProj_Desc.ScriptaTijdVeld = false;
            this.tbProj_Desc.ScriptaToolTipENG = null;
            this.tbProj_Desc.ScriptaVeld = false;
            this.tbProj_Desc.Size = new System.Drawing.Size(311, 20);
            this.tbProj_Desc.TabIndex = 8;
            this.tbProj_Desc.TextOld = null;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(174, 17);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(66, 13);
            this.scriptaLabel3.TabIndex = 11;
            this.scriptaLabel3.Text = "Administratie";
            // 
            // tbAdministratie
            // 
            this.tbAdministratie.ContextHelpID = "tbAdministratie";
            this.tbAdministratie.Location = new System.Drawing.Point(246, 12);
            this.tbAdministratie.Name = "tbAdministratie";
            this.tbAdministratie.ScriptaAnalyeseerVeld = true;
            this.tbAdministratie.ScriptaAutoTextVeld = true;
            this.tbAdministratie.ScriptaDatumTijdVeld = false;
            this.tbAdministratie.ScriptaDatumVeld = false;
            this.tbAdministratie.ScriptaDbType = null;
            this.tbAdministratie.ScriptaDoubleVeld = false;
            this.tbAdministratie.ScriptaHelpNummer = 0;
            this.tbAdministratie.ScriptaTextDUT = null;
            this.tbAdministratie.ScriptaTextENG = null;
            this.tbAdministratie.ScriptaTextGER = null;
            this.tbAdministratie.ScriptaTijdVeld = false;
            this.tbAdministratie.ScriptaToolTipENG = null;
            this.tbAdministratie.ScriptaVeld = false;
            this.tbAdministratie.Size = new System.Drawing.Size(156, 20);
            this.tbAdministratie.TabIndex = 12;
            this.tbAdministratie.TextOld = null;
            // 
            // knFactuurOpties
            // 
            this.knFactuurOpties.ContextHelpID = "FrmBelvoBexBasisMaint.knSamenvatten";
            this.knFactuurOpties.Location = new System.Drawing.Point(946, 9);
            this.knFactuurOpties.Name = "knFactuurOpties";
            this.knFactuurOpties.pubBijbehorendeTextBox = null;
            this.knFactuurOpties.ScriptaTextDUT = null;
            this.knFactuurOpties.ScriptaTextENG = null;
            this.knFactuurOpties.ScriptaTextGER = null;
            this.knFactuurOpties.ScriptaToolTipENG = null;
            this.knFactuurOpties.ScriptaVeld = false;
            this.knFactuurOpties.Size = new System.Drawing.Size(81, 23);
            this.knFactuurOpties.TabIndex = 13;
            this.knFactuurOpties.Text = "Opties";
            this.ttScripta.SetToolTip(this.knFactuurOpties, "Details, Handmatig, Samenvatten etc");
            this.knFactuurOpties.UseVisualStyleBackColor = true;
            this.knFactuurOpties.Click += new System.EventHandler(this.knFactuurOpties_Click);
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scriptaLabel5.Location = new System.Drawing.Point(1056, 9);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(360, 31);
            this.scriptaLabel5.TabIndex = 16;
            this.scriptaLabel5.Text = "Onderhoud conceptfactuur";
            // 
            // tcFactuur
            // 
            this.tcFactuur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tcFactuur.Controls.Add(this.tpFactuur);
            this.tcFactuur.Controls.Add(this.tpConcept);
            this.tcFactuur.Controls.Add(this.tpInkoop);
            this.tcFactuur.Controls.Add(this.tpAVFactuur);
            this.tcFactuur.Location = new System.Drawing.Point(4, 408);
            this.tcFactuur.Name = "tcFactuur";
            this.tcFactuur.SelectedIndex = 0;
            this.tcFactuur.Size = new System.Drawing.Size(706, 212);
            this.tcFactuur.TabIndex = 19;
            // 
            // tpFactuur
            // 
            this.tpFactuur.Controls.Add(this.knOptiesFactuur);
            this.tpFactuur.Controls.Add(this.knUrenDetail);
            this.tpFactuur.Controls.Add(this.knNieuw);
            this.tpFactuur.Controls.Add(this.knGecontroleerd);
            this.tpFactuur.Controls.Add(this.knTermijn);
            this.tpFactuur.Controls.Add(this.dgvConceptFactuur);
            this.tpFactuur.Controls.Add(this.knZetKlaar);
            this.tpFactuur.Controls.Add(this.scriptaLabel1);
            this.tpFactuur.Location = new System.Drawing.Point(4, 22);
            this.tpFactuur.Name = "tpFactuur";
            this.tpFactuur.Padding = new System.Windows.Forms.Padding(3);
            this.tpFactuur.Size = new System.Drawing.Size(698, 186);
            this.tpFactuur.TabIndex = 0;
            this.tpFactuur.Text = "Concept";
            this.tpFactuur.UseVisualStyleBackColor = true;
            // 
            // knOptiesFactuur
            // 
            this.knOptiesFactuur.ContextHelpID = "tpFactuur.knOptiesFactuur";
            this.knOptiesFactuur.Location = new System.Drawing.Point(498, 6);
            this.knOptiesFactuur.Name = "knOptiesFactuur";
            this.knOptiesFactuur.pubBijbehorendeTextBox = null;
            this.knOptiesFactuur.ScriptaTextDUT = null;
            this.knOptiesFactuur.ScriptaTextENG = null;
            this.knOptiesFactuur.ScriptaTextGER = null;
            this.knOptiesFactuur.ScriptaToolTipENG = null;
            this.knOptiesFactuur.ScriptaVeld = false;
            this.knOptiesFactuur.Size = new System.Drawing.Size(75, 23);
            this.knOptiesFactuur.TabIndex = 22;
            this.knOptiesFactuur.Text = "Opties";
            this.ttScripta.SetToolTip(this.knOptiesFactuur, "Bijlgaen");
            this.knOptiesFactuur.UseVisualStyleBackColor = true;
            this.knOptiesFactuur.Click += new System.EventHandler(this.knOptiesFactuur_Click);
            // 
            // knUrenDetail
            // 
            this.knUrenDetail.ContextHelpID = "tpFactuur.knUrenDetail";
            this.knUrenDetail.Location = new System.Drawing.Point(403, 7);
            this.knUrenDetail.Name = "knUrenDetail";
            this.knUrenDetail.pubBijbehorendeTextBox = null;
            this.knUrenDetail.ScriptaTextDUT = null;
            this.knUrenDetail.ScriptaTextENG = null;
            this.knUrenDetail.ScriptaTextGER = null;
            this.knUrenDetail.ScriptaToolTipENG = null;
            this.knUrenDetail.ScriptaVeld = false;
            this.knUrenDetail.Size = new System.Drawing.Size(75, 23);
            this.knUrenDetail.TabIndex = 21;
            this.knUrenDetail.Text = "Detail";
            this.ttScripta.SetToolTip(this.knUrenDetail, " Gebruik de uurregels als conceptregels");
            this.knUrenDetail.UseVisualStyleBackColor = true;
            this.knUrenDetail.Click += new System.EventHandler(this.knUrenDetail_Click);
            // 
            // knNieuw
            // 
            this.knNieuw.ContextHelpID = "tpConcept.knNieuw";
            this.knNieuw.Location = new System.Drawing.Point(109, 7);
            this.knNieuw.Name = "knNieuw";
            this.knNieuw.pubBijbehorendeTextBox = null;
            this.knNieuw.ScriptaTextDUT = null;
            this.knNieuw.ScriptaTextENG = null;
            this.knNieuw.ScriptaTextGER = null;
            this.knNieuw.ScriptaToolTipENG = null;
            this.knNieuw.ScriptaVeld = false;
            this.knNieuw.Size = new System.Drawing.Size(75, 23);
            this.knNieuw.TabIndex = 20;
            this.knNieuw.Text = "Nieuw";
            this.ttScripta.SetToolTip(this.knNieuw, "Voeg handmatig een regel toe aan de conceptfactuur");
            this.knNieuw.UseVisualStyleBackColor = true;
            this.knNieuw.Click += new System.EventHandler(this.knNieuw_Click);
            // 
            // knGecontroleerd
            // 
            this.knGecontroleerd.ContextHelpID = "tpConcept.knGecontroleerd";
            this.knGecontroleerd.Location = new System.Drawing.Point(206, 7);
            this.knGecontroleerd.Name = "knGecontroleerd";
            this.knGecontroleerd.pubBijbehorendeTextBox = null;
            this.knGecontroleerd.ScriptaTextDUT = null;
            this.knGecontroleerd.ScriptaTextENG = null;
            this.knGecontroleerd.ScriptaTextGER = null;
            this.knGecontroleerd.ScriptaToolTipENG = null;
            this.knGecontroleerd.ScriptaVeld = false;
            this.knGecontroleerd.Size = new System.Drawing.Size(85, 23);
            this.knGecontroleerd.TabIndex = 19;
            this.knGecontroleerd.Text = "Gecontroleerd";
            this.ttScripta.SetToolTip(this.knGecontroleerd, "Markeer conceptfactuur als gecontroleerd");
            this.knGecontroleerd.UseVisualStyleBackColor = true;
            this.knGecontroleerd.Click += new System.EventHandler(this.knGecontroleerd_Click);
            // 
            // knTermijn
            // 
            this.knTermijn.ContextHelpID = "tpConcept.knTermijn";
            this.knTermijn.Location = new System.Drawing.Point(311, 7);
            this.knTermijn.Name = "knTermijn";
            this.knTermijn.pubBijbehorendeTextBox = null;
            this.knTermijn.ScriptaTextDUT = null;
            this.knTermijn.ScriptaTextENG = null;
            this.knTermijn.ScriptaTextGER = null;
            this.knTermijn.ScriptaToolTipENG = null;
            this.knTermijn.ScriptaVeld = false;
            this.knTermijn.Size = new System.Drawing.Size(75, 23);
            this.knTermijn.TabIndex = 18;
            this.knTermijn.Text = "Termijn";
            this.ttScripta.SetToolTip(this.knTermijn, "Factureer dit project met een vaste termijn");
            this.knTermijn.UseVisualStyleBackColor = true;
            this.knTermijn.Click += new System.EventHandler(this.knTermijn_Click);
            // 
            // dgvConceptFactuur
            // 
            this.dgvConceptFactuur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvConceptFactuur.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConceptFactuur.ContextHelpID = "dgvConceptFactuur";
            this.dgvConceptFactuur.Location = new System.Drawing.Point(6, 48);
            this.dgvConceptFactuur.Name = "dgvConceptFactuur";
            this.dgvConceptFactuur.RowHeadersWidth = 51;
            this.dgvConceptFactuur.ScriptaVeld = false;
            this.dgvConceptFactuur.Size = new System.Drawing.Size(658, 133);
            this.dgvConceptFactuur.TabIndex = 17;
            this.dgvConceptFactuur.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConceptFactuur_CellContentClick);
            this.dgvConceptFactuur.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConceptFactuur_CellLeave);
            // 
            // knZetKlaar
            // 
            this.knZetKlaar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.knZetKlaar.ContextHelpID = "FrmBelvoBexBasisMaint.knZetKlaat";
            this.knZetKlaar.Location = new System.Drawing.Point(601, 20);
            this.knZetKlaar.Name = "knZetKlaar";
            this.knZetKlaar.pubBijbehorendeTextBox = null;
            this.knZetKlaar.ScriptaTextDUT = null;
            this.knZetKlaar.ScriptaTextENG = null;
            this.knZetKlaar.ScriptaTextGER = null;
            this.knZetKlaar.ScriptaToolTipENG = null;
            this.knZetKlaar.ScriptaVeld = false;
            this.knZetKlaar.Size = new System.Drawing.Size(75, 23);
            this.knZetKlaar.TabIndex = 16;
            this.knZetKlaar.Text = "Zet klaar";
            this.ttScripta.SetToolTip(this.knZetKlaar, "Zet de factuur klaar om als concept naar AccountView te gaan (indien zalmkleurig" +
        " zijn er door te belasten inkoopfacturen)");
            this.knZetKlaar.UseVisualStyleBackColor = true;
            this.knZetKlaar.Click += new System.EventHandler(this.knZetKlaar_Click);
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(6, 24);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(83, 13);
            this.scriptaLabel1.TabIndex = 15;
            this.scriptaLabel1.Text = "Concept factuur";
            // 
            // tpConcept
            // 
            this.tpConcept.Controls.Add(this.dgvFacturen);
            this.tpConcept.Location = new System.Drawing.Point(4, 22);
            this.tpConcept.Name = "tpConcept";
            this.tpConcept.Padding = new System.Windows.Forms.Padding(3);
            this.tpConcept.Size = new System.Drawing.Size(698, 186);
            this.tpConcept.TabIndex = 1;
            this.tpConcept.Text = "Factuur";
            this.tpConcept.UseVisualStyleBackColor = true;
            // 
            // dgvFacturen
            // 
            this.dgvFacturen.AllowUserToAddRows = false;
            this.dgvFacturen.AllowUserToDeleteRows = false;
            this.dgvFacturen.AllowUserToOrderColumns = true;
            this.dgvFacturen.AllowUserToResizeColumns = false;
            this.dgvFacturen.AllowUserToResizeRows = false;
            this.dgvFacturen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFacturen.ContextHelpID = "dgvFacturen";
            this.dgvFacturen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFacturen.Location = new System.Drawing.Point(3, 3);
            this.dgvFacturen.Name = "dgvFacturen";
            this.dgvFacturen.RowHeadersWidth = 51;
            this.dgvFacturen.ScriptaVeld = false;
            this.dgvFacturen.Size = new System.Drawing.Size(692, 180);
            this.dgvFacturen.TabIndex = 15;
            this.dgvFacturen.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFacturen_CellClick);
            this.dgvFacturen.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvFacturen_Paint);
            // 
            // tpInkoop
            // 
            this.tpInkoop.Controls.Add(this.knAlleInkoopFacturen);
            this.tpInkoop.Controls.Add(this.dgvInkoopFacturen);
            this.tpInkoop.Location = new System.Drawing.Point(4, 22);
            this.tpInkoop.Name = "tpInkoop";
            this.tpInkoop.Padding = new System.Windows.Forms.Padding(3);
            this.tpInkoop.Size = new System.Drawing.Size(698, 186);
            this.tpInkoop.TabIndex = 2;
            this.tpInkoop.Text = "Inkoop";
            this.tpInkoop.UseVisualStyleBackColor = true;
            this.tpInkoop.Click += new System.EventHandler(this.tpInkoop_Click);
            // 
            // knAlleInkoopFacturen
            // 
            this.knAlleInkoopFacturen.ContextHelpID = "tpInkoop.knAlleInkoopFacturen";
            this.knAlleInkoopFacturen.Location = new System.Drawing.Point(609, 0);
            this.knAlleInkoopFacturen.Name = "knAlleInkoopFacturen";
            this.knAlleInkoopFacturen.pubBijbehorendeTextBox = null;
            this.knAlleInkoopFacturen.ScriptaTextDUT = null;
            this.knAlleInkoopFacturen.ScriptaTextENG = null;
            this.knAlleInkoopFacturen.ScriptaTextGER = null;
            this.knAlleInkoopFacturen.ScriptaToolTipENG = null;
            this.knAlleInkoopFacturen.ScriptaVeld = false;
            this.knAlleInkoopFacturen.Size = new System.Drawing.Size(75, 23);
            this.knAlleInkoopFacturen.TabIndex = 1;
            this.knAlleInkoopFacturen.Text = "Alles";
            this.ttScripta.SetToolTip(this.knAlleInkoopFacturen, "Schakel tussen alle facturen en alleen nog door te belasten facturen");
            this.knAlleInkoopFacturen.UseVisualStyleBackColor = true;
            this.knAlleInkoopFacturen.Click += new System.EventHandler(this.knAlleInkoopFacturen_Click);
            // 
            // dgvInkoopFacturen
            // 
            this.dgvInkoopFacturen.AllowUserToAddRows = false;
            this.dgvInkoopFacturen.AllowUserToDeleteRows = false;
            this.dgvInkoopFacturen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInkoopFacturen.ContextHelpID = "dgvInkoopFacturen";
            this.dgvInkoopFacturen.Location = new System.Drawing.Point(10, 26);
            this.dgvInkoopFacturen.Name = "dgvInkoopFacturen";
            this.dgvInkoopFacturen.RowHeadersWidth = 51;
            this.dgvInkoopFacturen.ScriptaVeld = false;
            this.dgvInkoopFacturen.Size = new System.Drawing.Size(674, 142);
            this.dgvInkoopFacturen.TabIndex = 0;
            this.dgvInkoopFacturen.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInkoopFacturen_CellClick);
            this.dgvInkoopFacturen.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvInkoopFacturen_Paint);
            // 
            // tpAVFactuur
            // 
            this.tpAVFactuur.Controls.Add(this.dgvAVFactuur);
            this.tpAVFactuur.Location = new System.Drawing.Point(4, 22);
            this.tpAVFactuur.Name = "tpAVFactuur";
            this.tpAVFactuur.Padding = new System.Windows.Forms.Padding(3);
            this.tpAVFactuur.Size = new System.Drawing.Size(698, 186);
            this.tpAVFactuur.TabIndex = 3;
            this.tpAVFactuur.Text = "AVFactuur";
            this.ttScripta.SetToolTip(this.tpAVFactuur, "Facturen uit AccountView");
            this.tpAVFactuur.UseVisualStyleBackColor = true;
            // 
            // dgvAVFactuur
            // 
            this.dgvAVFactuur.AllowUserToAddRows = false;
            this.dgvAVFactuur.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAVFactuur.ContextHelpID = "dgvAVFactuur";
            this.dgvAVFactuur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAVFactuur.Location = new System.Drawing.Point(3, 3);
            this.dgvAVFactuur.Name = "dgvAVFactuur";
            this.dgvAVFactuur.RowHeadersWidth = 51;
            this.dgvAVFactuur.ScriptaVeld = false;
            this.dgvAVFactuur.Size = new System.Drawing.Size(692, 180);
            this.dgvAVFactuur.TabIndex = 0;
            this.dgvAVFactuur.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAVFactuur_CellContentClick);
            // 
            // tcUren
            // 
            this.tcUren.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tcUren.Controls.Add(this.tpDetail);
            this.tcUren.Controls.Add(this.tpUursoort);
            this.tcUren.Controls.Add(this.tpMaand);
            this.tcUren.Controls.Add(this.tpTotaal);
            this.tcUren.Controls.Add(this.tbMedewerker);
            this.tcUren.Location = new System.Drawing.Point(718, 54);
            this.tcUren.Name = "tcUren";
            this.tcUren.SelectedIndex = 0;
            this.tcUren.Size = new System.Drawing.Size(526, 264);
            this.tcUren.TabIndex = 20;
            // 
            // tpDetail
            // 
            this.tpDetail.Controls.Add(this.dgvDetails);
            this.tpDetail.Location = new System.Drawing.Point(4, 22);
            this.tpDetail.Name = "tpDetail";
            this.tpDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetail.Size = new System.Drawing.Size(518, 238);
            this.tpDetail.TabIndex = 0;
            this.tpDetail.Text = "Detail";
            this.tpDetail.UseVisualStyleBackColor = true;
            // 
            // dgvDetails
            // 
            this.dgvDetails.AllowUserToAddRows = false;
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AllowUserToResizeRows = false;
            this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetails.ContextHelpID = "dgvDetails";
            this.dgvDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.ReadOnly = true;
            this.dgvDetails.RowHeadersWidth = 51;
            this.dgvDetails.ScriptaVeld = false;
            this.dgvDetails.Size = new System.Drawing.Size(512, 232);
            this.dgvDetails.TabIndex = 8;
            this.dgvDetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellContentClick);
            // 
            // tpUursoort
            // 
            this.tpUursoort.Controls.Add(this.dgvMaand);
            this.tpUursoort.Location = new System.Drawing.Point(4, 22);
            this.tpUursoort.Name = "tpUursoort";
            this.tpUursoort.Padding = new System.Windows.Forms.Padding(3);
            this.tpUursoort.Size = new System.Drawing.Size(518, 238);
            this.tpUursoort.TabIndex = 1;
            this.tpUursoort.Text = "Uursoort";
            this.tpUursoort.UseVisualStyleBackColor = true;
            // 
            // dgvMaand
            // 
            this.dgvMaand.AllowUserToAddRows = false;
            this.dgvMaand.AllowUserToDeleteRows = false;
            this.dgvMaand.AllowUserToResizeColumns = false;
            this.dgvMaand.AllowUserToResizeRows = false;
            this.dgvMaand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMaand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaand.ContextHelpID = "dgvMaand";
            this.dgvMaand.Location = new System.Drawing.Point(3, 6);
            this.dgvMaand.Name = "dgvMaand";
            this.dgvMaand.RowHeadersWidth = 51;
            this.dgvMaand.ScriptaVeld = false;
            this.dgvMaand.Size = new System.Drawing.Size(505, 98);
            this.dgvMaand.TabIndex = 0;
            // 
            // tpMaand
            // 
            this.tpMaand.Controls.Add(this.dgvProject);
            this.tpMaand.Location = new System.Drawing.Point(4, 22);
            this.tpMaand.Name = "tpMaand";
            this.tpMaand.Padding = new System.Windows.Forms.Padding(3);
            this.tpMaand.Size = new System.Drawing.Size(518, 238);
            this.tpMaand.TabIndex = 2;
            this.tpMaand.Text = "Maand";
            this.tpMaand.UseVisualStyleBackColor = true;
            // 
            // dgvProject
            // 
            this.dgvProject.AllowUserToAddRows = false;
            this.dgvProject.AllowUserToDeleteRows = false;
            this.dgvProject.AllowUserToResizeColumns = false;
            this.dgvProject.AllowUserToResizeRows = false;
            this.dgvProject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProject.ContextHelpID = "dgvProject";
            this.dgvProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProject.Location = new System.Drawing.Point(3, 3);
            this.dgvProject.Name = "dgvProject";
            this.dgvProject.RowHeadersWidth = 51;
            this.dgvProject.ScriptaVeld = false;
            this.dgvProject.Size = new System.Drawing.Size(512, 232);
            this.dgvProject.TabIndex = 0;
            // 
            // tpTotaal
            // 
            this.tpTotaal.Controls.Add(this.dgvTotaal);
            this.tpTotaal.Location = new System.Drawing.Point(4, 22);
            this.tpTotaal.Name = "tpTotaal";
            this.tpTotaal.Padding = new System.Windows.Forms.Padding(3);
            this.tpTotaal.Size = new System.Drawing.Size(518, 238);
            this.tpTotaal.TabIndex = 3;
            this.tpTotaal.Text = "Totaal";
            this.tpTotaal.UseVisualStyleBackColor = true;
            // 
            // dgvTotaal
            // 
            this.dgvTotaal.AllowUserToAddRows = false;
            this.dgvTotaal.AllowUserToDeleteRows = false;
            this.dgvTotaal.AllowUserToResizeRows = false;
            this.dgvTotaal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotaal.ContextHelpID = "dgvTotaal";
            this.dgvTotaal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTotaal.Location = new System.Drawing.Point(3, 3);
            this.dgvTotaal.Name = "dgvTotaal";
            this.dgvTotaal.RowHeadersWidth = 51;
            this.dgvTotaal.ScriptaVeld = false;
            this.dgvTotaal.Size = new System.Drawing.Size(512, 232);
            this.dgvTotaal.TabIndex = 0;
            // 
            // tbMedewerker
            // 
            this.tbMedewerker.Controls.Add(this.dgvMedewerker);
            this.tbMedewerker.Location = new System.Drawing.Point(4, 22);
            this.tbMedewerker.Name = "tbMedewerker";
            this.tbMedewerker.Padding = new System.Windows.Forms.Padding(3);
            this.tbMedewerker.Size = new System.Drawing.Size(518, 238);
            this.tbMedewerker.TabIndex = 4;
            this.tbMedewerker.Text = "Medewerker";
            this.tbMedewerker.UseVisualStyleBackColor = true;
            // 
            // dgvMedewerker
            // 
            this.dgvMedewerker.AllowUserToAddRows = false;
            this.dgvMedewerker.AllowUserToDeleteRows = false;
            this.dgvMedewerker.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMedewerker.ContextHelpID = "dgvMedewerker";
            this.dgvMedewerker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMedewerker.Location = new System.Drawing.Point(3, 3);
            this.dgvMedewerker.Name = "dgvMedewerker";
            this.dgvMedewerker.RowHeadersWidth = 51;
            this.dgvMedewerker.ScriptaVeld = false;
            this.dgvMedewerker.Size = new System.Drawing.Size(512, 232);
            this.dgvMedewerker.TabIndex = 0;
            this.ttScripta.SetToolTip(this.dgvMedewerker, "Totaal aantal uren per medewerker op dit project");
            // 
            // tcTeksten
            // 
            this.tcTeksten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tcTeksten.Controls.Add(this.tpAfsluiting);
            this.tcTeksten.Controls.Add(this.tpInleiding);
            this.tcTeksten.Location = new System.Drawing.Point(716, 324);
            this.tcTeksten.Name = "tcTeksten";
            this.tcTeksten.SelectedIndex = 0;
            this.tcTeksten.Size = new System.Drawing.Size(512, 123);
            this.tcTeksten.TabIndex = 21;
            // 
            // tpAfsluiting
            // 
            this.tpAfsluiting.BackColor = System.Drawing.Color.White;
            this.tpAfsluiting.Controls.Add(this.knSaveAfsluiting);
            this.tpAfsluiting.Controls.Add(this.knEditAfsluiting);
            this.tpAfsluiting.Controls.Add(this.tbFactuurTekst);
            this.tpAfsluiting.Location = new System.Drawing.Point(4, 22);
            this.tpAfsluiting.Name = "tpAfsluiting";
            this.tpAfsluiting.Padding = new System.Windows.Forms.Padding(3);
            this.tpAfsluiting.Size = new System.Drawing.Size(504, 97);
            this.tpAfsluiting.TabIndex = 0;
            this.tpAfsluiting.Text = "Afsluiting";
            this.tpAfsluiting.ToolTipText = "Afsluitende tekst op de factuur, wordt bij het project bewaard";
            // 
            // knSaveAfsluiting
            // 
            this.knSaveAfsluiting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.knSaveAfsluiting.ContextHelpID = "tpAfsluiting.knEditAfsluiting";
            this.knSaveAfsluiting.Location = new System.Drawing.Point(461, 32);
            this.knSaveAfsluiting.Name = "knSaveAfsluiting";
            this.knSaveAfsluiting.pubBijbehorendeTextBox = null;
            this.knSaveAfsluiting.ScriptaTextDUT = null;
            this.knSaveAfsluiting.ScriptaTextENG = null;
            this.knSaveAfsluiting.ScriptaTextGER = null;
            this.knSaveAfsluiting.ScriptaToolTipENG = null;
            this.knSaveAfsluiting.ScriptaVeld = false;
            this.knSaveAfsluiting.Size = new System.Drawing.Size(43, 23);
            this.knSaveAfsluiting.TabIndex = 18;
            this.knSaveAfsluiting.Text = "save";
            this.ttScripta.SetToolTip(this.knSaveAfsluiting, "Bewaren gewijzigde factuurafsluiting");
            this.knSaveAfsluiting.UseVisualStyleBackColor = true;
            this.knSaveAfsluiting.Click += new System.EventHandler(this.knSaveAfsluiting_Click);
            // 
            // knEditAfsluiting
            // 
            this.knEditAfsluiting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.knEditAfsluiting.ContextHelpID = "tpAfsluiting.knEditAfsluiting";
            this.knEditAfsluiting.Location = new System.Drawing.Point(461, 3);
            this.knEditAfsluiting.Name = "knEditAfsluiting";
            this.knEditAfsluiting.pubBijbehorendeTextBox = null;
            this.knEditAfsluiting.ScriptaTextDUT = null;
            this.knEditAfsluiting.ScriptaTextENG = null;
            this.knEditAfsluiting.ScriptaTextGER = null;
            this.knEditAfsluiting.ScriptaToolTipENG = null;
            this.knEditAfsluiting.ScriptaVeld = false;
            this.knEditAfsluiting.Size = new System.Drawing.Size(43, 23);
            this.knEditAfsluiting.TabIndex = 17;
            this.knEditAfsluiting.Text = "edit";
            this.ttScripta.SetToolTip(this.knEditAfsluiting, "Wijzig afsluitende factuurtekst");
            this.knEditAfsluiting.UseVisualStyleBackColor = true;
            this.knEditAfsluiting.Click += new System.EventHandler(this.knEditAfsluiting_Click);
            // 
            // tbFactuurTekst
            // 
            this.tbFactuurTekst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFactuurTekst.ContextHelpID = "tbFactuurTekst";
            this.tbFactuurTekst.Location = new System.Drawing.Point(3, 3);
            this.tbFactuurTekst.Multiline = true;
            this.tbFactuurTekst.Name = "tbFactuurTekst";
            this.tbFactuurTekst.ScriptaAnalyeseerVeld = true;
            this.tbFactuurTekst.ScriptaAutoTextVeld = true;
            this.tbFactuurTekst.ScriptaDatumTijdVeld = false;
            this.tbFactuurTekst.ScriptaDatumVeld = false;
            this.tbFactuurTekst.ScriptaDbType = null;
            this.tbFactuurTekst.ScriptaDoubleVeld = false;
            this.tbFactuurTekst.ScriptaHelpNummer = 0;
            this.tbFactuurTekst.ScriptaTextDUT = null;
            this.tbFactuurTekst.ScriptaTextENG = null;
            this.tbFactuurTekst.ScriptaTextGER = null;
            this.tbFactuurTekst.ScriptaTijdVeld = false;
            this.tbFactuurTekst.ScriptaToolTipENG = null;
            this.tbFactuurTekst.ScriptaVeld = false;
            this.tbFactuurTekst.Size = new System.Drawing.Size(457, 91);
            this.tbFactuurTekst.TabIndex = 15;
            this.tbFactuurTekst.TextOld = null;
            this.tbFactuurTekst.TextChanged += new System.EventHandler(this.tbFactuurTekst_TextChanged);
            this.tbFactuurTekst.Leave += new System.EventHandler(this.tbFactuurTekst_Leave);
            // 
            // tpInleiding
            // 
            this.tpInleiding.Controls.Add(this.tbComment2);
            this.tpInleiding.Location = new System.Drawing.Point(4, 22);
            this.tpInleiding.Name = "tpInleiding";
            this.tpInleiding.Padding = new System.Windows.Forms.Padding(3);
            this.tpInleiding.Size = new System.Drawing.Size(504, 97);
            this.tpInleiding.TabIndex = 1;
            this.tpInleiding.Text = "Inleiding";
            this.tpInleiding.ToolTipText = "Inleidende tekst op de factuur, wordt bij iedere herberekening opnieuw gegenereer" +
    "d";
            this.tpInleiding.UseVisualStyleBackColor = true;
            // 
            // tbComment2
            // 
            this.tbComment2.ContextHelpID = "tbFactuurTekst";
            this.tbComment2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbComment2.Location = new System.Drawing.Point(3, 3);
            this.tbComment2.Multiline = true;
            this.tbComment2.Name = "tbComment2";
            this.tbComment2.ScriptaAnalyeseerVeld = true;
            this.tbComment2.ScriptaAutoTextVeld = true;
            this.tbComment2.ScriptaDatumTijdVeld = false;
            this.tbComment2.ScriptaDatumVeld = false;
            this.tbComment2.ScriptaDbType = null;
            this.tbComment2.ScriptaDoubleVeld = false;
            this.tbComment2.ScriptaHelpNummer = 0;
            this.tbComment2.ScriptaTextDUT = null;
            this.tbComment2.ScriptaTextENG = null;
            this.tbComment2.ScriptaTextGER = null;
            this.tbComment2.ScriptaTijdVeld = false;
            this.tbComment2.ScriptaToolTipENG = null;
            this.tbComment2.ScriptaVeld = false;
            this.tbComment2.Size = new System.Drawing.Size(498, 91);
            this.tbComment2.TabIndex = 18;
            this.tbComment2.TextOld = null;
            // 
            // tbProjectAantekening
            // 
            this.tbProjectAantekening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbProjectAantekening.ContextHelpID = "tbProjectAantekening";
            this.tbProjectAantekening.Location = new System.Drawing.Point(5, 6);
            this.tbProjectAantekening.Multiline = true;
            this.tbProjectAantekening.Name = "tbProjectAantekening";
            this.tbProjectAantekening.ReadOnly = true;
            this.tbProjectAantekening.ScriptaAnalyeseerVeld = true;
            this.tbProjectAantekening.ScriptaAutoTextVeld = true;
            this.tbProjectAantekening.ScriptaDatumTijdVeld = false;
            this.tbProjectAantekening.ScriptaDatumVeld = false;
            this.tbProjectAantekening.ScriptaDbType = null;
            this.tbProjectAantekening.ScriptaDoubleVeld = false;
            this.tbProjectAantekening.ScriptaHelpNummer = 0;
            this.tbProjectAantekening.ScriptaTextDUT = null;
            this.tbProjectAantekening.ScriptaTextENG = null;
            this.tbProjectAantekening.ScriptaTextGER = null;
            this.tbProjectAantekening.ScriptaTijdVeld = false;
            this.tbProjectAantekening.ScriptaToolTipENG = null;
            this.tbProjectAantekening.ScriptaVeld = false;
            this.tbProjectAantekening.Size = new System.Drawing.Size(416, 130);
            this.tbProjectAantekening.TabIndex = 22;
            this.tbProjectAantekening.TextOld = null;
            this.ttScripta.SetToolTip(this.tbProjectAantekening, "Interne aantekening op project, wordt automatisch bewaard, niet op factuur");
            this.tbProjectAantekening.Click += new System.EventHandler(this.tbProjectAantekening_Click);
            // 
            // tbProjectNummer
            // 
            this.tbProjectNummer.ContextHelpID = "tbProjectNummer";
            this.tbProjectNummer.Enabled = false;
            this.tbProjectNummer.Location = new System.Drawing.Point(408, 11);
            this.tbProjectNummer.Name = "tbProjectNummer";
            this.tbProjectNummer.ScriptaAnalyeseerVeld = true;
            this.tbProjectNummer.ScriptaAutoTextVeld = true;
            this.tbProjectNummer.ScriptaDatumTijdVeld = false;
            this.tbProjectNummer.ScriptaDatumVeld = false;
            this.tbProjectNummer.ScriptaDbType = null;
            this.tbProjectNummer.ScriptaDoubleVeld = false;
            this.tbProjectNummer.ScriptaHelpNummer = 0;
            this.tbProjectNummer.ScriptaTextDUT = null;
            this.tbProjectNummer.ScriptaTextENG = null;
            this.tbProjectNummer.ScriptaTextGER = null;
            this.tbProjectNummer.ScriptaTijdVeld = false;
            this.tbProjectNummer.ScriptaToolTipENG = null;
            this.tbProjectNummer.ScriptaVeld = false;
            this.tbProjectNummer.Size = new System.Drawing.Size(28, 20);
            this.tbProjectNummer.TabIndex = 23;
            this.tbProjectNummer.TextOld = null;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(852, 40);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(106, 13);
            this.scriptaLabel4.TabIndex = 24;
            this.scriptaLabel4.Text = "Gecontroleerd datum";
            this.scriptaLabel4.Visible = false;
            // 
            // tbLaatsteControleDatum
            // 
            this.tbLaatsteControleDatum.ContextHelpID = "tbLaatsteControleDatum";
            this.tbLaatsteControleDatum.Location = new System.Drawing.Point(964, 37);
            this.tbLaatsteControleDatum.Name = "tbLaatsteControleDatum";
            this.tbLaatsteControleDatum.ScriptaAnalyeseerVeld = true;
            this.tbLaatsteControleDatum.ScriptaAutoTextVeld = true;
            this.tbLaatsteControleDatum.ScriptaDatumTijdVeld = false;
            this.tbLaatsteControleDatum.ScriptaDatumVeld = false;
            this.tbLaatsteControleDatum.ScriptaDbType = null;
            this.tbLaatsteControleDatum.ScriptaDoubleVeld = false;
            this.tbLaatsteControleDatum.ScriptaHelpNummer = 0;
            this.tbLaatsteControleDatum.ScriptaTextDUT = null;
            this.tbLaatsteControleDatum.ScriptaTextENG = null;
            this.tbLaatsteControleDatum.ScriptaTextGER = null;
            this.tbLaatsteControleDatum.ScriptaTijdVeld = false;
            this.tbLaatsteControleDatum.ScriptaToolTipENG = null;
            this.tbLaatsteControleDatum.ScriptaVeld = false;
            this.tbLaatsteControleDatum.Size = new System.Drawing.Size(62, 20);
            this.tbLaatsteControleDatum.TabIndex = 25;
            this.tbLaatsteControleDatum.TextOld = null;
            this.ttScripta.SetToolTip(this.tbLaatsteControleDatum, "Kleur conceptregels groen die op of na deze datum gecontroleerd zijn");
            this.tbLaatsteControleDatum.Visible = false;
            this.tbLaatsteControleDatum.TextChanged += new System.EventHandler(this.tbLaatsteControleDatum_TextChanged);
            // 
            // knControleDatumKalender
            // 
            this.knControleDatumKalender.ContextHelpID = "FrmBelvoBexBasisMaint.knControleDatumKalender";
            this.knControleDatumKalender.Location = new System.Drawing.Point(1130, 38);
            this.knControleDatumKalender.Name = "knControleDatumKalender";
            this.knControleDatumKalender.pubBijbehorendeTextBox = null;
            this.knControleDatumKalender.ScriptaTextDUT = null;
            this.knControleDatumKalender.ScriptaTextENG = null;
            this.knControleDatumKalender.ScriptaTextGER = null;
            this.knControleDatumKalender.ScriptaToolTipENG = null;
            this.knControleDatumKalender.ScriptaVeld = false;
            this.knControleDatumKalender.Size = new System.Drawing.Size(35, 23);
            this.knControleDatumKalender.TabIndex = 26;
            this.knControleDatumKalender.Text = "...";
            this.ttScripta.SetToolTip(this.knControleDatumKalender, "Zoek een datum met een kalender");
            this.knControleDatumKalender.UseVisualStyleBackColor = true;
            this.knControleDatumKalender.Visible = false;
            this.knControleDatumKalender.Click += new System.EventHandler(this.knControleDatumKalender_Click);
            // 
            // tcProjectAantekening
            // 
            this.tcProjectAantekening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tcProjectAantekening.Controls.Add(this.tabPage1);
            this.tcProjectAantekening.Controls.Add(this.tbAantekening);
            this.tcProjectAantekening.Controls.Add(this.tpHistorie);
            this.tcProjectAantekening.Location = new System.Drawing.Point(716, 453);
            this.tcProjectAantekening.Margin = new System.Windows.Forms.Padding(2);
            this.tcProjectAantekening.Name = "tcProjectAantekening";
            this.tcProjectAantekening.ScriptaTextDUT = null;
            this.tcProjectAantekening.ScriptaTextENG = null;
            this.tcProjectAantekening.ScriptaTextGER = null;
            this.tcProjectAantekening.ScriptaToolTipENG = null;
            this.tcProjectAantekening.ScriptaVeld = false;
            this.tcProjectAantekening.SelectedIndex = 0;
            this.tcProjectAantekening.Size = new System.Drawing.Size(482, 164);
            this.tcProjectAantekening.TabIndex = 27;
            this.ttScripta.SetToolTip(this.tcProjectAantekening, "Aantekeningen");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbFactuurAantekeningActief);
            this.tabPage1.Controls.Add(this.knNieuwFactuurAantekening);
            this.tabPage1.Controls.Add(this.dgvFactuurAantekeningen);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(474, 138);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Factuur";
            this.ttScripta.SetToolTip(this.tabPage1, "Aantekeningen betreffende specifieke factuur");
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbFactuurAantekeningActief
            // 
            this.cbFactuurAantekeningActief.Adjustable = false;
            this.cbFactuurAantekeningActief.AutoSize = true;
            this.cbFactuurAantekeningActief.Checked = true;
            this.cbFactuurAantekeningActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFactuurAantekeningActief.ContextHelpID = "cbFactuurAantekeningActief";
            this.cbFactuurAantekeningActief.Location = new System.Drawing.Point(364, 7);
            this.cbFactuurAantekeningActief.Name = "cbFactuurAantekeningActief";
            this.cbFactuurAantekeningActief.ScriptaBevoegdheidNummer = 0;
            this.cbFactuurAantekeningActief.ScriptaIDInt = 0;
            this.cbFactuurAantekeningActief.ScriptaTextDUT = null;
            this.cbFactuurAantekeningActief.ScriptaTextENG = null;
            this.cbFactuurAantekeningActief.ScriptaTextGER = null;
            this.cbFactuurAantekeningActief.ScriptaToolTipENG = null;
            this.cbFactuurAantekeningActief.ScriptaVeld = false;
            this.cbFactuurAantekeningActief.Size = new System.Drawing.Size(53, 17);
            this.cbFactuurAantekeningActief.TabIndex = 2;
            this.cbFactuurAantekeningActief.Text = "Actief";
            this.ttScripta.SetToolTip(this.cbFactuurAantekeningActief, "Laat alleen de actieve aantekeningen zien");
            this.cbFactuurAantekeningActief.UseVisualStyleBackColor = true;
            // 
            // knNieuwFactuurAantekening
            // 
            this.knNieuwFactuurAantekening.ContextHelpID = "tabPage1.knNieuwFactuurAantekening";
            this.knNieuwFactuurAantekening.Location = new System.Drawing.Point(6, 6);
            this.knNieuwFactuurAantekening.Margin = new System.Windows.Forms.Padding(2);
            this.knNieuwFactuurAantekening.Name = "knNieuwFactuurAantekening";
            this.knNieuwFactuurAantekening.pubBijbehorendeTextBox = null;
            this.knNieuwFactuurAantekening.ScriptaTextDUT = null;
            this.knNieuwFactuurAantekening.ScriptaTextENG = null;
            this.knNieuwFactuurAantekening.ScriptaTextGER = null;
            this.knNieuwFactuurAantekening.ScriptaToolTipENG = null;
            this.knNieuwFactuurAantekening.ScriptaVeld = false;
            this.knNieuwFactuurAantekening.Size = new System.Drawing.Size(56, 19);
            this.knNieuwFactuurAantekening.TabIndex = 1;
            this.knNieuwFactuurAantekening.Text = "Nieuw";
            this.ttScripta.SetToolTip(this.knNieuwFactuurAantekening, "Maak een nieuwe factuuraantekening");
            this.knNieuwFactuurAantekening.UseVisualStyleBackColor = true;
            this.knNieuwFactuurAantekening.Click += new System.EventHandler(this.knNieuwFactuurAantekening_Click);
            // 
            // dgvFactuurAantekeningen
            // 
            this.dgvFactuurAantekeningen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFactuurAantekeningen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFactuurAantekeningen.ContextHelpID = "dgvFactuurAantekeningen";
            this.dgvFactuurAantekeningen.Location = new System.Drawing.Point(6, 26);
            this.dgvFactuurAantekeningen.Name = "dgvFactuurAantekeningen";
            this.dgvFactuurAantekeningen.RowHeadersWidth = 51;
            this.dgvFactuurAantekeningen.ScriptaVeld = false;
            this.dgvFactuurAantekeningen.Size = new System.Drawing.Size(454, 106);
            this.dgvFactuurAantekeningen.TabIndex = 0;
            // 
            // tbAantekening
            // 
            this.tbAantekening.Controls.Add(this.tbProjectAantekening);
            this.tbAantekening.Location = new System.Drawing.Point(4, 22);
            this.tbAantekening.Margin = new System.Windows.Forms.Padding(2);
            this.tbAantekening.Name = "tbAantekening";
            this.tbAantekening.Padding = new System.Windows.Forms.Padding(2);
            this.tbAantekening.Size = new System.Drawing.Size(474, 138);
            this.tbAantekening.TabIndex = 0;
            this.tbAantekening.Text = "Project";
            this.ttScripta.SetToolTip(this.tbAantekening, "Algemene project aantekeningen");
            this.tbAantekening.UseVisualStyleBackColor = true;
            // 
            // tpHistorie
            // 
            this.tpHistorie.Controls.Add(this.dgvProjectAantekeningHistorie);
            this.tpHistorie.Location = new System.Drawing.Point(4, 22);
            this.tpHistorie.Margin = new System.Windows.Forms.Padding(2);
            this.tpHistorie.Name = "tpHistorie";
            this.tpHistorie.Padding = new System.Windows.Forms.Padding(2);
            this.tpHistorie.Size = new System.Drawing.Size(474, 138);
            this.tpHistorie.TabIndex = 1;
            this.tpHistorie.Text = "Historie";
            this.ttScripta.SetToolTip(this.tpHistorie, "Historie project aantekeningen");
            this.tpHistorie.UseVisualStyleBackColor = true;
            // 
            // dgvProjectAantekeningHistorie
            // 
            this.dgvProjectAantekeningHistorie.AllowUserToAddRows = false;
            this.dgvProjectAantekeningHistorie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProjectAantekeningHistorie.ContextHelpID = "dgvProjectAantekeningHistorie";
            this.dgvProjectAantekeningHistorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProjectAantekeningHistorie.Location = new System.Drawing.Point(2, 2);
            this.dgvProjectAantekeningHistorie.Margin = new System.Windows.Forms.Padding(2);
            this.dgvProjectAantekeningHistorie.Name = "dgvProjectAantekeningHistorie";
            this.dgvProjectAantekeningHistorie.RowHeadersWidth = 51;
            this.dgvProjectAantekeningHistorie.RowTemplate.Height = 24;
            this.dgvProjectAantekeningHistorie.ScriptaVeld = false;
            this.dgvProjectAantekeningHistorie.Size = new System.Drawing.Size(470, 134);
            this.dgvProjectAantekeningHistorie.TabIndex = 0;
            this.dgvProjectAantekeningHistorie.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProjectAantekeningHistorie_CellClick);
            // 
            // knMeerdereRegels
            // 
            this.knMeerdereRegels.ContextHelpID = "FrmBelvoBexBasisMaint.knMeerdereRegels";
            this.knMeerdereRegels.Location = new System.Drawing.Point(1130, 38);
            this.knMeerdereRegels.Name = "knMeerdereRegels";
            this.knMeerdereRegels.pubBijbehorendeTextBox = null;
            this.knMeerdereRegels.ScriptaTextDUT = null;
            this.knMeerdereRegels.ScriptaTextENG = null;
            this.knMeerdereRegels.ScriptaTextGER = null;
            this.knMeerdereRegels.ScriptaToolTipENG = null;
            this.knMeerdereRegels.ScriptaVeld = false;
            this.knMeerdereRegels.Size = new System.Drawing.Size(107, 23);
            this.knMeerdereRegels.TabIndex = 9;
            this.knMeerdereRegels.Text = "Meerdere regels";
            this.ttScripta.SetToolTip(this.knMeerdereRegels, "Wijzig van één of meerdere geselecteerde regels in één keer het project");
            this.knMeerdereRegels.UseVisualStyleBackColor = true;
            this.knMeerdereRegels.Click += new System.EventHandler(this.knMeerdereRegels_Click);
            // 
            // knVerversUurDetails
            // 
            this.knVerversUurDetails.ContextHelpID = "FrmBelvoBexBasisMaint.knVerversUurDetails";
            this.knVerversUurDetails.Location = new System.Drawing.Point(1049, 38);
            this.knVerversUurDetails.Name = "knVerversUurDetails";
            this.knVerversUurDetails.pubBijbehorendeTextBox = null;
            this.knVerversUurDetails.ScriptaTextDUT = null;
            this.knVerversUurDetails.ScriptaTextENG = null;
            this.knVerversUurDetails.ScriptaTextGER = null;
            this.knVerversUurDetails.ScriptaToolTipENG = null;
            this.knVerversUurDetails.ScriptaVeld = false;
            this.knVerversUurDetails.Size = new System.Drawing.Size(75, 23);
            this.knVerversUurDetails.TabIndex = 28;
            this.knVerversUurDetails.Text = "Ververs";
            this.ttScripta.SetToolTip(this.knVerversUurDetails, "Alleen nodig als na gebruik knop Wijzig oude regel is blijven staan");
            this.knVerversUurDetails.UseVisualStyleBackColor = true;
            this.knVerversUurDetails.Click += new System.EventHandler(this.knVerversUurDetails_Click);
            // 
            // FrmBelvoBexConceptFacturenMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1312, 632);
            this.Controls.Add(this.knVerversUurDetails);
            this.Controls.Add(this.knMeerdereRegels);
            this.Controls.Add(this.tcProjectAantekening);
            this.Controls.Add(this.knControleDatumKalender);
            this.Controls.Add(this.tbLaatsteControleDatum);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tcUren);
            this.Controls.Add(this.tcFactuur);
            this.Controls.Add(this.tbProjectNummer);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.knFactuurOpties);
            this.Controls.Add(this.tbAdministratie);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tcTeksten);
            this.Controls.Add(this.tbProj_Desc);
            this.Controls.Add(this.dgvUren);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbProjectCode);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBelvoBexConceptFacturenMaint";
            this.Text = "FrmBelvoBexConceptFacturenMaint";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBelvoBexConceptFacturenMaint_FormClosed);
            this.Load += new System.EventHandler(this.FrmBelvoBexConceptFacturenMaint_Load);
            this.Shown += new System.EventHandler(this.FrmBelvoBexConceptFacturenMaint_Shown);
            this.Controls.SetChildIndex(this.tbProjectCode, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.dgvUren, 0);
            this.Controls.SetChildIndex(this.tbProj_Desc, 0);
            this.Controls.SetChildIndex(this.tcTeksten, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbAdministratie, 0);
            this.Controls.SetChildIndex(this.knFactuurOpties, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.tbProjectNummer, 0);
            this.Controls.SetChildIndex(this.tcFactuur, 0);
            this.Controls.SetChildIndex(this.tcUren, 0);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbLaatsteControleDatum, 0);
            this.Controls.SetChildIndex(this.knControleDatumKalender, 0);
            this.Controls.SetChildIndex(this.tcProjectAantekening, 0);
            this.Controls.SetChildIndex(this.knMeerdereRegels, 0);
            this.Controls.SetChildIndex(this.knVerversUurDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUren)).EndInit();
            this.tcFactuur.ResumeLayout(false);
            this.tpFactuur.ResumeLayout(false);
            this.tpFactuur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConceptFactuur)).EndInit();
            this.tpConcept.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacturen)).EndInit();
            this.tpInkoop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInkoopFacturen)).EndInit();
            this.tpAVFactuur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAVFactuur)).EndInit();
            this.tcUren.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.tpUursoort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaand)).EndInit();
            this.tpMaand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProject)).EndInit();
            this.tpTotaal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotaal)).EndInit();
            this.tbMedewerker.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMedewerker)).EndInit();
            this.tcTeksten.ResumeLayout(false);
            this.tpAfsluiting.ResumeLayout(false);
            this.tpAfsluiting.PerformLayout();
            this.tpInleiding.ResumeLayout(false);
            this.tpInleiding.PerformLayout();
            this.tcProjectAantekening.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactuurAantekeningen)).EndInit();
            this.tbAantekening.ResumeLayout(false);
            this.tbAantekening.PerformLayout();
            this.tpHistorie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProjectAantekeningHistorie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
