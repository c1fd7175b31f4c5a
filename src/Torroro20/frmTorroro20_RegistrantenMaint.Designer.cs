namespace BelvoBex.Torroro20
{
    partial class frmTorroro20_RegistrantenMaint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTorroro20_RegistrantenMaint));
            this.lblRegAchter = new ScriptaUtil.ScriptaLabel();
            this.tbRegAchter = new ScriptaUtil.ScriptaTextBox();
            this.cbRegActief = new ScriptaUtil.ScriptaCheckBox();
            this.lblRegCode = new ScriptaUtil.ScriptaLabel();
            this.tbRegCode = new ScriptaUtil.ScriptaTextBox();
            this.lblRegEmail = new ScriptaUtil.ScriptaLabel();
            this.tbRegEmail = new ScriptaUtil.ScriptaTextBox();
            this.lblRegID = new ScriptaUtil.ScriptaLabel();
            this.tbRegID = new ScriptaUtil.ScriptaTextBox();
            this.lblRegLastChangeDate = new ScriptaUtil.ScriptaLabel();
            this.tbRegLastChangeDate = new ScriptaUtil.ScriptaTextBox();
            this.lblRegNotitie = new ScriptaUtil.ScriptaLabel();
            this.tbRegNotitie = new ScriptaUtil.ScriptaTextBox();
            this.lblRegPostcode = new ScriptaUtil.ScriptaLabel();
            this.tbRegPostcode = new ScriptaUtil.ScriptaTextBox();
            this.lblRegPosthuis = new ScriptaUtil.ScriptaLabel();
            this.tbRegPosthuis = new ScriptaUtil.ScriptaTextBox();
            this.lblRegPostplaats = new ScriptaUtil.ScriptaLabel();
            this.tbRegPostplaats = new ScriptaUtil.ScriptaTextBox();
            this.lblRegPoststraat = new ScriptaUtil.ScriptaLabel();
            this.tbRegPoststraat = new ScriptaUtil.ScriptaTextBox();
            this.lblRegPosttoev = new ScriptaUtil.ScriptaLabel();
            this.tbRegPosttoev = new ScriptaUtil.ScriptaTextBox();
            this.lblRegTelno = new ScriptaUtil.ScriptaLabel();
            this.tbRegTelno = new ScriptaUtil.ScriptaTextBox();
            this.lblRegTussen = new ScriptaUtil.ScriptaLabel();
            this.tbRegTussen = new ScriptaUtil.ScriptaTextBox();
            this.lblRegVoornaam = new ScriptaUtil.ScriptaLabel();
            this.tbRegVoornaam = new ScriptaUtil.ScriptaTextBox();
            this.knWijzigDebiteur = new ScriptaUtil.ScriptaButton();
            this.dgvRegistrantenLogboek = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbBedrijfsNaam = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.knKiesDebiteur = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbEinddatum = new ScriptaUtil.ScriptaTextBox();
            this.tbDatumStap7 = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbDatumRegistratie = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.tbDatumExamen = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            this.tbDatumConcept = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel8 = new ScriptaUtil.ScriptaLabel();
            this.tbAanvraagDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel9 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel10 = new ScriptaUtil.ScriptaLabel();
            this.tbBedrijfsstraat = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel11 = new ScriptaUtil.ScriptaLabel();
            this.tbBedrijfsKenmerk = new ScriptaUtil.ScriptaTextBox();
            this.tbBedrijfsHuisnummer = new ScriptaUtil.ScriptaTextBox();
            this.tbBedrijfsToevoeging = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel12 = new ScriptaUtil.ScriptaLabel();
            this.tbBedrijfsPostcode = new ScriptaUtil.ScriptaTextBox();
            this.tbBedrijfsplaats = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel13 = new ScriptaUtil.ScriptaLabel();
            this.tbCertificaat = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel14 = new ScriptaUtil.ScriptaLabel();
            this.tbBedrijfsMail = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel15 = new ScriptaUtil.ScriptaLabel();
            this.knDatumNotitie = new ScriptaUtil.ScriptaButton();
            this.tbEinddatumRegistratie = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel16 = new ScriptaUtil.ScriptaLabel();
            this.tbDatumLaattsteImport = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel17 = new ScriptaUtil.ScriptaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistrantenLogboek)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRegAchter
            // 
            this.lblRegAchter.AutoSize = true;
            this.lblRegAchter.ContextHelpID = "lblRegAchter";
            this.lblRegAchter.Location = new System.Drawing.Point(38, 65);
            this.lblRegAchter.Name = "lblRegAchter";
            this.lblRegAchter.ScriptaDatum = new System.DateTime(0L);
            this.lblRegAchter.ScriptaTextDUT = null;
            this.lblRegAchter.ScriptaTextENG = null;
            this.lblRegAchter.ScriptaTextGER = null;
            this.lblRegAchter.ScriptaToolTipENG = null;
            this.lblRegAchter.ScriptaVeld = false;
            this.lblRegAchter.Size = new System.Drawing.Size(64, 13);
            this.lblRegAchter.TabIndex = 1;
            this.lblRegAchter.Text = "Achternaam";
            // 
            // tbRegAchter
            // 
            this.tbRegAchter.ContextHelpID = "tbRegAchter";
            this.tbRegAchter.Location = new System.Drawing.Point(112, 65);
            this.tbRegAchter.MaxLength = 100;
            this.tbRegAchter.Name = "tbRegAchter";
            this.tbRegAchter.ScriptaAnalyeseerVeld = true;
            this.tbRegAchter.ScriptaAutoTextVeld = true;
            this.tbRegAchter.ScriptaDatumTijdVeld = false;
            this.tbRegAchter.ScriptaDatumVeld = false;
            this.tbRegAchter.ScriptaDbType = null;
            this.tbRegAchter.ScriptaDoubleVeld = false;
            this.tbRegAchter.ScriptaHelpNummer = 0;
            this.tbRegAchter.ScriptaTextDUT = null;
            this.tbRegAchter.ScriptaTextENG = null;
            this.tbRegAchter.ScriptaTextGER = null;
            this.tbRegAchter.ScriptaTijdVeld = false;
            this.tbRegAchter.ScriptaToolTipENG = null;
            this.tbRegAchter.ScriptaVeld = false;
            this.tbRegAchter.Size = new System.Drawing.Size(376, 20);
            this.tbRegAchter.TabIndex = 1;
            this.tbRegAchter.TextOld = null;
            // 
            // cbRegActief
            // 
            this.cbRegActief.Adjustable = false;
            this.cbRegActief.AutoSize = true;
            this.cbRegActief.Checked = true;
            this.cbRegActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRegActief.ContextHelpID = "cbRegActief";
            this.cbRegActief.Location = new System.Drawing.Point(439, 41);
            this.cbRegActief.Name = "cbRegActief";
            this.cbRegActief.ScriptaBevoegdheidNummer = 0;
            this.cbRegActief.ScriptaIDInt = 0;
            this.cbRegActief.ScriptaTextDUT = null;
            this.cbRegActief.ScriptaTextENG = null;
            this.cbRegActief.ScriptaTextGER = null;
            this.cbRegActief.ScriptaToolTipENG = null;
            this.cbRegActief.ScriptaVeld = false;
            this.cbRegActief.Size = new System.Drawing.Size(53, 17);
            this.cbRegActief.TabIndex = 2;
            this.cbRegActief.Text = "Actief";
            this.cbRegActief.UseVisualStyleBackColor = true;
            // 
            // lblRegCode
            // 
            this.lblRegCode.AutoSize = true;
            this.lblRegCode.ContextHelpID = "lblRegCode";
            this.lblRegCode.Location = new System.Drawing.Point(726, 84);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.ScriptaDatum = new System.DateTime(0L);
            this.lblRegCode.ScriptaTextDUT = null;
            this.lblRegCode.ScriptaTextENG = null;
            this.lblRegCode.ScriptaTextGER = null;
            this.lblRegCode.ScriptaToolTipENG = null;
            this.lblRegCode.ScriptaVeld = false;
            this.lblRegCode.Size = new System.Drawing.Size(47, 13);
            this.lblRegCode.TabIndex = 3;
            this.lblRegCode.Text = "Debiteur";
            // 
            // tbRegCode
            // 
            this.tbRegCode.ContextHelpID = "tbRegCode";
            this.tbRegCode.Location = new System.Drawing.Point(834, 84);
            this.tbRegCode.MaxLength = 10;
            this.tbRegCode.Name = "tbRegCode";
            this.tbRegCode.ReadOnly = true;
            this.tbRegCode.ScriptaAnalyeseerVeld = true;
            this.tbRegCode.ScriptaAutoTextVeld = true;
            this.tbRegCode.ScriptaDatumTijdVeld = false;
            this.tbRegCode.ScriptaDatumVeld = false;
            this.tbRegCode.ScriptaDbType = null;
            this.tbRegCode.ScriptaDoubleVeld = false;
            this.tbRegCode.ScriptaHelpNummer = 0;
            this.tbRegCode.ScriptaTextDUT = null;
            this.tbRegCode.ScriptaTextENG = null;
            this.tbRegCode.ScriptaTextGER = null;
            this.tbRegCode.ScriptaTijdVeld = false;
            this.tbRegCode.ScriptaToolTipENG = null;
            this.tbRegCode.ScriptaVeld = false;
            this.tbRegCode.Size = new System.Drawing.Size(76, 20);
            this.tbRegCode.TabIndex = 3;
            this.tbRegCode.TextOld = null;
            this.tbRegCode.Leave += new System.EventHandler(this.tbRegCode_Leave);
            // 
            // lblRegEmail
            // 
            this.lblRegEmail.AutoSize = true;
            this.lblRegEmail.ContextHelpID = "lblRegEmail";
            this.lblRegEmail.Location = new System.Drawing.Point(38, 161);
            this.lblRegEmail.Name = "lblRegEmail";
            this.lblRegEmail.ScriptaDatum = new System.DateTime(0L);
            this.lblRegEmail.ScriptaTextDUT = null;
            this.lblRegEmail.ScriptaTextENG = null;
            this.lblRegEmail.ScriptaTextGER = null;
            this.lblRegEmail.ScriptaToolTipENG = null;
            this.lblRegEmail.ScriptaVeld = false;
            this.lblRegEmail.Size = new System.Drawing.Size(32, 13);
            this.lblRegEmail.TabIndex = 4;
            this.lblRegEmail.Text = "Email";
            // 
            // tbRegEmail
            // 
            this.tbRegEmail.ContextHelpID = "tbRegEmail";
            this.tbRegEmail.Location = new System.Drawing.Point(112, 161);
            this.tbRegEmail.MaxLength = 250;
            this.tbRegEmail.Name = "tbRegEmail";
            this.tbRegEmail.ScriptaAnalyeseerVeld = true;
            this.tbRegEmail.ScriptaAutoTextVeld = true;
            this.tbRegEmail.ScriptaDatumTijdVeld = false;
            this.tbRegEmail.ScriptaDatumVeld = false;
            this.tbRegEmail.ScriptaDbType = null;
            this.tbRegEmail.ScriptaDoubleVeld = false;
            this.tbRegEmail.ScriptaHelpNummer = 0;
            this.tbRegEmail.ScriptaTextDUT = null;
            this.tbRegEmail.ScriptaTextENG = null;
            this.tbRegEmail.ScriptaTextGER = null;
            this.tbRegEmail.ScriptaTijdVeld = false;
            this.tbRegEmail.ScriptaToolTipENG = null;
            this.tbRegEmail.ScriptaVeld = false;
            this.tbRegEmail.Size = new System.Drawing.Size(376, 20);
            this.tbRegEmail.TabIndex = 4;
            this.tbRegEmail.TextOld = null;
            // 
            // lblRegID
            // 
            this.lblRegID.AutoSize = true;
            this.lblRegID.ContextHelpID = "lblRegID";
            this.lblRegID.Location = new System.Drawing.Point(37, 42);
            this.lblRegID.Name = "lblRegID";
            this.lblRegID.ScriptaDatum = new System.DateTime(0L);
            this.lblRegID.ScriptaTextDUT = null;
            this.lblRegID.ScriptaTextENG = null;
            this.lblRegID.ScriptaTextGER = null;
            this.lblRegID.ScriptaToolTipENG = null;
            this.lblRegID.ScriptaVeld = false;
            this.lblRegID.Size = new System.Drawing.Size(18, 13);
            this.lblRegID.TabIndex = 5;
            this.lblRegID.Text = "ID";
            // 
            // tbRegID
            // 
            this.tbRegID.ContextHelpID = "tbRegID";
            this.tbRegID.Enabled = false;
            this.tbRegID.Location = new System.Drawing.Point(112, 42);
            this.tbRegID.Name = "tbRegID";
            this.tbRegID.ScriptaAnalyeseerVeld = true;
            this.tbRegID.ScriptaAutoTextVeld = true;
            this.tbRegID.ScriptaDatumTijdVeld = false;
            this.tbRegID.ScriptaDatumVeld = false;
            this.tbRegID.ScriptaDbType = null;
            this.tbRegID.ScriptaDoubleVeld = false;
            this.tbRegID.ScriptaHelpNummer = 0;
            this.tbRegID.ScriptaTextDUT = null;
            this.tbRegID.ScriptaTextENG = null;
            this.tbRegID.ScriptaTextGER = null;
            this.tbRegID.ScriptaTijdVeld = false;
            this.tbRegID.ScriptaToolTipENG = null;
            this.tbRegID.ScriptaVeld = false;
            this.tbRegID.Size = new System.Drawing.Size(76, 20);
            this.tbRegID.TabIndex = 5;
            this.tbRegID.TabStop = false;
            this.tbRegID.TextOld = null;
            // 
            // lblRegLastChangeDate
            // 
            this.lblRegLastChangeDate.AutoSize = true;
            this.lblRegLastChangeDate.ContextHelpID = "lblRegLastChangeDate";
            this.lblRegLastChangeDate.Location = new System.Drawing.Point(525, 49);
            this.lblRegLastChangeDate.Name = "lblRegLastChangeDate";
            this.lblRegLastChangeDate.ScriptaDatum = new System.DateTime(0L);
            this.lblRegLastChangeDate.ScriptaTextDUT = null;
            this.lblRegLastChangeDate.ScriptaTextENG = null;
            this.lblRegLastChangeDate.ScriptaTextGER = null;
            this.lblRegLastChangeDate.ScriptaToolTipENG = null;
            this.lblRegLastChangeDate.ScriptaVeld = true;
            this.lblRegLastChangeDate.Size = new System.Drawing.Size(87, 13);
            this.lblRegLastChangeDate.TabIndex = 6;
            this.lblRegLastChangeDate.Text = "LastChangeDate";
            // 
            // tbRegLastChangeDate
            // 
            this.tbRegLastChangeDate.ContextHelpID = "tbRegLastChangeDate";
            this.tbRegLastChangeDate.Location = new System.Drawing.Point(600, 49);
            this.tbRegLastChangeDate.Name = "tbRegLastChangeDate";
            this.tbRegLastChangeDate.ScriptaAnalyeseerVeld = true;
            this.tbRegLastChangeDate.ScriptaAutoTextVeld = true;
            this.tbRegLastChangeDate.ScriptaDatumTijdVeld = false;
            this.tbRegLastChangeDate.ScriptaDatumVeld = false;
            this.tbRegLastChangeDate.ScriptaDbType = null;
            this.tbRegLastChangeDate.ScriptaDoubleVeld = false;
            this.tbRegLastChangeDate.ScriptaHelpNummer = 0;
            this.tbRegLastChangeDate.ScriptaTextDUT = null;
            this.tbRegLastChangeDate.ScriptaTextENG = null;
            this.tbRegLastChangeDate.ScriptaTextGER = null;
            this.tbRegLastChangeDate.ScriptaTijdVeld = false;
            this.tbRegLastChangeDate.ScriptaToolTipENG = null;
            this.tbRegLastChangeDate.ScriptaVeld = true;
            this.tbRegLastChangeDate.Size = new System.Drawing.Size(76, 20);
            this.tbRegLastChangeDate.TabIndex = 6;
            this.tbRegLastChangeDate.TabStop = false;
            this.tbRegLastChangeDate.TextOld = null;
            // 
            // lblRegNotitie
            // 
            this.lblRegNotitie.AutoSize = true;
            this.lblRegNotitie.ContextHelpID = "lblRegNotitie";
            this.lblRegNotitie.Location = new System.Drawing.Point(532, 260);
            this.lblRegNotitie.Name = "lblRegNotitie";
            this.lblRegNotitie.ScriptaDatum = new System.DateTime(0L);
            this.lblRegNotitie.ScriptaTextDUT = null;
            this.lblRegNotitie.ScriptaTextENG = null;
            this.lblRegNotitie.ScriptaTextGER = null;
            this.lblRegNotitie.ScriptaToolTipENG = null;
            this.lblRegNotitie.ScriptaVeld = false;
            this.lblRegNotitie.Size = new System.Drawing.Size(37, 13);
            this.lblRegNotitie.TabIndex = 7;
            this.lblRegNotitie.Text = "Notitie";
            // 
            // tbRegNotitie
            // 
            this.tbRegNotitie.ContextHelpID = "tbRegNotitie";
            this.tbRegNotitie.Location = new System.Drawing.Point(534, 280);
            this.tbRegNotitie.Multiline = true;
            this.tbRegNotitie.Name = "tbRegNotitie";
            this.tbRegNotitie.ScriptaAnalyeseerVeld = true;
            this.tbRegNotitie.ScriptaAutoTextVeld = true;
            this.tbRegNotitie.ScriptaDatumTijdVeld = false;
            this.tbRegNotitie.ScriptaDatumVeld = false;
            this.tbRegNotitie.ScriptaDbType = null;
            this.tbRegNotitie.ScriptaDoubleVeld = false;
            this.tbRegNotitie.ScriptaHelpNummer = 0;
            this.tbRegNotitie.ScriptaTextDUT = null;
            this.tbRegNotitie.ScriptaTextENG = null;
            this.tbRegNotitie.ScriptaTextGER = null;
            this.tbRegNotitie.ScriptaTijdVeld = false;
            this.tbRegNotitie.ScriptaToolTipENG = null;
            this.tbRegNotitie.ScriptaVeld = false;
            this.tbRegNotitie.Size = new System.Drawing.Size(602, 145);
            this.tbRegNotitie.TabIndex = 7;
            this.tbRegNotitie.TextOld = null;
            // 
            // lblRegPostcode
            // 
            this.lblRegPostcode.AutoSize = true;
            this.lblRegPostcode.ContextHelpID = "lblRegPostcode";
            this.lblRegPostcode.Location = new System.Drawing.Point(38, 231);
            this.lblRegPostcode.Name = "lblRegPostcode";
            this.lblRegPostcode.ScriptaDatum = new System.DateTime(0L);
            this.lblRegPostcode.ScriptaTextDUT = null;
            this.lblRegPostcode.ScriptaTextENG = null;
            this.lblRegPostcode.ScriptaTextGER = null;
            this.lblRegPostcode.ScriptaToolTipENG = null;
            this.lblRegPostcode.ScriptaVeld = false;
            this.lblRegPostcode.Size = new System.Drawing.Size(52, 13);
            this.lblRegPostcode.TabIndex = 8;
            this.lblRegPostcode.Text = "Postcode";
            // 
            // tbRegPostcode
            // 
            this.tbRegPostcode.ContextHelpID = "tbRegPostcode";
            this.tbRegPostcode.Location = new System.Drawing.Point(112, 231);
            this.tbRegPostcode.MaxLength = 10;
            this.tbRegPostcode.Name = "tbRegPostcode";
            this.tbRegPostcode.ScriptaAnalyeseerVeld = true;
            this.tbRegPostcode.ScriptaAutoTextVeld = true;
            this.tbRegPostcode.ScriptaDatumTijdVeld = false;
            this.tbRegPostcode.ScriptaDatumVeld = false;
            this.tbRegPostcode.ScriptaDbType = null;
            this.tbRegPostcode.ScriptaDoubleVeld = false;
            this.tbRegPostcode.ScriptaHelpNummer = 0;
            this.tbRegPostcode.ScriptaTextDUT = null;
            this.tbRegPostcode.ScriptaTextENG = null;
            this.tbRegPostcode.ScriptaTextGER = null;
            this.tbRegPostcode.ScriptaTijdVeld = false;
            this.tbRegPostcode.ScriptaToolTipENG = null;
            this.tbRegPostcode.ScriptaVeld = false;
            this.tbRegPostcode.Size = new System.Drawing.Size(76, 20);
            this.tbRegPostcode.TabIndex = 8;
            this.tbRegPostcode.TextOld = null;
            // 
            // lblRegPosthuis
            // 
            this.lblRegPosthuis.AutoSize = true;
            this.lblRegPosthuis.ContextHelpID = "lblRegPosthuis";
            this.lblRegPosthuis.Location = new System.Drawing.Point(194, 305);
            this.lblRegPosthuis.Name = "lblRegPosthuis";
            this.lblRegPosthuis.ScriptaDatum = new System.DateTime(0L);
            this.lblRegPosthuis.ScriptaTextDUT = null;
            this.lblRegPosthuis.ScriptaTextENG = null;
            this.lblRegPosthuis.ScriptaTextGER = null;
            this.lblRegPosthuis.ScriptaToolTipENG = null;
            this.lblRegPosthuis.ScriptaVeld = false;
            this.lblRegPosthuis.Size = new System.Drawing.Size(47, 13);
            this.lblRegPosthuis.TabIndex = 9;
            this.lblRegPosthuis.Text = "Posthuis";
            // 
            // tbRegPosthuis
            // 
            this.tbRegPosthuis.ContextHelpID = "tbRegPosthuis";
            this.tbRegPosthuis.Location = new System.Drawing.Point(268, 305);
            this.tbRegPosthuis.MaxLength = 10;
            this.tbRegPosthuis.Name = "tbRegPosthuis";
            this.tbRegPosthuis.ScriptaAnalyeseerVeld = true;
            this.tbRegPosthuis.ScriptaAutoTextVeld = true;
            this.tbRegPosthuis.ScriptaDatumTijdVeld = false;
            this.tbRegPosthuis.ScriptaDatumVeld = false;
            this.tbRegPosthuis.ScriptaDbType = null;
            this.tbRegPosthuis.ScriptaDoubleVeld = false;
            this.tbRegPosthuis.ScriptaHelpNummer = 0;
            this.tbRegPosthuis.ScriptaTextDUT = null;
            this.tbRegPosthuis.ScriptaTextENG = null;
            this.tbRegPosthuis.ScriptaTextGER = null;
            this.tbRegPosthuis.ScriptaTijdVeld = false;
            this.tbRegPosthuis.ScriptaToolTipENG = null;
            this.tbRegPosthuis.ScriptaVeld = false;
            this.tbRegPosthuis.Size = new System.Drawing.Size(76, 20);
            this.tbRegPosthuis.TabIndex = 9;
            this.tbRegPosthuis.TextOld = null;
            // 
            // lblRegPostplaats
            // 
            this.lblRegPostplaats.AutoSize = true;
            this.lblRegPostplaats.ContextHelpID = "lblRegPostplaats";
            this.lblRegPostplaats.Location = new System.Drawing.Point(38, 256);
            this.lblRegPostplaats.Name = "lblRegPostplaats";
            this.lblRegPostplaats.ScriptaDatum = new System.DateTime(0L);
            this.lblRegPostplaats.ScriptaTextDUT = null;
            this.lblRegPostplaats.ScriptaTextENG = null;
            this.lblRegPostplaats.ScriptaTextGER = null;
            this.lblRegPostplaats.ScriptaToolTipENG = null;
            this.lblRegPostplaats.ScriptaVeld = false;
            this.lblRegPostplaats.Size = new System.Drawing.Size(56, 13);
            this.lblRegPostplaats.TabIndex = 10;
            this.lblRegPostplaats.Text = "Postplaats";
            // 
            // tbRegPostplaats
            // 
            this.tbRegPostplaats.ContextHelpID = "tbRegPostplaats";
            this.tbRegPostplaats.Location = new System.Drawing.Point(112, 256);
            this.tbRegPostplaats.MaxLength = 50;
            this.tbRegPostplaats.Name = "tbRegPostplaats";
            this.tbRegPostplaats.ScriptaAnalyeseerVeld = true;
            this.tbRegPostplaats.ScriptaAutoTextVeld = true;
            this.tbRegPostplaats.ScriptaDatumTijdVeld = false;
            this.tbRegPostplaats.ScriptaDatumVeld = false;
            this.tbRegPostplaats.ScriptaDbType = null;
            this.tbRegPostplaats.ScriptaDoubleVeld = false;
            this.tbRegPostplaats.ScriptaHelpNummer = 0;
            this.tbRegPostplaats.ScriptaTextDUT = null;
            this.tbRegPostplaats.ScriptaTextENG = null;
            this.tbRegPostplaats.ScriptaTextGER = null;
            this.tbRegPostplaats.ScriptaTijdVeld = false;
            this.tbRegPostplaats.ScriptaToolTipENG = null;
            this.tbRegPostplaats.ScriptaVeld = false;
            this.tbRegPostplaats.Size = new System.Drawing.Size(376, 20);
            this.tbRegPostplaats.TabIndex = 10;
            this.tbRegPostplaats.TextOld = null;
            // 
            // lblRegPoststraat
            // 
            this.lblRegPoststraat.AutoSize = true;
            this.lblRegPoststraat.ContextHelpID = "lblRegPoststraat";
            this.lblRegPoststraat.Location = new System.Drawing.Point(38, 280);
            this.lblRegPoststraat.Name = "lblRegPoststraat";
            this.lblRegPoststraat.ScriptaDatum = new System.DateTime(0L);
            this.lblRegPoststraat.ScriptaTextDUT = null;
            this.lblRegPoststraat.ScriptaTextENG = null;
            this.lblRegPoststraat.ScriptaTextGER = null;
            this.lblRegPoststraat.ScriptaToolTipENG = null;
            this.lblRegPoststraat.ScriptaVeld = false;
            this.lblRegPoststraat.Size = new System.Drawing.Size(54, 13);
            this.lblRegPoststraat.TabIndex = 11;
            this.lblRegPoststraat.Text = "Poststraat";
            // 
            // tbRegPoststraat
            // 
            this.tbRegPoststraat.ContextHelpID = "tbRegPoststraat";
            this.tbRegPoststraat.Location = new System.Drawing.Point(112, 280);
            this.tbRegPoststraat.MaxLength = 100;
            this.tbRegPoststraat.Name = "tbRegPoststraat";
            this.tbRegPoststraat.ScriptaAnalyeseerVeld = true;
            this.tbRegPoststraat.ScriptaAutoTextVeld = true;
            this.tbRegPoststraat.ScriptaDatumTijdVeld = false;
            this.tbRegPoststraat.ScriptaDatumVeld = false;
            this.tbRegPoststraat.ScriptaDbType = null;
            this.tbRegPoststraat.ScriptaDoubleVeld = false;
            this.tbRegPoststraat.ScriptaHelpNummer = 0;
            this.tbRegPoststraat.ScriptaTextDUT = null;
            this.tbRegPoststraat.ScriptaTextENG = null;
            this.tbRegPoststraat.ScriptaTextGER = null;
            this.tbRegPoststraat.ScriptaTijdVeld = false;
            this.tbRegPoststraat.ScriptaToolTipENG = null;
            this.tbRegPoststraat.ScriptaVeld = false;
            this.tbRegPoststraat.Size = new System.Drawing.Size(376, 20);
            this.tbRegPoststraat.TabIndex = 11;
            this.tbRegPoststraat.TextOld = null;
            // 
            // lblRegPosttoev
            // 
            this.lblRegPosttoev.AutoSize = true;
            this.lblRegPosttoev.ContextHelpID = "lblRegPosttoev";
            this.lblRegPosttoev.Location = new System.Drawing.Point(38, 305);
            this.lblRegPosttoev.Name = "lblRegPosttoev";
            this.lblRegPosttoev.ScriptaDatum = new System.DateTime(0L);
            this.lblRegPosttoev.ScriptaTextDUT = null;
            this.lblRegPosttoev.ScriptaTextENG = null;
            this.lblRegPosttoev.ScriptaTextGER = null;
            this.lblRegPosttoev.ScriptaToolTipENG = null;
            this.lblRegPosttoev.ScriptaVeld = false;
            this.lblRegPosttoev.Size = new System.Drawing.Size(49, 13);
            this.lblRegPosttoev.TabIndex = 12;
            this.lblRegPosttoev.Text = "Posttoev";
            // 
            // tbRegPosttoev
            // 
            this.tbRegPosttoev.ContextHelpID = "tbRegPosttoev";
            this.tbRegPosttoev.Location = new System.Drawing.Point(112, 305);
            this.tbRegPosttoev.MaxLength = 10;
            this.tbRegPosttoev.Name = "tbRegPosttoev";
            this.tbRegPosttoev.ScriptaAnalyeseerVeld = true;
            this.tbRegPosttoev.ScriptaAutoTextVeld = true;
            this.tbRegPosttoev.ScriptaDatumTijdVeld = false;
            this.tbRegPosttoev.ScriptaDatumVeld = false;
            this.tbRegPosttoev.ScriptaDbType = null;
            this.tbRegPosttoev.ScriptaDoubleVeld = false;
            this.tbRegPosttoev.ScriptaHelpNummer = 0;
            this.tbRegPosttoev.ScriptaTextDUT = null;
            this.tbRegPosttoev.ScriptaTextENG = null;
            this.tbRegPosttoev.ScriptaTextGER = null;
            this.tbRegPosttoev.ScriptaTijdVeld = false;
            this.tbRegPosttoev.ScriptaToolTipENG = null;
            this.tbRegPosttoev.ScriptaVeld = false;
            this.tbRegPosttoev.Size = new System.Drawing.Size(76, 20);
            this.tbRegPosttoev.TabIndex = 12;
            this.tbRegPosttoev.TextOld = null;
            // 
            // lblRegTelno
            // 
            this.lblRegTelno.AutoSize = true;
            this.lblRegTelno.ContextHelpID = "lblRegTelno";
            this.lblRegTelno.Location = new System.Drawing.Point(38, 329);
            this.lblRegTelno.Name = "lblRegTelno";
            this.lblRegTelno.ScriptaDatum = new System.DateTime(0L);
            this.lblRegTelno.ScriptaTextDUT = null;
            this.lblRegTelno.ScriptaTextENG = null;
            this.lblRegTelno.ScriptaTextGER = null;
            this.lblRegTelno.ScriptaToolTipENG = null;
            this.lblRegTelno.ScriptaVeld = false;
            this.lblRegTelno.Size = new System.Drawing.Size(34, 13);
            this.lblRegTelno.TabIndex = 13;
            this.lblRegTelno.Text = "Telno";
            // 
            // tbRegTelno
            // 
            this.tbRegTelno.ContextHelpID = "tbRegTelno";
            this.tbRegTelno.Location = new System.Drawing.Point(112, 329);
            this.tbRegTelno.MaxLength = 20;
            this.tbRegTelno.Name = "tbRegTelno";
            this.tbRegTelno.ScriptaAnalyeseerVeld = true;
            this.tbRegTelno.ScriptaAutoTextVeld = true;
            this.tbRegTelno.ScriptaDatumTijdVeld = false;
            this.tbRegTelno.ScriptaDatumVeld = false;
            this.tbRegTelno.ScriptaDbType = null;
            this.tbRegTelno.ScriptaDoubleVeld = false;
            this.tbRegTelno.ScriptaHelpNummer = 0;
            this.tbRegTelno.ScriptaTextDUT = null;
            this.tbRegTelno.ScriptaTextENG = null;
            this.tbRegTelno.ScriptaTextGER = null;
            this.tbRegTelno.ScriptaTijdVeld = false;
            this.tbRegTelno.ScriptaToolTipENG = null;
            this.tbRegTelno.ScriptaVeld = false;
            this.tbRegTelno.Size = new System.Drawing.Size(151, 20);
            this.tbRegTelno.TabIndex = 13;
            this.tbRegTelno.TextOld = null;
            // 
            // lblRegTussen
            // 
            this.lblRegTussen.AutoSize = true;
            this.lblRegTussen.ContextHelpID = "lblRegTussen";
            this.lblRegTussen.Location = new System.Drawing.Point(38, 114);
            this.lblRegTussen.Name = "lblRegTussen";
            this.lblRegTussen.ScriptaDatum = new System.DateTime(0L);
            this.lblRegTussen.ScriptaTextDUT = null;
            this.lblRegTussen.ScriptaTextENG = null;
            this.lblRegTussen.ScriptaTextGER = null;
            this.lblRegTussen.ScriptaToolTipENG = null;
            this.lblRegTussen.ScriptaVeld = false;
            this.lblRegTussen.Size = new System.Drawing.Size(42, 13);
            this.lblRegTussen.TabIndex = 14;
            this.lblRegTussen.Text = "Tussen";
            // 
            // tbRegTussen
            // 
            this.tbRegTussen.ContextHelpID = "tbRegTussen";
            this.tbRegTussen.Location = new System.Drawing.Point(112, 114);
            this.tbRegTussen.MaxLength = 50;
            this.tbRegTussen.Name = "tbRegTussen";
            this.tbRegTussen.ScriptaAnalyeseerVeld = true;
            this.tbRegTussen.ScriptaAutoTextVeld = true;
            this.tbRegTussen.ScriptaDatumTijdVeld = false;
            this.tbRegTussen.ScriptaDatumVeld = false;
            this.tbRegTussen.ScriptaDbType = null;
            this.tbRegTussen.ScriptaDoubleVeld = false;
            this.tbRegTussen.ScriptaHelpNummer = 0;
            this.tbRegTussen.ScriptaTextDUT = null;
            this.tbRegTussen.ScriptaTextENG = null;
            this.tbRegTussen.ScriptaTextGER = null;
            this.tbRegTussen.ScriptaTijdVeld = false;
            this.tbRegTussen.ScriptaToolTipENG = null;
            this.tbRegTussen.ScriptaVeld = false;
            this.tbRegTussen.Size = new System.Drawing.Size(376, 20);
            this.tbRegTussen.TabIndex = 14;
            this.tbRegTussen.TextOld = null;
            // 
            // lblRegVoornaam
            // 
            this.lblRegVoornaam.AutoSize = true;
            this.lblRegVoornaam.ContextHelpID = "lblRegVoornaam";
            this.lblRegVoornaam.Location = new System.Drawing.Point(38, 89);
            this.lblRegVoornaam.Name = "lblRegVoornaam";
            this.lblRegVoornaam.ScriptaDatum = new System.DateTime(0L);
            this.lblRegVoornaam.ScriptaTextDUT = null;
            this.lblRegVoornaam.ScriptaTextENG = null;
            this.lblRegVoornaam.ScriptaTextGER = null;
            this.lblRegVoornaam.ScriptaToolTipENG = null;
            this.lblRegVoornaam.ScriptaVeld = false;
            this.lblRegVoornaam.Size = new System.Drawing.Size(55, 13);
            this.lblRegVoornaam.TabIndex = 15;
            this.lblRegVoornaam.Text = "Voornaam";
            // 
            // tbRegVoornaam
            // 
            this.tbRegVoornaam.ContextHelpID = "tbRegVoornaam";
            this.tbRegVoornaam.Location = new System.Drawing.Point(112, 89);
            this.tbRegVoornaam.MaxLength = 50;
            this.tbRegVoornaam.Name = "tbRegVoornaam";
            this.tbRegVoornaam.ScriptaAnalyeseerVeld = true;
            this.tbRegVoornaam.ScriptaAutoTextVeld = true;
            this.tbRegVoornaam.ScriptaDatumTijdVeld = false;
            this.tbRegVoornaam.ScriptaDatumVeld = false;
            this.tbRegVoornaam.ScriptaDbType = null;
            this.tbRegVoornaam.ScriptaDoubleVeld = false;
            this.tbRegVoornaam.ScriptaHelpNummer = 0;
            this.tbRegVoornaam.ScriptaTextDUT = null;
            this.tbRegVoornaam.ScriptaTextENG = null;
            this.tbRegVoornaam.ScriptaTextGER = null;
            this.tbRegVoornaam.ScriptaTijdVeld = false;
            this.tbRegVoornaam.ScriptaToolTipENG = null;
            this.tbRegVoornaam.ScriptaVeld = false;
            this.tbRegVoornaam.Size = new System.Drawing.Size(376, 20);
            this.tbRegVoornaam.TabIndex = 15;
            this.tbRegVoornaam.TextOld = null;
            // 
            // knWijzigDebiteur
            // 
            this.knWijzigDebiteur.ContextHelpID = "FrmBelvoBexBasisMaint.scriptaButton1";
            this.knWijzigDebiteur.Location = new System.Drawing.Point(928, 84);
            this.knWijzigDebiteur.Margin = new System.Windows.Forms.Padding(2);
            this.knWijzigDebiteur.Name = "knWijzigDebiteur";
            this.knWijzigDebiteur.pubBijbehorendeTextBox = null;
            this.knWijzigDebiteur.ScriptaTextDUT = null;
            this.knWijzigDebiteur.ScriptaTextENG = null;
            this.knWijzigDebiteur.ScriptaTextGER = null;
            this.knWijzigDebiteur.ScriptaToolTipENG = null;
            this.knWijzigDebiteur.ScriptaVeld = false;
            this.knWijzigDebiteur.Size = new System.Drawing.Size(56, 19);
            this.knWijzigDebiteur.TabIndex = 16;
            this.knWijzigDebiteur.Text = "Wijzig";
            this.ttScripta.SetToolTip(this.knWijzigDebiteur, "Pas de gegevens van deze debiteur aan");
            this.knWijzigDebiteur.UseVisualStyleBackColor = true;
            this.knWijzigDebiteur.Click += new System.EventHandler(this.knWijzigDebiteur_Click);
            // 
            // dgvRegistrantenLogboek
            // 
            this.dgvRegistrantenLogboek.AllowUserToAddRows = false;
            this.dgvRegistrantenLogboek.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRegistrantenLogboek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegistrantenLogboek.ContextHelpID = "dgvRegistrantenLogboek";
            this.dgvRegistrantenLogboek.Location = new System.Drawing.Point(40, 444);
            this.dgvRegistrantenLogboek.Margin = new System.Windows.Forms.Padding(2);
            this.dgvRegistrantenLogboek.Name = "dgvRegistrantenLogboek";
            this.dgvRegistrantenLogboek.RowHeadersWidth = 51;
            this.dgvRegistrantenLogboek.RowTemplate.Height = 24;
            this.dgvRegistrantenLogboek.ScriptaVeld = false;
            this.dgvRegistrantenLogboek.Size = new System.Drawing.Size(1342, 44);
            this.dgvRegistrantenLogboek.TabIndex = 17;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(726, 136);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel1.TabIndex = 18;
            this.scriptaLabel1.Text = "Bedrijfsnaam";
            // 
            // tbBedrijfsNaam
            // 
            this.tbBedrijfsNaam.ContextHelpID = "scriptaTextBox1";
            this.tbBedrijfsNaam.Enabled = false;
            this.tbBedrijfsNaam.Location = new System.Drawing.Point(835, 133);
            this.tbBedrijfsNaam.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsNaam.Name = "tbBedrijfsNaam";
            this.tbBedrijfsNaam.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsNaam.ScriptaAutoTextVeld = true;
            this.tbBedrijfsNaam.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsNaam.ScriptaDatumVeld = false;
            this.tbBedrijfsNaam.ScriptaDbType = null;
            this.tbBedrijfsNaam.ScriptaDoubleVeld = false;
            this.tbBedrijfsNaam.ScriptaHelpNummer = 0;
            this.tbBedrijfsNaam.ScriptaTextDUT = null;
            this.tbBedrijfsNaam.ScriptaTextENG = null;
            this.tbBedrijfsNaam.ScriptaTextGER = null;
            this.tbBedrijfsNaam.ScriptaTijdVeld = false;
            this.tbBedrijfsNaam.ScriptaToolTipENG = null;
            this.tbBedrijfsNaam.ScriptaVeld = false;
            this.tbBedrijfsNaam.Size = new System.Drawing.Size(245, 20);
            this.tbBedrijfsNaam.TabIndex = 19;
            this.tbBedrijfsNaam.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(726, 111);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(84, 13);
            this.scriptaLabel2.TabIndex = 20;
            this.scriptaLabel2.Text = "Factuurkenmerk";
            // 
            // knKiesDebiteur
            // 
            this.knKiesDebiteur.ContextHelpID = "FrmBelvoBexBasisMaint.knKiesDebiteur";
            this.knKiesDebiteur.Location = new System.Drawing.Point(989, 84);
            this.knKiesDebiteur.Margin = new System.Windows.Forms.Padding(2);
            this.knKiesDebiteur.Name = "knKiesDebiteur";
            this.knKiesDebiteur.pubBijbehorendeTextBox = null;
            this.knKiesDebiteur.ScriptaTextDUT = null;
            this.knKiesDebiteur.ScriptaTextENG = null;
            this.knKiesDebiteur.ScriptaTextGER = null;
            this.knKiesDebiteur.ScriptaToolTipENG = null;
            this.knKiesDebiteur.ScriptaVeld = false;
            this.knKiesDebiteur.Size = new System.Drawing.Size(56, 19);
            this.knKiesDebiteur.TabIndex = 21;
            this.knKiesDebiteur.Text = "Kies";
            this.ttScripta.SetToolTip(this.knKiesDebiteur, "Kies een andere debiteur of maak een nieuwe");
            this.knKiesDebiteur.UseVisualStyleBackColor = true;
            this.knKiesDebiteur.Click += new System.EventHandler(this.knKiesDebiteur_Click);
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(529, 68);
            this.scriptaLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(70, 13);
            this.scriptaLabel3.TabIndex = 22;
            this.scriptaLabel3.Text = "Datumvelden";
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(529, 86);
            this.scriptaLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(69, 13);
            this.scriptaLabel4.TabIndex = 23;
            this.scriptaLabel4.Text = "Eind Examen";
            // 
            // tbEinddatum
            // 
            this.tbEinddatum.ContextHelpID = "tbEinddatum";
            this.tbEinddatum.Location = new System.Drawing.Point(625, 84);
            this.tbEinddatum.Margin = new System.Windows.Forms.Padding(2);
            this.tbEinddatum.Name = "tbEinddatum";
            this.tbEinddatum.ScriptaAnalyeseerVeld = true;
            this.tbEinddatum.ScriptaAutoTextVeld = true;
            this.tbEinddatum.ScriptaDatumTijdVeld = false;
            this.tbEinddatum.ScriptaDatumVeld = true;
            this.tbEinddatum.ScriptaDbType = null;
            this.tbEinddatum.ScriptaDoubleVeld = false;
            this.tbEinddatum.ScriptaHelpNummer = 0;
            this.tbEinddatum.ScriptaTextDUT = null;
            this.tbEinddatum.ScriptaTextENG = null;
            this.tbEinddatum.ScriptaTextGER = null;
            this.tbEinddatum.ScriptaTijdVeld = false;
            this.tbEinddatum.ScriptaToolTipENG = null;
            this.tbEinddatum.ScriptaVeld = false;
            this.tbEinddatum.Size = new System.Drawing.Size(76, 20);
            this.tbEinddatum.TabIndex = 24;
            this.tbEinddatum.TextOld = null;
            this.ttScripta.SetToolTip(this.tbEinddatum, "Einddatum Examen/Getuigschrift");
            // 
            // tbDatumStap7
            // 
            this.tbDatumStap7.ContextHelpID = "scriptaTextBox2";
            this.tbDatumStap7.Location = new System.Drawing.Point(625, 107);
            this.tbDatumStap7.Margin = new System.Windows.Forms.Padding(2);
            this.tbDatumStap7.Name = "tbDatumStap7";
            this.tbDatumStap7.ScriptaAnalyeseerVeld = true;
            this.tbDatumStap7.ScriptaAutoTextVeld = true;
            this.tbDatumStap7.ScriptaDatumTijdVeld = false;
            this.tbDatumStap7.ScriptaDatumVeld = true;
            this.tbDatumStap7.ScriptaDbType = null;
            this.tbDatumStap7.ScriptaDoubleVeld = false;
            this.tbDatumStap7.ScriptaHelpNummer = 0;
            this.tbDatumStap7.ScriptaTextDUT = null;
            this.tbDatumStap7.ScriptaTextENG = null;
            this.tbDatumStap7.ScriptaTextGER = null;
            this.tbDatumStap7.ScriptaTijdVeld = false;
            this.tbDatumStap7.ScriptaToolTipENG = null;
            this.tbDatumStap7.ScriptaVeld = false;
            this.tbDatumStap7.Size = new System.Drawing.Size(76, 20);
            this.tbDatumStap7.TabIndex = 26;
            this.tbDatumStap7.TextOld = null;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel5.Location = new System.Drawing.Point(529, 108);
            this.scriptaLabel5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(35, 13);
            this.scriptaLabel5.TabIndex = 25;
            this.scriptaLabel5.Text = "Stap7";
            // 
            // tbDatumRegistratie
            // 
            this.tbDatumRegistratie.ContextHelpID = "scriptaTextBox2";
            this.tbDatumRegistratie.Location = new System.Drawing.Point(625, 129);
            this.tbDatumRegistratie.Margin = new System.Windows.Forms.Padding(2);
            this.tbDatumRegistratie.Name = "tbDatumRegistratie";
            this.tbDatumRegistratie.ScriptaAnalyeseerVeld = true;
            this.tbDatumRegistratie.ScriptaAutoTextVeld = true;
            this.tbDatumRegistratie.ScriptaDatumTijdVeld = false;
            this.tbDatumRegistratie.ScriptaDatumVeld = true;
            this.tbDatumRegistratie.ScriptaDbType = null;
            this.tbDatumRegistratie.ScriptaDoubleVeld = false;
            this.tbDatumRegistratie.ScriptaHelpNummer = 0;
            this.tbDatumRegistratie.ScriptaTextDUT = null;
            this.tbDatumRegistratie.ScriptaTextENG = null;
            this.tbDatumRegistratie.ScriptaTextGER = null;
            this.tbDatumRegistratie.ScriptaTijdVeld = false;
            this.tbDatumRegistratie.ScriptaToolTipENG = null;
            this.tbDatumRegistratie.ScriptaVeld = false;
            this.tbDatumRegistratie.Size = new System.Drawing.Size(76, 20);
            this.tbDatumRegistratie.TabIndex = 28;
            this.tbDatumRegistratie.TextOld = null;
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel6.Location = new System.Drawing.Point(529, 131);
            this.scriptaLabel6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(57, 13);
            this.scriptaLabel6.TabIndex = 27;
            this.scriptaLabel6.Text = "Registratie";
            // 
            // tbDatumExamen
            // 
            this.tbDatumExamen.ContextHelpID = "scriptaTextBox2";
            this.tbDatumExamen.Location = new System.Drawing.Point(625, 152);
            this.tbDatumExamen.Margin = new System.Windows.Forms.Padding(2);
            this.tbDatumExamen.Name = "tbDatumExamen";
            this.tbDatumExamen.ScriptaAnalyeseerVeld = true;
            this.tbDatumExamen.ScriptaAutoTextVeld = true;
            this.tbDatumExamen.ScriptaDatumTijdVeld = false;
            this.tbDatumExamen.ScriptaDatumVeld = true;
            this.tbDatumExamen.ScriptaDbType = null;
            this.tbDatumExamen.ScriptaDoubleVeld = false;
            this.tbDatumExamen.ScriptaHelpNummer = 0;
            this.tbDatumExamen.ScriptaTextDUT = null;
            this.tbDatumExamen.ScriptaTextENG = null;
            this.tbDatumExamen.ScriptaTextGER = null;
            this.tbDatumExamen.ScriptaTijdVeld = false;
            this.tbDatumExamen.ScriptaToolTipENG = null;
            this.tbDatumExamen.ScriptaVeld = false;
            this.tbDatumExamen.Size = new System.Drawing.Size(76, 20);
            this.tbDatumExamen.TabIndex = 30;
            this.tbDatumExamen.TextOld = null;
            // 
            // scriptaLabel7
            // 
            this.scriptaLabel7.AutoSize = true;
            this.scriptaLabel7.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel7.Location = new System.Drawing.Point(529, 154);
            this.scriptaLabel7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel7.Name = "scriptaLabel7";
            this.scriptaLabel7.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel7.ScriptaTextDUT = null;
            this.scriptaLabel7.ScriptaTextENG = null;
            this.scriptaLabel7.ScriptaTextGER = null;
            this.scriptaLabel7.ScriptaToolTipENG = null;
            this.scriptaLabel7.ScriptaVeld = false;
            this.scriptaLabel7.Size = new System.Drawing.Size(45, 13);
            this.scriptaLabel7.TabIndex = 29;
            this.scriptaLabel7.Text = "Examen";
            // 
            // tbDatumConcept
            // 
            this.tbDatumConcept.ContextHelpID = "scriptaTextBox2";
            this.tbDatumConcept.Location = new System.Drawing.Point(625, 175);
            this.tbDatumConcept.Margin = new System.Windows.Forms.Padding(2);
            this.tbDatumConcept.Name = "tbDatumConcept";
            this.tbDatumConcept.ScriptaAnalyeseerVeld = true;
            this.tbDatumConcept.ScriptaAutoTextVeld = true;
            this.tbDatumConcept.ScriptaDatumTijdVeld = false;
            this.tbDatumConcept.ScriptaDatumVeld = true;
            this.tbDatumConcept.ScriptaDbType = null;
            this.tbDatumConcept.ScriptaDoubleVeld = false;
            this.tbDatumConcept.ScriptaHelpNummer = 0;
            this.tbDatumConcept.ScriptaTextDUT = null;
            this.tbDatumConcept.ScriptaTextENG = null;
            this.tbDatumConcept.ScriptaTextGER = null;
            this.tbDatumConcept.ScriptaTijdVeld = false;
            this.tbDatumConcept.ScriptaToolTipENG = null;
            this.tbDatumConcept.ScriptaVeld = false;
            this.tbDatumConcept.Size = new System.Drawing.Size(76, 20);
            this.tbDatumConcept.TabIndex = 32;
            this.tbDatumConcept.TextOld = null;
            // 
            // scriptaLabel8
            // 
            this.scriptaLabel8.AutoSize = true;
            this.scriptaLabel8.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel8.Location = new System.Drawing.Point(529, 177);
            this.scriptaLabel8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel8.Name = "scriptaLabel8";
            this.scriptaLabel8.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel8.ScriptaTextDUT = null;
            this.scriptaLabel8.ScriptaTextENG = null;
            this.scriptaLabel8.ScriptaTextGER = null;
            this.scriptaLabel8.ScriptaToolTipENG = null;
            this.scriptaLabel8.ScriptaVeld = false;
            this.scriptaLabel8.Size = new System.Drawing.Size(47, 13);
            this.scriptaLabel8.TabIndex = 31;
            this.scriptaLabel8.Text = "Concept";
            // 
            // tbAanvraagDatum
            // 
            this.tbAanvraagDatum.ContextHelpID = "scriptaTextBox2";
            this.tbAanvraagDatum.Location = new System.Drawing.Point(625, 199);
            this.tbAanvraagDatum.Margin = new System.Windows.Forms.Padding(2);
            this.tbAanvraagDatum.Name = "tbAanvraagDatum";
            this.tbAanvraagDatum.ScriptaAnalyeseerVeld = true;
            this.tbAanvraagDatum.ScriptaAutoTextVeld = true;
            this.tbAanvraagDatum.ScriptaDatumTijdVeld = false;
            this.tbAanvraagDatum.ScriptaDatumVeld = true;
            this.tbAanvraagDatum.ScriptaDbType = null;
            this.tbAanvraagDatum.ScriptaDoubleVeld = false;
            this.tbAanvraagDatum.ScriptaHelpNummer = 0;
            this.tbAanvraagDatum.ScriptaTextDUT = null;
            this.tbAanvraagDatum.ScriptaTextENG = null;
            this.tbAanvraagDatum.ScriptaTextGER = null;
            this.tbAanvraagDatum.ScriptaTijdVeld = false;
            this.tbAanvraagDatum.ScriptaToolTipENG = null;
            this.tbAanvraagDatum.ScriptaVeld = false;
            this.tbAanvraagDatum.Size = new System.Drawing.Size(76, 20);
            this.tbAanvraagDatum.TabIndex = 34;
            this.tbAanvraagDatum.TextOld = null;
            // 
            // scriptaLabel9
            // 
            this.scriptaLabel9.AutoSize = true;
            this.scriptaLabel9.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel9.Location = new System.Drawing.Point(529, 201);
            this.scriptaLabel9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel9.Name = "scriptaLabel9";
            this.scriptaLabel9.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel9.ScriptaTextDUT = null;
            this.scriptaLabel9.ScriptaTextENG = null;
            this.scriptaLabel9.ScriptaTextGER = null;
            this.scriptaLabel9.ScriptaToolTipENG = null;
            this.scriptaLabel9.ScriptaVeld = false;
            this.scriptaLabel9.Size = new System.Drawing.Size(53, 13);
            this.scriptaLabel9.TabIndex = 33;
            this.scriptaLabel9.Text = "Aanvraag";
            // 
            // scriptaLabel10
            // 
            this.scriptaLabel10.AutoSize = true;
            this.scriptaLabel10.ContextHelpID = "scriptaLabel10";
            this.scriptaLabel10.Location = new System.Drawing.Point(38, 209);
            this.scriptaLabel10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel10.Name = "scriptaLabel10";
            this.scriptaLabel10.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel10.ScriptaTextDUT = null;
            this.scriptaLabel10.ScriptaTextENG = null;
            this.scriptaLabel10.ScriptaTextGER = null;
            this.scriptaLabel10.ScriptaToolTipENG = null;
            this.scriptaLabel10.ScriptaVeld = false;
            this.scriptaLabel10.Size = new System.Drawing.Size(78, 13);
            this.scriptaLabel10.TabIndex = 35;
            this.scriptaLabel10.Text = "Privegegevens";
            // 
            // tbBedrijfsstraat
            // 
            this.tbBedrijfsstraat.ContextHelpID = "tbBedrijfsstraat";
            this.tbBedrijfsstraat.Enabled = false;
            this.tbBedrijfsstraat.Location = new System.Drawing.Point(835, 156);
            this.tbBedrijfsstraat.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsstraat.Name = "tbBedrijfsstraat";
            this.tbBedrijfsstraat.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsstraat.ScriptaAutoTextVeld = true;
            this.tbBedrijfsstraat.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsstraat.ScriptaDatumVeld = false;
            this.tbBedrijfsstraat.ScriptaDbType = null;
            this.tbBedrijfsstraat.ScriptaDoubleVeld = false;
            this.tbBedrijfsstraat.ScriptaHelpNummer = 0;
            this.tbBedrijfsstraat.ScriptaTextDUT = null;
            this.tbBedrijfsstraat.ScriptaTextENG = null;
            this.tbBedrijfsstraat.ScriptaTextGER = null;
            this.tbBedrijfsstraat.ScriptaTijdVeld = false;
            this.tbBedrijfsstraat.ScriptaToolTipENG = null;
            this.tbBedrijfsstraat.ScriptaVeld = false;
            this.tbBedrijfsstraat.Size = new System.Drawing.Size(131, 20);
            this.tbBedrijfsstraat.TabIndex = 36;
            this.tbBedrijfsstraat.TextOld = null;
            // 
            // scriptaLabel11
            // 
            this.scriptaLabel11.AutoSize = true;
            this.scriptaLabel11.ContextHelpID = "scriptaLabel11";
            this.scriptaLabel11.Location = new System.Drawing.Point(726, 159);
            this.scriptaLabel11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel11.Name = "scriptaLabel11";
            this.scriptaLabel11.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel11.ScriptaTextDUT = null;
            this.scriptaLabel11.ScriptaTextENG = null;
            this.scriptaLabel11.ScriptaTextGER = null;
            this.scriptaLabel11.ScriptaToolTipENG = null;
            this.scriptaLabel11.ScriptaVeld = false;
            this.scriptaLabel11.Size = new System.Drawing.Size(34, 13);
            this.scriptaLabel11.TabIndex = 37;
            this.scriptaLabel11.Text = "Adres";
            // 
            // tbBedrijfsKenmerk
            // 
            this.tbBedrijfsKenmerk.ContextHelpID = "tbBedrijfsKenmerk";
            this.tbBedrijfsKenmerk.Location = new System.Drawing.Point(835, 111);
            this.tbBedrijfsKenmerk.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsKenmerk.Name = "tbBedrijfsKenmerk";
            this.tbBedrijfsKenmerk.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsKenmerk.ScriptaAutoTextVeld = true;
            this.tbBedrijfsKenmerk.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsKenmerk.ScriptaDatumVeld = false;
            this.tbBedrijfsKenmerk.ScriptaDbType = null;
            this.tbBedrijfsKenmerk.ScriptaDoubleVeld = false;
            this.tbBedrijfsKenmerk.ScriptaHelpNummer = 0;
            this.tbBedrijfsKenmerk.ScriptaTextDUT = null;
            this.tbBedrijfsKenmerk.ScriptaTextENG = null;
            this.tbBedrijfsKenmerk.ScriptaTextGER = null;
            this.tbBedrijfsKenmerk.ScriptaTijdVeld = false;
            this.tbBedrijfsKenmerk.ScriptaToolTipENG = null;
            this.tbBedrijfsKenmerk.ScriptaVeld = false;
            this.tbBedrijfsKenmerk.Size = new System.Drawing.Size(245, 20);
            this.tbBedrijfsKenmerk.TabIndex = 38;
            this.tbBedrijfsKenmerk.TextOld = null;
            // 
            // tbBedrijfsHuisnummer
            // 
            this.tbBedrijfsHuisnummer.ContextHelpID = "tbBedrijfsHuisnummer";
            this.tbBedrijfsHuisnummer.Enabled = false;
            this.tbBedrijfsHuisnummer.Location = new System.Drawing.Point(969, 157);
            this.tbBedrijfsHuisnummer.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsHuisnummer.Name = "tbBedrijfsHuisnummer";
            this.tbBedrijfsHuisnummer.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsHuisnummer.ScriptaAutoTextVeld = true;
            this.tbBedrijfsHuisnummer.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsHuisnummer.ScriptaDatumVeld = false;
            this.tbBedrijfsHuisnummer.ScriptaDbType = null;
            this.tbBedrijfsHuisnummer.ScriptaDoubleVeld = false;
            this.tbBedrijfsHuisnummer.ScriptaHelpNummer = 0;
            this.tbBedrijfsHuisnummer.ScriptaTextDUT = null;
            this.tbBedrijfsHuisnummer.ScriptaTextENG = null;
            this.tbBedrijfsHuisnummer.ScriptaTextGER = null;
            this.tbBedrijfsHuisnummer.ScriptaTijdVeld = false;
            this.tbBedrijfsHuisnummer.ScriptaToolTipENG = null;
            this.tbBedrijfsHuisnummer.ScriptaVeld = false;
            this.tbBedrijfsHuisnummer.Size = new System.Drawing.Size(55, 20);
            this.tbBedrijfsHuisnummer.TabIndex = 39;
            this.tbBedrijfsHuisnummer.TextOld = null;
            // 
            // tbBedrijfsToevoeging
            // 
            this.tbBedrijfsToevoeging.ContextHelpID = "tbBedrijfsToevoeging";
            this.tbBedrijfsToevoeging.Enabled = false;
            this.tbBedrijfsToevoeging.Location = new System.Drawing.Point(1028, 157);
            this.tbBedrijfsToevoeging.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsToevoeging.Name = "tbBedrijfsToevoeging";
            this.tbBedrijfsToevoeging.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsToevoeging.ScriptaAutoTextVeld = true;
            this.tbBedrijfsToevoeging.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsToevoeging.ScriptaDatumVeld = false;
            this.tbBedrijfsToevoeging.ScriptaDbType = null;
            this.tbBedrijfsToevoeging.ScriptaDoubleVeld = false;
            this.tbBedrijfsToevoeging.ScriptaHelpNummer = 0;
            this.tbBedrijfsToevoeging.ScriptaTextDUT = null;
            this.tbBedrijfsToevoeging.ScriptaTextENG = null;
            this.tbBedrijfsToevoeging.ScriptaTextGER = null;
            this.tbBedrijfsToevoeging.ScriptaTijdVeld = false;
            this.tbBedrijfsToevoeging.ScriptaToolTipENG = null;
            this.tbBedrijfsToevoeging.ScriptaVeld = false;
            this.tbBedrijfsToevoeging.Size = new System.Drawing.Size(52, 20);
            this.tbBedrijfsToevoeging.TabIndex = 40;
            this.tbBedrijfsToevoeging.TextOld = null;
            // 
            // scriptaLabel12
            // 
            this.scriptaLabel12.AutoSize = true;
            this.scriptaLabel12.ContextHelpID = "scriptaLabel12";
            this.scriptaLabel12.Location = new System.Drawing.Point(726, 182);
            this.scriptaLabel12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel12.Name = "scriptaLabel12";
            this.scriptaLabel12.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel12.ScriptaTextDUT = null;
            this.scriptaLabel12.ScriptaTextENG = null;
            this.scriptaLabel12.ScriptaTextGER = null;
            this.scriptaLabel12.ScriptaToolTipENG = null;
            this.scriptaLabel12.ScriptaVeld = false;
            this.scriptaLabel12.Size = new System.Drawing.Size(36, 13);
            this.scriptaLabel12.TabIndex = 41;
            this.scriptaLabel12.Text = "Plaats";
            // 
            // tbBedrijfsPostcode
            // 
            this.tbBedrijfsPostcode.ContextHelpID = "tbBedrijfsPostcode";
            this.tbBedrijfsPostcode.Enabled = false;
            this.tbBedrijfsPostcode.Location = new System.Drawing.Point(835, 181);
            this.tbBedrijfsPostcode.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsPostcode.Name = "tbBedrijfsPostcode";
            this.tbBedrijfsPostcode.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsPostcode.ScriptaAutoTextVeld = true;
            this.tbBedrijfsPostcode.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsPostcode.ScriptaDatumVeld = false;
            this.tbBedrijfsPostcode.ScriptaDbType = null;
            this.tbBedrijfsPostcode.ScriptaDoubleVeld = false;
            this.tbBedrijfsPostcode.ScriptaHelpNummer = 0;
            this.tbBedrijfsPostcode.ScriptaTextDUT = null;
            this.tbBedrijfsPostcode.ScriptaTextENG = null;
            this.tbBedrijfsPostcode.ScriptaTextGER = null;
            this.tbBedrijfsPostcode.ScriptaTijdVeld = false;
            this.tbBedrijfsPostcode.ScriptaToolTipENG = null;
            this.tbBedrijfsPostcode.ScriptaVeld = false;
            this.tbBedrijfsPostcode.Size = new System.Drawing.Size(52, 20);
            this.tbBedrijfsPostcode.TabIndex = 42;
            this.tbBedrijfsPostcode.TextOld = null;
            // 
            // tbBedrijfsplaats
            // 
            this.tbBedrijfsplaats.ContextHelpID = "tbBedrijfsplaats";
            this.tbBedrijfsplaats.Enabled = false;
            this.tbBedrijfsplaats.Location = new System.Drawing.Point(902, 181);
            this.tbBedrijfsplaats.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsplaats.Name = "tbBedrijfsplaats";
            this.tbBedrijfsplaats.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsplaats.ScriptaAutoTextVeld = true;
            this.tbBedrijfsplaats.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsplaats.ScriptaDatumVeld = false;
            this.tbBedrijfsplaats.ScriptaDbType = null;
            this.tbBedrijfsplaats.ScriptaDoubleVeld = false;
            this.tbBedrijfsplaats.ScriptaHelpNummer = 0;
            this.tbBedrijfsplaats.ScriptaTextDUT = null;
            this.tbBedrijfsplaats.ScriptaTextENG = null;
            this.tbBedrijfsplaats.ScriptaTextGER = null;
            this.tbBedrijfsplaats.ScriptaTijdVeld = false;
            this.tbBedrijfsplaats.ScriptaToolTipENG = null;
            this.tbBedrijfsplaats.ScriptaVeld = false;
            this.tbBedrijfsplaats.Size = new System.Drawing.Size(178, 20);
            this.tbBedrijfsplaats.TabIndex = 43;
            this.tbBedrijfsplaats.TextOld = null;
            // 
            // scriptaLabel13
            // 
            this.scriptaLabel13.AutoSize = true;
            this.scriptaLabel13.ContextHelpID = "lblRegTelno";
            this.scriptaLabel13.Location = new System.Drawing.Point(38, 353);
            this.scriptaLabel13.Name = "scriptaLabel13";
            this.scriptaLabel13.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel13.ScriptaTextDUT = null;
            this.scriptaLabel13.ScriptaTextENG = null;
            this.scriptaLabel13.ScriptaTextGER = null;
            this.scriptaLabel13.ScriptaToolTipENG = null;
            this.scriptaLabel13.ScriptaVeld = false;
            this.scriptaLabel13.Size = new System.Drawing.Size(54, 13);
            this.scriptaLabel13.TabIndex = 44;
            this.scriptaLabel13.Text = "Certificaat";
            // 
            // tbCertificaat
            // 
            this.tbCertificaat.ContextHelpID = "tbRegTelno";
            this.tbCertificaat.Location = new System.Drawing.Point(112, 353);
            this.tbCertificaat.MaxLength = 20;
            this.tbCertificaat.Name = "tbCertificaat";
            this.tbCertificaat.ScriptaAnalyeseerVeld = true;
            this.tbCertificaat.ScriptaAutoTextVeld = true;
            this.tbCertificaat.ScriptaDatumTijdVeld = false;
            this.tbCertificaat.ScriptaDatumVeld = false;
            this.tbCertificaat.ScriptaDbType = null;
            this.tbCertificaat.ScriptaDoubleVeld = false;
            this.tbCertificaat.ScriptaHelpNummer = 0;
            this.tbCertificaat.ScriptaTextDUT = null;
            this.tbCertificaat.ScriptaTextENG = null;
            this.tbCertificaat.ScriptaTextGER = null;
            this.tbCertificaat.ScriptaTijdVeld = false;
            this.tbCertificaat.ScriptaToolTipENG = null;
            this.tbCertificaat.ScriptaVeld = false;
            this.tbCertificaat.Size = new System.Drawing.Size(151, 20);
            this.tbCertificaat.TabIndex = 45;
            this.tbCertificaat.TextOld = null;
            // 
            // scriptaLabel14
            // 
            this.scriptaLabel14.AutoSize = true;
            this.scriptaLabel14.ContextHelpID = "scriptaLabel14";
            this.scriptaLabel14.Location = new System.Drawing.Point(726, 56);
            this.scriptaLabel14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel14.Name = "scriptaLabel14";
            this.scriptaLabel14.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel14.ScriptaTextDUT = null;
            this.scriptaLabel14.ScriptaTextENG = null;
            this.scriptaLabel14.ScriptaTextGER = null;
            this.scriptaLabel14.ScriptaToolTipENG = null;
            this.scriptaLabel14.ScriptaVeld = false;
            this.scriptaLabel14.Size = new System.Drawing.Size(88, 13);
            this.scriptaLabel14.TabIndex = 46;
            this.scriptaLabel14.Text = "Bedrijfsgegevens";
            // 
            // tbBedrijfsMail
            // 
            this.tbBedrijfsMail.ContextHelpID = "tbBedrijfsPostcode";
            this.tbBedrijfsMail.Enabled = false;
            this.tbBedrijfsMail.Location = new System.Drawing.Point(835, 207);
            this.tbBedrijfsMail.Margin = new System.Windows.Forms.Padding(2);
            this.tbBedrijfsMail.Name = "tbBedrijfsMail";
            this.tbBedrijfsMail.ScriptaAnalyeseerVeld = true;
            this.tbBedrijfsMail.ScriptaAutoTextVeld = true;
            this.tbBedrijfsMail.ScriptaDatumTijdVeld = false;
            this.tbBedrijfsMail.ScriptaDatumVeld = false;
            this.tbBedrijfsMail.ScriptaDbType = null;
            this.tbBedrijfsMail.ScriptaDoubleVeld = false;
            this.tbBedrijfsMail.ScriptaHelpNummer = 0;
            this.tbBedrijfsMail.ScriptaTextDUT = null;
            this.tbBedrijfsMail.ScriptaTextENG = null;
            this.tbBedrijfsMail.ScriptaTextGER = null;
            this.tbBedrijfsMail.ScriptaTijdVeld = false;
            this.tbBedrijfsMail.ScriptaToolTipENG = null;
            this.tbBedrijfsMail.ScriptaVeld = false;
            this.tbBedrijfsMail.Size = new System.Drawing.Size(245, 20);
            this.tbBedrijfsMail.TabIndex = 48;
            this.tbBedrijfsMail.TextOld = null;
            // 
            // scriptaLabel15
            // 
            this.scriptaLabel15.AutoSize = true;
            this.scriptaLabel15.ContextHelpID = "scriptaLabel12";
            this.scriptaLabel15.Location = new System.Drawing.Point(726, 208);
            this.scriptaLabel15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel15.Name = "scriptaLabel15";
            this.scriptaLabel15.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel15.ScriptaTextDUT = null;
            this.scriptaLabel15.ScriptaTextENG = null;
            this.scriptaLabel15.ScriptaTextGER = null;
            this.scriptaLabel15.ScriptaToolTipENG = null;
            this.scriptaLabel15.ScriptaVeld = false;
            this.scriptaLabel15.Size = new System.Drawing.Size(32, 13);
            this.scriptaLabel15.TabIndex = 47;
            this.scriptaLabel15.Text = "Email";
            this.scriptaLabel15.Click += new System.EventHandler(this.scriptaLabel15_Click);
            // 
            // knDatumNotitie
            // 
            this.knDatumNotitie.ContextHelpID = "FrmBelvoBexBasisMaint.knDatumNotitie";
            this.knDatumNotitie.Location = new System.Drawing.Point(1078, 255);
            this.knDatumNotitie.Margin = new System.Windows.Forms.Padding(2);
            this.knDatumNotitie.Name = "knDatumNotitie";
            this.knDatumNotitie.pubBijbehorendeTextBox = null;
            this.knDatumNotitie.ScriptaTextDUT = null;
            this.knDatumNotitie.ScriptaTextENG = null;
            this.knDatumNotitie.ScriptaTextGER = null;
            this.knDatumNotitie.ScriptaToolTipENG = null;
            this.knDatumNotitie.ScriptaVeld = false;
            this.knDatumNotitie.Size = new System.Drawing.Size(56, 19);
            this.knDatumNotitie.TabIndex = 49;
            this.knDatumNotitie.Text = "Datum";
            this.ttScripta.SetToolTip(this.knDatumNotitie, "Voeg datum en gebruiker toe aan notitie");
            this.knDatumNotitie.UseVisualStyleBackColor = true;
            this.knDatumNotitie.Click += new System.EventHandler(this.knDatumNotitie_Click);
            // 
            // tbEinddatumRegistratie
            // 
            this.tbEinddatumRegistratie.ContextHelpID = "scriptaTextBox2";
            this.tbEinddatumRegistratie.Location = new System.Drawing.Point(625, 223);
            this.tbEinddatumRegistratie.Margin = new System.Windows.Forms.Padding(2);
            this.tbEinddatumRegistratie.Name = "tbEinddatumRegistratie";
            this.tbEinddatumRegistratie.ScriptaAnalyeseerVeld = true;
            this.tbEinddatumRegistratie.ScriptaAutoTextVeld = true;
            this.tbEinddatumRegistratie.ScriptaDatumTijdVeld = false;
            this.tbEinddatumRegistratie.ScriptaDatumVeld = true;
            this.tbEinddatumRegistratie.ScriptaDbType = null;
            this.tbEinddatumRegistratie.ScriptaDoubleVeld = false;
            this.tbEinddatumRegistratie.ScriptaHelpNummer = 0;
            this.tbEinddatumRegistratie.ScriptaTextDUT = null;
            this.tbEinddatumRegistratie.ScriptaTextENG = null;
            this.tbEinddatumRegistratie.ScriptaTextGER = null;
            this.tbEinddatumRegistratie.ScriptaTijdVeld = false;
            this.tbEinddatumRegistratie.ScriptaToolTipENG = null;
            this.tbEinddatumRegistratie.ScriptaVeld = false;
            this.tbEinddatumRegistratie.Size = new System.Drawing.Size(76, 20);
            this.tbEinddatumRegistratie.TabIndex = 51;
            this.tbEinddatumRegistratie.TextOld = null;
            // 
            // scriptaLabel16
            // 
            this.scriptaLabel16.AutoSize = true;
            this.scriptaLabel16.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel16.Location = new System.Drawing.Point(529, 225);
            this.scriptaLabel16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel16.Name = "scriptaLabel16";
            this.scriptaLabel16.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel16.ScriptaTextDUT = null;
            this.scriptaLabel16.ScriptaTextENG = null;
            this.scriptaLabel16.ScriptaTextGER = null;
            this.scriptaLabel16.ScriptaToolTipENG = null;
            this.scriptaLabel16.ScriptaVeld = false;
            this.scriptaLabel16.Size = new System.Drawing.Size(64, 13);
            this.scriptaLabel16.TabIndex = 50;
            this.scriptaLabel16.Text = "Eind Registr";
            this.ttScripta.SetToolTip(this.scriptaLabel16, "Einddatum registratie");
            // 
            // tbDatumLaattsteImport
            // 
            this.tbDatumLaattsteImport.ContextHelpID = "scriptaTextBox2";
            this.tbDatumLaattsteImport.Location = new System.Drawing.Point(625, 247);
            this.tbDatumLaattsteImport.Margin = new System.Windows.Forms.Padding(2);
            this.tbDatumLaattsteImport.Name = "tbDatumLaattsteImport";
            this.tbDatumLaattsteImport.ScriptaAnalyeseerVeld = true;
            this.tbDatumLaattsteImport.ScriptaAutoTextVeld = true;
            this.tbDatumLaattsteImport.ScriptaDatumTijdVeld = false;
            this.tbDatumLaattsteImport.ScriptaDatumVeld = true;
            this.tbDatumLaattsteImport.ScriptaDbType = null;
            this.tbDatumLaattsteImport.ScriptaDoubleVeld = false;
            this.tbDatumLaattsteImport.ScriptaHelpNummer = 0;
            this.tbDatumLaattsteImport.ScriptaTextDUT = null;
            this.tbDatumLaattsteImport.ScriptaTextENG = null;
            this.tbDatumLaattsteImport.ScriptaTextGER = null;
            this.tbDatumLaattsteImport.ScriptaTijdVeld = false;
            this.tbDatumLaattsteImport.ScriptaToolTipENG = null;
            this.tbDatumLaattsteImport.ScriptaVeld = false;
            this.tbDatumLaattsteImport.Size = new System.Drawing.Size(76, 20);
            this.tbDatumLaattsteImport.TabIndex = 53;
            this.tbDatumLaattsteImport.TextOld = null;
            this.ttScripta.SetToolTip(this.tbDatumLaattsteImport, "Laatste import datum");
            // 
            // scriptaLabel17
            // 
            this.scriptaLabel17.AutoSize = true;
            this.scriptaLabel17.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel17.Location = new System.Drawing.Point(529, 249);
            this.scriptaLabel17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel17.Name = "scriptaLabel17";
            this.scriptaLabel17.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel17.ScriptaTextDUT = null;
            this.scriptaLabel17.ScriptaTextENG = null;
            this.scriptaLabel17.ScriptaTextGER = null;
            this.scriptaLabel17.ScriptaToolTipENG = null;
            this.scriptaLabel17.ScriptaVeld = false;
            this.scriptaLabel17.Size = new System.Drawing.Size(36, 13);
            this.scriptaLabel17.TabIndex = 52;
            this.scriptaLabel17.Text = "Import";
            // 
            // frmTorroro20_RegistrantenMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1374, 497);
            this.Controls.Add(this.tbDatumLaattsteImport);
            this.Controls.Add(this.scriptaLabel17);
            this.Controls.Add(this.tbEinddatumRegistratie);
            this.Controls.Add(this.scriptaLabel16);
            this.Controls.Add(this.knDatumNotitie);
            this.Controls.Add(this.tbBedrijfsMail);
            this.Controls.Add(this.scriptaLabel15);
            this.Controls.Add(this.scriptaLabel14);
            this.Controls.Add(this.scriptaLabel13);
            this.Controls.Add(this.tbCertificaat);
            this.Controls.Add(this.tbBedrijfsplaats);
            this.Controls.Add(this.tbBedrijfsPostcode);
            this.Controls.Add(this.scriptaLabel12);
            this.Controls.Add(this.tbBedrijfsToevoeging);
            this.Controls.Add(this.tbBedrijfsHuisnummer);
            this.Controls.Add(this.tbBedrijfsKenmerk);
            this.Controls.Add(this.scriptaLabel11);
            this.Controls.Add(this.tbBedrijfsstraat);
            this.Controls.Add(this.scriptaLabel10);
            this.Controls.Add(this.tbAanvraagDatum);
            this.Controls.Add(this.scriptaLabel9);
            this.Controls.Add(this.tbDatumConcept);
            this.Controls.Add(this.scriptaLabel8);
            this.Controls.Add(this.tbDatumExamen);
            this.Controls.Add(this.scriptaLabel7);
            this.Controls.Add(this.tbDatumRegistratie);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.tbDatumStap7);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbEinddatum);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.knKiesDebiteur);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbBedrijfsNaam);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.dgvRegistrantenLogboek);
            this.Controls.Add(this.knWijzigDebiteur);
            this.Controls.Add(this.lblRegAchter);
            this.Controls.Add(this.tbRegAchter);
            this.Controls.Add(this.cbRegActief);
            this.Controls.Add(this.lblRegCode);
            this.Controls.Add(this.tbRegCode);
            this.Controls.Add(this.lblRegEmail);
            this.Controls.Add(this.tbRegEmail);
            this.Controls.Add(this.lblRegID);
            this.Controls.Add(this.tbRegID);
            this.Controls.Add(this.lblRegLastChangeDate);
            this.Controls.Add(this.tbRegLastChangeDate);
            this.Controls.Add(this.lblRegNotitie);
            this.Controls.Add(this.tbRegNotitie);
            this.Controls.Add(this.lblRegPostcode);
            this.Controls.Add(this.tbRegPostcode);
            this.Controls.Add(this.lblRegPosthuis);
            this.Controls.Add(this.tbRegPosthuis);
            this.Controls.Add(this.lblRegPostplaats);
            this.Controls.Add(this.tbRegPostplaats);
            this.Controls.Add(this.lblRegPoststraat);
            this.Controls.Add(this.tbRegPoststraat);
            this.Controls.Add(this.lblRegPosttoev);
            this.Controls.Add(this.tbRegPosttoev);
            this.Controls.Add(this.lblRegTelno);
            this.Controls.Add(this.tbRegTelno);
            this.Controls.Add(this.lblRegTussen);
            this.Controls.Add(this.tbRegTussen);
            this.Controls.Add(this.lblRegVoornaam);
            this.Controls.Add(this.tbRegVoornaam);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "frmTorroro20_RegistrantenMaint";
            this.Text = "frmTorroro20_RegistrantenMaint";
            this.Load += new System.EventHandler(this.frmTorroro20_RegistrantenMaint_Load);
            this.Shown += new System.EventHandler(this.FrmTorroro20_RegistrantenMaint_Shown);
            this.Controls.SetChildIndex(this.tbRegVoornaam, 0);
            this.Controls.SetChildIndex(this.lblRegVoornaam, 0);
            this.Controls.SetChildIndex(this.tbRegTussen, 0);
            this.Controls.SetChildIndex(this.lblRegTussen, 0);
            this.Controls.SetChildIndex(this.tbRegTelno, 0);
            this.Controls.SetChildIndex(this.lblRegTelno, 0);
            this.Controls.SetChildIndex(this.tbRegPosttoev, 0);
            this.Controls.SetChildIndex(this.lblRegPosttoev, 0);
            this.Controls.SetChildIndex(this.tbRegPoststraat, 0);
            this.Controls.SetChildIndex(this.lblRegPoststraat, 0);
            this.Controls.SetChildIndex(this.tbRegPostplaats, 0);
            this.Controls.SetChildIndex(this.lblRegPostplaats, 0);
            this.Controls.SetChildIndex(this.tbRegPosthuis, 0);
            this.Controls.SetChildIndex(this.lblRegPosthuis, 0);
            this.Controls.SetChildIndex(this.tbRegPostcode, 0);
            this.Controls.SetChildIndex(this.lblRegPostcode, 0);
            this.Controls.SetChildIndex(this.tbRegNotitie, 0);
            this.Controls.SetChildIndex(this.lblRegNotitie, 0);
            this.Controls.SetChildIndex(this.tbRegLastChangeDate, 0);
            this.Controls.SetChildIndex(this.lblRegLastChangeDate, 0);
            this.Controls.SetChildIndex(this.tbRegID, 0);
            this.Controls.SetChildIndex(this.lblRegID, 0);
            this.Controls.SetChildIndex(this.tbRegEmail, 0);
            this.Controls.SetChildIndex(this.lblRegEmail, 0);
            this.Controls.SetChildIndex(this.tbRegCode, 0);
            this.Controls.SetChildIndex(this.lblRegCode, 0);
            this.Controls.SetChildIndex(this.cbRegActief, 0);
            this.Controls.SetChildIndex(this.tbRegAchter, 0);
            this.Controls.SetChildIndex(this.lblRegAchter, 0);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.knWijzigDebiteur, 0);
            this.Controls.SetChildIndex(this.dgvRegistrantenLogboek, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsNaam, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.knKiesDebiteur, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbEinddatum, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.tbDatumStap7, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.Controls.SetChildIndex(this.tbDatumRegistratie, 0);
            this.Controls.SetChildIndex(this.scriptaLabel7, 0);
            this.Controls.SetChildIndex(this.tbDatumExamen, 0);
            this.Controls.SetChildIndex(this.scriptaLabel8, 0);
            this.Controls.SetChildIndex(this.tbDatumConcept, 0);
            this.Controls.SetChildIndex(this.scriptaLabel9, 0);
            this.Controls.SetChildIndex(this.tbAanvraagDatum, 0);
            this.Controls.SetChildIndex(this.scriptaLabel10, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsstraat, 0);
            this.Controls.SetChildIndex(this.scriptaLabel11, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsKenmerk, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsHuisnummer, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsToevoeging, 0);
            this.Controls.SetChildIndex(this.scriptaLabel12, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsPostcode, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsplaats, 0);
            this.Controls.SetChildIndex(this.tbCertificaat, 0);
            this.Controls.SetChildIndex(this.scriptaLabel13, 0);
            this.Controls.SetChildIndex(this.scriptaLabel14, 0);
            this.Controls.SetChildIndex(this.scriptaLabel15, 0);
            this.Controls.SetChildIndex(this.tbBedrijfsMail, 0);
            this.Controls.SetChildIndex(this.knDatumNotitie, 0);
            this.Controls.SetChildIndex(this.scriptaLabel16, 0);
            this.Controls.SetChildIndex(this.tbEinddatumRegistratie, 0);
            this.Controls.SetChildIndex(this.scriptaLabel17, 0);
            this.Controls.SetChildIndex(this.tbDatumLaattsteImport, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistrantenLogboek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ScriptaUtil.ScriptaLabel lblRegAchter;
        private ScriptaUtil.ScriptaTextBox tbRegAchter;
        private ScriptaUtil.ScriptaCheckBox cbRegActief;
        private ScriptaUtil.ScriptaLabel lblRegCode;
        private ScriptaUtil.ScriptaTextBox tbRegCode;
        private ScriptaUtil.ScriptaLabel lblRegEmail;
        private ScriptaUtil.ScriptaTextBox tbRegEmail;
        private ScriptaUtil.ScriptaLabel lblRegID;
        private ScriptaUtil.ScriptaTextBox tbRegID;
        private ScriptaUtil.ScriptaLabel lblRegLastChangeDate;
        private ScriptaUtil.ScriptaTextBox tbRegLastChangeDate;
        private ScriptaUtil.ScriptaLabel lblRegNotitie;
        private ScriptaUtil.ScriptaTextBox tbRegNotitie;
        private ScriptaUtil.ScriptaLabel lblRegPostcode;
        private ScriptaUtil.ScriptaTextBox tbRegPostcode;
        private ScriptaUtil.ScriptaLabel lblRegPosthuis;
        private ScriptaUtil.ScriptaTextBox tbRegPosthuis;
        private ScriptaUtil.ScriptaLabel lblRegPostplaats;
        private ScriptaUtil.ScriptaTextBox tbRegPostplaats;
        private ScriptaUtil.ScriptaLabel lblRegPoststraat;
        private ScriptaUtil.ScriptaTextBox tbRegPoststraat;
        private ScriptaUtil.ScriptaLabel lblRegPosttoev;
        private ScriptaUtil.ScriptaTextBox tbRegPosttoev;
        private ScriptaUtil.ScriptaLabel lblRegTelno;
        private ScriptaUtil.ScriptaTextBox tbRegTelno;
        private ScriptaUtil.ScriptaLabel lblRegTussen;
        private ScriptaUtil.ScriptaTextBox tbRegTussen;
        private ScriptaUtil.ScriptaLabel lblRegVoornaam;
        private ScriptaUtil.ScriptaTextBox tbRegVoornaam;
        private ScriptaUtil.ScriptaButton knWijzigDebiteur;
        private ScriptaUtil.ScriptaDataGridView dgvRegistrantenLogboek;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsNaam;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaButton knKiesDebiteur;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbEinddatum;
        private ScriptaUtil.ScriptaTextBox tbDatumStap7;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox tbDatumRegistratie;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;
        private ScriptaUtil.ScriptaTextBox tbDatumExamen;
        private ScriptaUtil.ScriptaLabel scriptaLabel7;
        private ScriptaUtil.ScriptaTextBox tbDatumConcept;
        private ScriptaUtil.ScriptaLabel scriptaLabel8;
        private ScriptaUtil.ScriptaTextBox tbAanvraagDatum;
        private ScriptaUtil.ScriptaLabel scriptaLabel9;
        private ScriptaUtil.ScriptaLabel scriptaLabel10;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsstraat;
        private ScriptaUtil.ScriptaLabel scriptaLabel11;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsKenmerk;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsHuisnummer;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsToevoeging;
        private ScriptaUtil.ScriptaLabel scriptaLabel12;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsPostcode;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsplaats;
        private ScriptaUtil.ScriptaLabel scriptaLabel13;
        private ScriptaUtil.ScriptaTextBox tbCertificaat;
        private ScriptaUtil.ScriptaLabel scriptaLabel14;
        private ScriptaUtil.ScriptaTextBox tbBedrijfsMail;
        private ScriptaUtil.ScriptaLabel scriptaLabel15;
        private ScriptaUtil.ScriptaButton knDatumNotitie;
        private ScriptaUtil.ScriptaTextBox tbEinddatumRegistratie;
        private ScriptaUtil.ScriptaLabel scriptaLabel16;
        private ScriptaUtil.ScriptaTextBox tbDatumLaattsteImport;
        private ScriptaUtil.ScriptaLabel scriptaLabel17;
    }
}
