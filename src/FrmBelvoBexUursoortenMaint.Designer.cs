namespace BelvoBex
{
    partial class FrmBelvoBexUursoortenMaint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexUursoortenMaint));
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortComputer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortGebruiker = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortNummer = new ScriptaUtil.ScriptaTextBox();
            this.cbUursoortActief = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortOmschrijving = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortCode = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            this.tbProductGroepNummer = new ScriptaUtil.ScriptaTextBox();
            this.cbUursoortDeclarabel = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel8 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortDefaultDescription = new ScriptaUtil.ScriptaTextBox();
            this.scriptaDataGridView1 = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel9 = new ScriptaUtil.ScriptaLabel();
            this.tbIngangsdatum = new ScriptaUtil.ScriptaTextBox();
            this.tbMedewerker = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel10 = new ScriptaUtil.ScriptaLabel();
            this.knBewaarTarief = new ScriptaUtil.ScriptaButton();
            this.tbTarief = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel11 = new ScriptaUtil.ScriptaLabel();
            this.cbUursoortWerkuur = new ScriptaUtil.ScriptaCheckBox();
            this.cbUursoortSaldo = new ScriptaUtil.ScriptaCheckBox();
            this.cbVerlof = new ScriptaUtil.ScriptaCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel6.Location = new System.Drawing.Point(362, 105);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(52, 13);
            this.scriptaLabel6.TabIndex = 21;
            this.scriptaLabel6.Text = "Computer";
            // 
            // tbUursoortComputer
            // 
            this.tbUursoortComputer.ContextHelpID = "tbUursoortComputer";
            this.tbUursoortComputer.Enabled = false;
            this.tbUursoortComputer.Location = new System.Drawing.Point(452, 102);
            this.tbUursoortComputer.Name = "tbUursoortComputer";
            this.tbUursoortComputer.ScriptaAnalyeseerVeld = true;
            this.tbUursoortComputer.ScriptaDatumVeld = false;
            this.tbUursoortComputer.ScriptaDbType = null;
            this.tbUursoortComputer.ScriptaDoubleVeld = false;
            this.tbUursoortComputer.ScriptaHelpNummer = 0;
            this.tbUursoortComputer.ScriptaTextDUT = null;
            this.tbUursoortComputer.ScriptaTextENG = null;
            this.tbUursoortComputer.ScriptaToolTipENG = null;
            this.tbUursoortComputer.ScriptaVeld = false;
            this.tbUursoortComputer.Size = new System.Drawing.Size(100, 20);
            this.tbUursoortComputer.TabIndex = 22;
            this.tbUursoortComputer.TextOld = null;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point(362, 79);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(38, 13);
            this.scriptaLabel5.TabIndex = 19;
            this.scriptaLabel5.Text = "Datum";
            // 
            // tbUursoortDatum
            // 
            this.tbUursoortDatum.ContextHelpID = "tbUursoortDatum";
            this.tbUursoortDatum.Enabled = false;
            this.tbUursoortDatum.Location = new System.Drawing.Point(452, 76);
            this.tbUursoortDatum.Name = "tbUursoortDatum";
            this.tbUursoortDatum.ScriptaAnalyeseerVeld = true;
            this.tbUursoortDatum.ScriptaDatumVeld = false;
            this.tbUursoortDatum.ScriptaDbType = null;
            this.tbUursoortDatum.ScriptaDoubleVeld = false;
            this.tbUursoortDatum.ScriptaHelpNummer = 0;
            this.tbUursoortDatum.ScriptaTextDUT = null;
            this.tbUursoortDatum.ScriptaTextENG = null;
            this.tbUursoortDatum.ScriptaToolTipENG = null;
            this.tbUursoortDatum.ScriptaVeld = false;
            this.tbUursoortDatum.Size = new System.Drawing.Size(100, 20);
            this.tbUursoortDatum.TabIndex = 20;
            this.tbUursoortDatum.TextOld = null;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(362, 53);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(53, 13);
            this.scriptaLabel4.TabIndex = 17;
            this.scriptaLabel4.Text = "Gebruiker";
            // 
            // tbUursoortGebruiker
            // 
            this.tbUursoortGebruiker.ContextHelpID = "tbUursoortGebruiker";
            this.tbUursoortGebruiker.Enabled = false;
            this.tbUursoortGebruiker.Location = new System.Drawing.Point(452, 50);
            this.tbUursoortGebruiker.Name = "tbUursoortGebruiker";
            this.tbUursoortGebruiker.ScriptaAnalyeseerVeld = true;
            this.tbUursoortGebruiker.ScriptaDatumVeld = false;
            this.tbUursoortGebruiker.ScriptaDbType = null;
            this.tbUursoortGebruiker.ScriptaDoubleVeld = false;
            this.tbUursoortGebruiker.ScriptaHelpNummer = 0;
            this.tbUursoortGebruiker.ScriptaTextDUT = null;
            this.tbUursoortGebruiker.ScriptaTextENG = null;
            this.tbUursoortGebruiker.ScriptaToolTipENG = null;
            this.tbUursoortGebruiker.ScriptaVeld = false;
            this.tbUursoortGebruiker.Size = new System.Drawing.Size(100, 20);
            this.tbUursoortGebruiker.TabIndex = 18;
            this.tbUursoortGebruiker.TextOld = null;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(362, 27);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(46, 13);
            this.scriptaLabel3.TabIndex = 15;
            this.scriptaLabel3.Text = "Nummer";
            // 
            // tbUursoortNummer
            // 
            this.tbUursoortNummer.ContextHelpID = "tbUursoortNummer";
            this.tbUursoortNummer.Enabled = false;
            this.tbUursoortNummer.Location = new System.Drawing.Point(452, 24);
            this.tbUursoortNummer.Name = "tbUursoortNummer";
            this.tbUursoortNummer.ScriptaAnalyeseerVeld = true;
            this.tbUursoortNummer.ScriptaDatumVeld = false;
            this.tbUursoortNummer.ScriptaDbType = null;
            this.tbUursoortNummer.ScriptaDoubleVeld = false;
            this.tbUursoortNummer.ScriptaHelpNummer = 0;
            this.tbUursoortNummer.ScriptaTextDUT = null;
            this.tbUursoortNummer.ScriptaTextENG = null;
            this.tbUursoortNummer.ScriptaToolTipENG = null;
            this.tbUursoortNummer.ScriptaVeld = false;
            this.tbUursoortNummer.Size = new System.Drawing.Size(100, 20);
            this.tbUursoortNummer.TabIndex = 16;
            this.tbUursoortNummer.TextOld = null;
            // 
            // cbUursoortActief
            // 
            this.cbUursoortActief.Adjustable = false;
            this.cbUursoortActief.AutoSize = true;
            this.cbUursoortActief.Checked = true;
            this.cbUursoortActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUursoortActief.ContextHelpID = "cbUursoortActief";
            this.cbUursoortActief.Location = new System.Drawing.Point(106, 211);
            this.cbUursoortActief.Name = "cbUursoortActief";
            this.cbUursoortActief.ScriptaBevoegdheidNummer = 0;
            this.cbUursoortActief.ScriptaTextENG = null;
            this.cbUursoortActief.ScriptaToolTipENG = null;
            this.cbUursoortActief.ScriptaVeld = false;
            this.cbUursoortActief.Size = new System.Drawing.Size(53, 17);
            this.cbUursoortActief.TabIndex = 27;
            this.cbUursoortActief.Text = "Actief";
            this.cbUursoortActief.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(16, 118);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel2.TabIndex = 25;
            this.scriptaLabel2.Text = "Omschrijving";
            // 
            // tbUursoortOmschrijving
            // 
            this.tbUursoortOmschrijving.ContextHelpID = "tbUursoortOmschrijving";
            this.tbUursoortOmschrijving.Location = new System.Drawing.Point(106, 115);
            this.tbUursoortOmschrijving.Name = "tbUursoortOmschrijving";
            this.tbUursoortOmschrijving.ScriptaAnalyeseerVeld = true;
            this.tbUursoortOmschrijving.ScriptaDatumVeld = false;
            this.tbUursoortOmschrijving.ScriptaDbType = null;
            this.tbUursoortOmschrijving.ScriptaDoubleVeld = false;
            this.tbUursoortOmschrijving.ScriptaHelpNummer = 0;
            this.tbUursoortOmschrijving.ScriptaTextDUT = null;
            this.tbUursoortOmschrijving.ScriptaTextENG = null;
            this.tbUursoortOmschrijving.ScriptaToolTipENG = null;
            this.tbUursoortOmschrijving.ScriptaVeld = false;
            this.tbUursoortOmschrijving.Size = new System.Drawing.Size(186, 20);
            this.tbUursoortOmschrijving.TabIndex = 26;
            this.tbUursoortOmschrijving.TextOld = null;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(16, 92);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(32, 13);
            this.scriptaLabel1.TabIndex = 23;
            this.scriptaLabel1.Text = "Code";
            // 
            // tbUursoortCode
            // 
            this.tbUursoortCode.ContextHelpID = "tbUursoortCode";
            this.tbUursoortCode.Location = new System.Drawing.Point(106, 89);
            this.tbUursoortCode.Name = "tbUursoortCode";
            this.tbUursoortCode.ScriptaAnalyeseerVeld = true;
            this.tbUursoortCode.ScriptaDatumVeld = false;
            this.tbUursoortCode.ScriptaDbType = null;
            this.tbUursoortCode.ScriptaDoubleVeld = false;
            this.tbUursoortCode.ScriptaHelpNummer = 0;
            this.tbUursoortCode.ScriptaTextDUT = null;
            this.tbUursoortCode.ScriptaTextENG = null;
            this.tbUursoortCode.ScriptaToolTipENG = null;
            this.tbUursoortCode.ScriptaVeld = false;
            this.tbUursoortCode.Size = new System.Drawing.Size(53, 20);
            this.tbUursoortCode.TabIndex = 24;
            this.tbUursoortCode.TextOld = null;
            // 
            // scriptaLabel7
            // 
            this.scriptaLabel7.AutoSize = true;
            this.scriptaLabel7.ContextHelpID = "scriptaLabel7";
            this.scriptaLabel7.Location = new System.Drawing.Point(16, 169);
            this.scriptaLabel7.Name = "scriptaLabel7";
            this.scriptaLabel7.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel7.ScriptaTextDUT = null;
            this.scriptaLabel7.ScriptaTextENG = null;
            this.scriptaLabel7.ScriptaTextGER = null;
            this.scriptaLabel7.ScriptaToolTipENG = null;
            this.scriptaLabel7.ScriptaVeld = false;
            this.scriptaLabel7.Size = new System.Drawing.Size(71, 13);
            this.scriptaLabel7.TabIndex = 28;
            this.scriptaLabel7.Text = "Productgroep";
            // 
            // tbProductGroepNummer
            // 
            this.tbProductGroepNummer.ContextHelpID = "tbProductGroepNummer";
            this.tbProductGroepNummer.Location = new System.Drawing.Point(106, 166);
            this.tbProductGroepNummer.Name = "tbProductGroepNummer";
            this.tbProductGroepNummer.ScriptaAnalyeseerVeld = true;
            this.tbProductGroepNummer.ScriptaDatumVeld = false;
            this.tbProductGroepNummer.ScriptaDbType = null;
            this.tbProductGroepNummer.ScriptaDoubleVeld = false;
            this.tbProductGroepNummer.ScriptaHelpNummer = 0;
            this.tbProductGroepNummer.ScriptaTextDUT = null;
            this.tbProductGroepNummer.ScriptaTextENG = null;
            this.tbProductGroepNummer.ScriptaToolTipENG = null;
            this.tbProductGroepNummer.ScriptaVeld = false;
            this.tbProductGroepNummer.Size = new System.Drawing.Size(53, 20);
            this.tbProductGroepNummer.TabIndex = 29;
            this.tbProductGroepNummer.TextOld = null;
            // 
            // cbUursoortDeclarabel
            // 
            this.cbUursoortDeclarabel.Adjustable = false;
            this.cbUursoortDeclarabel.AutoSize = true;
            this.cbUursoortDeclarabel.Checked = true;
            this.cbUursoortDeclarabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUursoortDeclarabel.ContextHelpID = "cbUursoortDeclarabel";
            this.cbUursoortDeclarabel.Location = new System.Drawing.Point(175, 211);
            this.cbUursoortDeclarabel.Name = "cbUursoortDeclarabel";
            this.cbUursoortDeclarabel.ScriptaBevoegdheidNummer = 0;
            this.cbUursoortDeclarabel.ScriptaTextENG = null;
            this.cbUursoortDeclarabel.ScriptaToolTipENG = null;
            this.cbUursoortDeclarabel.ScriptaVeld = false;
            this.cbUursoortDeclarabel.Size = new System.Drawing.Size(77, 17);
            this.cbUursoortDeclarabel.TabIndex = 30;
            this.cbUursoortDeclarabel.Text = "Declarabal";
            this.cbUursoortDeclarabel.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel8
            // 
            this.scriptaLabel8.AutoSize = true;
            this.scriptaLabel8.ContextHelpID = "scriptaLabel8";
            this.scriptaLabel8.Location = new System.Drawing.Point(16, 144);
            this.scriptaLabel8.Name = "scriptaLabel8";
            this.scriptaLabel8.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel8.ScriptaTextDUT = null;
            this.scriptaLabel8.ScriptaTextENG = null;
            this.scriptaLabel8.ScriptaTextGER = null;
            this.scriptaLabel8.ScriptaToolTipENG = null;
            this.scriptaLabel8.ScriptaVeld = false;
            this.scriptaLabel8.Size = new System.Drawing.Size(56, 13);
            this.scriptaLabel8.TabIndex = 31;
            this.scriptaLabel8.Text = "Standaard";
            this.scriptaLabel8.Click += new System.EventHandler(this.scriptaLabel8_Click);
            // 
            // tbUursoortDefaultDescription
            // 
            this.tbUursoortDefaultDescription.ContextHelpID = "tbUursoortDefaultDescription";
            this.tbUursoortDefaultDescription.Location = new System.Drawing.Point(106, 141);
            this.tbUursoortDefaultDescription.Name = "tbUursoortDefaultDescription";
            this.tbUursoortDefaultDescription.ScriptaAnalyeseerVeld = true;
            this.tbUursoortDefaultDescription.ScriptaDatumVeld = false;
            this.tbUursoortDefaultDescription.ScriptaDbType = null;
            this.tbUursoortDefaultDescription.ScriptaDoubleVeld = false;
            this.tbUursoortDefaultDescription.ScriptaHelpNummer = 0;
            this.tbUursoortDefaultDescription.ScriptaTextDUT = null;
            this.tbUursoortDefaultDescription.ScriptaTextENG = null;
            this.tbUursoortDefaultDescription.ScriptaToolTipENG = null;
            this.tbUursoortDefaultDescription.ScriptaVeld = false;
            this.tbUursoortDefaultDescription.Size = new System.Drawing.Size(186, 20);
            this.tbUursoortDefaultDescription.TabIndex = 32;
            this.tbUursoortDefaultDescription.TextOld = null;
            this.ttScripta.SetToolTip(this.tbUursoortDefaultDescription, "Standaardwaarde als deze uursoort gekozen wordt (mag leeg blijven)");
            // 
            // scriptaDataGridView1
            // 
            this.scriptaDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scriptaDataGridView1.ContextHelpID = "scriptaDataGridView1";
            this.scriptaDataGridView1.Location = new System.Drawing.Point(19, 299);
            this.scriptaDataGridView1.Name = "scriptaDataGridView1";
            this.scriptaDataGridView1.ScriptaVeld = false;
            this.scriptaDataGridView1.Size = new System.Drawing.Size(533, 130);
            this.scriptaDataGridView1.TabIndex = 33;
            // 
            // scriptaLabel9
            // 
            this.scriptaLabel9.AutoSize = true;
            this.scriptaLabel9.ContextHelpID = "scriptaLabel9";
            this.scriptaLabel9.Location = new System.Drawing.Point(16, 262);
            this.scriptaLabel9.Name = "scriptaLabel9";
            this.scriptaLabel9.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel9.ScriptaTextDUT = null;
            this.scriptaLabel9.ScriptaTextENG = null;
            this.scriptaLabel9.ScriptaTextGER = null;
            this.scriptaLabel9.ScriptaToolTipENG = null;
            this.scriptaLabel9.ScriptaVeld = false;
            this.scriptaLabel9.Size = new System.Drawing.Size(74, 13);
            this.scriptaLabel9.TabIndex = 34;
            this.scriptaLabel9.Text = "Ingangsdatum";
            // 
            // tbIngangsdatum
            // 
            this.tbIngangsdatum.ContextHelpID = "tbIngangsdatum";
            this.tbIngangsdatum.Location = new System.Drawing.Point(19, 278);
            this.tbIngangsdatum.Name = "tbIngangsdatum";
            this.tbIngangsdatum.ScriptaAnalyeseerVeld = true;
            this.tbIngangsdatum.ScriptaDatumVeld = false;
            this.tbIngangsdatum.ScriptaDbType = null;
            this.tbIngangsdatum.ScriptaDoubleVeld = false;
            this.tbIngangsdatum.ScriptaHelpNummer = 0;
            this.tbIngangsdatum.ScriptaTextDUT = null;
            this.tbIngangsdatum.ScriptaTextENG = null;
            this.tbIngangsdatum.ScriptaToolTipENG = null;
            this.tbIngangsdatum.ScriptaVeld = false;
            this.tbIngangsdatum.Size = new System.Drawing.Size(100, 20);
            this.tbIngangsdatum.TabIndex = 35;
            this.tbIngangsdatum.TextOld = null;
            // 
            // tbMedewerker
            // 
            this.tbMedewerker.ContextHelpID = "tbMedewerker";
            this.tbMedewerker.Location = new System.Drawing.Point(231, 278);
            this.tbMedewerker.Name = "tbMedewerker";
            this.tbMedewerker.ScriptaAnalyeseerVeld = true;
            this.tbMedewerker.ScriptaDatumVeld = false;
            this.tbMedewerker.ScriptaDbType = null;
            this.tbMedewerker.ScriptaDoubleVeld = false;
            this.tbMedewerker.ScriptaHelpNummer = 0;
            this.tbMedewerker.ScriptaTextDUT = null;
            this.tbMedewerker.ScriptaTextENG = null;
            this.tbMedewerker.ScriptaToolTipENG = null;
            this.tbMedewerker.ScriptaVeld = false;
            this.tbMedewerker.Size = new System.Drawing.Size(100, 20);
            this.tbMedewerker.TabIndex = 37;
            this.tbMedewerker.TextOld = null;
            this.ttScripta.SetToolTip(this.tbMedewerker, "Kies alleen een medewerker als het tarief specifiek voor die medewerker moet gelden" +
        "");
            // 
            // scriptaLabel10
            // 
            this.scriptaLabel10.AutoSize = true;
            this.scriptaLabel10.ContextHelpID = "scriptaLabel10";
            this.scriptaLabel10.Location = new System.Drawing.Point(228, 262);
            this.scriptaLabel10.Name = "scriptaLabel10";
            this.scriptaLabel10.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel10.ScriptaTextDUT = null;
            this.scriptaLabel10.ScriptaTextENG = null;
            this.scriptaLabel10.ScriptaTextGER = null;
            this.scriptaLabel10.ScriptaToolTipENG = null;
            this.scriptaLabel10.ScriptaVeld = false;
            this.scriptaLabel10.Size = new System.Drawing.Size(118, 13);
            this.scriptaLabel10.TabIndex = 36;
            this.scriptaLabel10.Text = "Medewerker (optioneel)";
            // 
            // knBewaarTarief
            // 
            this.knBewaarTarief.ContextHelpID = "FrmBelvoBexBasisMaint.knBewaarTarief";
            this.knBewaarTarief.Location = new System.Drawing.Point(337, 278);
            this.knBewaarTarief.Name = "knBewaarTarief";
            this.knBewaarTarief.pubBijbehorendeTextBox = null;
            this.knBewaarTarief.ScriptaTextENG = null;
            this.knBewaarTarief.ScriptaToolTipENG = null;
            this.knBewaarTarief.ScriptaVeld = false;
            this.knBewaarTarief.Size = new System.Drawing.Size(61, 23);
            this.knBewaarTarief.TabIndex = 38;
            this.knBewaarTarief.Text = "Bewaar";
            this.knBewaarTarief.UseVisualStyleBackColor = true;
            this.knBewaarTarief.Click += new System.EventHandler(this.knBewaarTarief_Click);
            // 
            // tbTarief
            // 
            this.tbTarief.ContextHelpID = "tbTarief";
            this.tbTarief.Location = new System.Drawing.Point(125, 278);
            this.tbTarief.Name = "tbTarief";
            this.tbTarief.ScriptaAnalyeseerVeld = true;
            this.tbTarief.ScriptaDatumVeld = false;
            this.tbTarief.ScriptaDbType = null;
            this.tbTarief.ScriptaDoubleVeld = false;
            this.tbTarief.ScriptaHelpNummer = 0;
            this.tbTarief.ScriptaTextDUT = null;
            this.tbTarief.ScriptaTextENG = null;
            this.tbTarief.ScriptaToolTipENG = null;
            this.tbTarief.ScriptaVeld = false;
            this.tbTarief.Size = new System.Drawing.Size(100, 20);
            this.tbTarief.TabIndex = 40;
            this.tbTarief.TextOld = null;
            // 
            // scriptaLabel11
            // 
            this.scriptaLabel11.AutoSize = true;
            this.scriptaLabel11.ContextHelpID = "scriptaLabel11";
            this.scriptaLabel11.Location = new System.Drawing.Point(122, 262);
            this.scriptaLabel11.Name = "scriptaLabel11";
            this.scriptaLabel11.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel11.ScriptaTextDUT = null;
            this.scriptaLabel11.ScriptaTextENG = null;
            this.scriptaLabel11.ScriptaTextGER = null;
            this.scriptaLabel11.ScriptaToolTipENG = null;
            this.scriptaLabel11.ScriptaVeld = false;
            this.scriptaLabel11.Size = new System.Drawing.Size(34, 13);
            this.scriptaLabel11.TabIndex = 39;
            this.scriptaLabel11.Text = "Tarief";
            // 
            // cbUursoortWerkuur
            // 
            this.cbUursoortWerkuur.Adjustable = false;
            this.cbUursoortWerkuur.AutoSize = true;
            this.cbUursoortWerkuur.ContextHelpID = "cbUursoortWerkuur";
            this.cbUursoortWerkuur.Location = new System.Drawing.Point(258, 211);
            this.cbUursoortWerkuur.Name = "cbUursoortWerkuur";
            this.cbUursoortWerkuur.ScriptaBevoegdheidNummer = 0;
            this.cbUursoortWerkuur.ScriptaTextENG = null;
            this.cbUursoortWerkuur.ScriptaToolTipENG = null;
            this.cbUursoortWerkuur.ScriptaVeld = false;
            this.cbUursoortWerkuur.Size = new System.Drawing.Size(52, 17);
            this.cbUursoortWerkuur.TabIndex = 41;
            this.cbUursoortWerkuur.Text = "Werk";
            this.ttScripta.SetToolTip(this.cbUursoortWerkuur, "Telt deze uursoort als gewerkte uren? ");
            this.cbUursoortWerkuur.UseVisualStyleBackColor = true;
            // 
            // cbUursoortSaldo
            // 
            this.cbUursoortSaldo.Adjustable = false;
            this.cbUursoortSaldo.AutoSize = true;
            this.cbUursoortSaldo.ContextHelpID = "cbUursoortSaldo";
            this.cbUursoortSaldo.Location = new System.Drawing.Point(316, 211);
            this.cbUursoortSaldo.Name = "cbUursoortSaldo";
            this.cbUursoortSaldo.ScriptaBevoegdheidNummer = 0;
            this.cbUursoortSaldo.ScriptaTextENG = null;
            this.cbUursoortSaldo.ScriptaToolTipENG = null;
            this.cbUursoortSaldo.ScriptaVeld = true;
            this.cbUursoortSaldo.Size = new System.Drawing.Size(53, 17);
            this.cbUursoortSaldo.TabIndex = 42;
            this.cbUursoortSaldo.Text = "Saldo";
            this.ttScripta.SetToolTip(this.cbUursoortSaldo, "Hou saldo van deze uursoort bij");
            this.cbUursoortSaldo.UseVisualStyleBackColor = true;
            // 
            // cbVerlof
            // 
            this.cbVerlof.Adjustable = false;
            this.cbVerlof.AutoSize = true;
            this.cbVerlof.ContextHelpID = "cbVerlof";
            this.cbVerlof.Location = new System.Drawing.Point(375, 211);
            this.cbVerlof.Name = "cbVerlof";
            this.cbVerlof.ScriptaBevoegdheidNummer = 0;
            this.cbVerlof.ScriptaTextENG = null;
            this.cbVerlof.ScriptaToolTipENG = null;
            this.cbVerlof.ScriptaVeld = false;
            this.cbVerlof.Size = new System.Drawing.Size(53, 17);
            this.cbVerlof.TabIndex = 43;
            this.cbVerlof.Text = "Verlof";
            this.ttScripta.SetToolTip(this.cbVerlof, "Uursoort gaat ten laste van medewerker verlof");
            this.cbVerlof.UseVisualStyleBackColor = true;
            // 
            // FrmBelvoBexUursoortenMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 441);
            this.Controls.Add(this.cbVerlof);
            this.Controls.Add(this.cbUursoortSaldo);
            this.Controls.Add(this.cbUursoortWerkuur);
            this.Controls.Add(this.tbTarief);
            this.Controls.Add(this.scriptaLabel11);
            this.Controls.Add(this.knBewaarTarief);
            this.Controls.Add(this.tbMedewerker);
            this.Controls.Add(this.scriptaLabel10);
            this.Controls.Add(this.tbIngangsdatum);
            this.Controls.Add(this.scriptaLabel9);
            this.Controls.Add(this.scriptaDataGridView1);
            this.Controls.Add(this.scriptaLabel8);
            this.Controls.Add(this.tbUursoortDefaultDescription);
            this.Controls.Add(this.cbUursoortDeclarabel);
            this.Controls.Add(this.scriptaLabel7);
            this.Controls.Add(this.tbProductGroepNummer);
            this.Controls.Add(this.cbUursoortActief);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbUursoortOmschrijving);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.tbUursoortCode);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.tbUursoortComputer);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbUursoortDatum);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbUursoortGebruiker);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbUursoortNummer);
            this.Name = "FrmBelvoBexUursoortenMaint";
            this.Text = "FrmBelvoBexUursoortenMaint";
            this.Shown += new System.EventHandler(this.FrmBelvoBexUursoortenMaint_Shown);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.tbUursoortNummer, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbUursoortGebruiker, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbUursoortDatum, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.tbUursoortComputer, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.Controls.SetChildIndex(this.tbUursoortCode, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbUursoortOmschrijving, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.cbUursoortActief, 0);
            this.Controls.SetChildIndex(this.tbProductGroepNummer, 0);
            this.Controls.SetChildIndex(this.scriptaLabel7, 0);
            this.Controls.SetChildIndex(this.cbUursoortDeclarabel, 0);
            this.Controls.SetChildIndex(this.tbUursoortDefaultDescription, 0);
            this.Controls.SetChildIndex(this.scriptaLabel8, 0);
            this.Controls.SetChildIndex(this.scriptaDataGridView1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel9, 0);
            this.Controls.SetChildIndex(this.tbIngangsdatum, 0);
            this.Controls.SetChildIndex(this.scriptaLabel10, 0);
            this.Controls.SetChildIndex(this.tbMedewerker, 0);
            this.Controls.SetChildIndex(this.knBewaarTarief, 0);
            this.Controls.SetChildIndex(this.scriptaLabel11, 0);
            this.Controls.SetChildIndex(this.tbTarief, 0);
            this.Controls.SetChildIndex(this.cbUursoortWerkuur, 0);
            this.Controls.SetChildIndex(this.cbUursoortSaldo, 0);
            this.Controls.SetChildIndex(this.cbVerlof, 0);
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ScriptaUtil.ScriptaLabel scriptaLabel6;
        private ScriptaUtil.ScriptaTextBox tbUursoortComputer;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox tbUursoortDatum;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbUursoortGebruiker;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbUursoortNummer;
        private ScriptaUtil.ScriptaCheckBox cbUursoortActief;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbUursoortOmschrijving;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbUursoortCode;
        private ScriptaUtil.ScriptaLabel scriptaLabel7;
        private ScriptaUtil.ScriptaTextBox tbProductGroepNummer;
        private ScriptaUtil.ScriptaCheckBox cbUursoortDeclarabel;
        private ScriptaUtil.ScriptaLabel scriptaLabel8;
        private ScriptaUtil.ScriptaTextBox tbUursoortDefaultDescription;
        private ScriptaUtil.ScriptaDataGridView scriptaDataGridView1;
        private ScriptaUtil.ScriptaLabel scriptaLabel9;
        private ScriptaUtil.ScriptaTextBox tbIngangsdatum;
        private ScriptaUtil.ScriptaTextBox tbMedewerker;
        private ScriptaUtil.ScriptaLabel scriptaLabel10;
        private ScriptaUtil.ScriptaButton knBewaarTarief;
        private ScriptaUtil.ScriptaTextBox tbTarief;
        private ScriptaUtil.ScriptaLabel scriptaLabel11;
        private ScriptaUtil.ScriptaCheckBox cbUursoortWerkuur;
        private ScriptaUtil.ScriptaCheckBox cbUursoortSaldo;
        private ScriptaUtil.ScriptaCheckBox cbVerlof;
    }
}
