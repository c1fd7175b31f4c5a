namespace BelvoBex.Torroro20
{
    partial class FrmTorroroAVUitwissel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTorroroAVUitwissel));
            this.cbTestBijlage = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaCheckBox3 = new ScriptaUtil.ScriptaCheckBox();
            this.cbDebiteurenNaarAV = new ScriptaUtil.ScriptaCheckBox();
            this.cbConceptenNaarAV = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbHuidigeAdministratie = new ScriptaUtil.ScriptaTextBox();
            this.knAVDebiteuren = new ScriptaUtil.ScriptaButton();
            this.scriptaPanel1 = new ScriptaUtil.ScriptaPanel();
            this.knTestBijlage = new ScriptaUtil.ScriptaButton();
            this.knAVConcepten = new ScriptaUtil.ScriptaButton();
            this.KnDebiteuren2AV = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.scriptaPanel2 = new ScriptaUtil.ScriptaPanel();
            this.scriptaLabel9 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel8 = new ScriptaUtil.ScriptaLabel();
            this.knJournaalAV = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            this.knOpenItemImportVerwerken = new ScriptaUtil.ScriptaButton();
            this.knLaatsteAVFoutmelding = new ScriptaUtil.ScriptaButton();
            this.cbAVLaatsteFoutmelding = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.knAVLicentieNaam = new ScriptaUtil.ScriptaButton();
            this.cbAVLicentienaam = new ScriptaUtil.ScriptaCheckBox();
            this.knOpenPosten = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.knDocumentKoppelingen = new ScriptaUtil.ScriptaButton();
            this.cbOpenstaandePosten = new ScriptaUtil.ScriptaCheckBox();
            this.rptVerzamelFactuur = new FastReport.Report();
            this.TbUitwisselmelding = new ScriptaUtil.ScriptaTextBox();
            this.scriptaPanel1.SuspendLayout();
            this.scriptaPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptVerzamelFactuur)).BeginInit();
            this.SuspendLayout();
            // 
            // cbTestBijlage
            // 
            this.cbTestBijlage.Adjustable = false;
            this.cbTestBijlage.AutoSize = true;
            this.cbTestBijlage.Checked = true;
            this.cbTestBijlage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTestBijlage.ContextHelpID = "scriptaCheckBox1";
            this.cbTestBijlage.Location = new System.Drawing.Point(84, 92);
            this.cbTestBijlage.Margin = new System.Windows.Forms.Padding(2);
            this.cbTestBijlage.Name = "cbTestBijlage";
            this.cbTestBijlage.ScriptaBevoegdheidNummer = 0;
            this.cbTestBijlage.ScriptaIDInt = 0;
            this.cbTestBijlage.ScriptaTextDUT = null;
            this.cbTestBijlage.ScriptaTextENG = null;
            this.cbTestBijlage.ScriptaTextGER = null;
            this.cbTestBijlage.ScriptaToolTipENG = null;
            this.cbTestBijlage.ScriptaVeld = false;
            this.cbTestBijlage.Size = new System.Drawing.Size(123, 17);
            this.cbTestBijlage.TabIndex = 11;
            this.cbTestBijlage.Text = "Test bijlage W-Schijf";
            this.ttScripta.SetToolTip(this.cbTestBijlage, "Test of bijlagen op de W-Schijf geschreven kunnen worden");
            this.cbTestBijlage.UseVisualStyleBackColor = true;
            this.cbTestBijlage.Visible = false;
            // 
            // scriptaCheckBox3
            // 
            this.scriptaCheckBox3.Adjustable = false;
            this.scriptaCheckBox3.AutoSize = true;
            this.scriptaCheckBox3.Checked = true;
            this.scriptaCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.scriptaCheckBox3.ContextHelpID = "scriptaCheckBox1";
            this.scriptaCheckBox3.Location = new System.Drawing.Point(84, 58);
            this.scriptaCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.scriptaCheckBox3.Name = "scriptaCheckBox3";
            this.scriptaCheckBox3.ScriptaBevoegdheidNummer = 0;
            this.scriptaCheckBox3.ScriptaIDInt = 0;
            this.scriptaCheckBox3.ScriptaTextDUT = null;
            this.scriptaCheckBox3.ScriptaTextENG = null;
            this.scriptaCheckBox3.ScriptaTextGER = null;
            this.scriptaCheckBox3.ScriptaToolTipENG = null;
            this.scriptaCheckBox3.ScriptaVeld = false;
            this.scriptaCheckBox3.Size = new System.Drawing.Size(112, 17);
            this.scriptaCheckBox3.TabIndex = 10;
            this.scriptaCheckBox3.Text = "scriptaCheckBox3";
            this.scriptaCheckBox3.UseVisualStyleBackColor = true;
            this.scriptaCheckBox3.Visible = false;
            // 
            // cbDebiteurenNaarAV
            // 
            this.cbDebiteurenNaarAV.Adjustable = false;
            this.cbDebiteurenNaarAV.AutoSize = true;
            this.cbDebiteurenNaarAV.Checked = true;
            this.cbDebiteurenNaarAV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDebiteurenNaarAV.ContextHelpID = "scriptaCheckBox1";
            this.cbDebiteurenNaarAV.Location = new System.Drawing.Point(84, 36);
            this.cbDebiteurenNaarAV.Margin = new System.Windows.Forms.Padding(2);
            this.cbDebiteurenNaarAV.Name = "cbDebiteurenNaarAV";
            this.cbDebiteurenNaarAV.ScriptaBevoegdheidNummer = 0;
            this.cbDebiteurenNaarAV.ScriptaIDInt = 0;
            this.cbDebiteurenNaarAV.ScriptaTextDUT = null;
            this.cbDebiteurenNaarAV.ScriptaTextENG = null;
            this.cbDebiteurenNaarAV.ScriptaTextGER = null;
            this.cbDebiteurenNaarAV.ScriptaToolTipENG = null;
            this.cbDebiteurenNaarAV.ScriptaVeld = false;
            this.cbDebiteurenNaarAV.Size = new System.Drawing.Size(78, 17);
            this.cbDebiteurenNaarAV.TabIndex = 9;
            this.cbDebiteurenNaarAV.Text = "Debiteuren";
            this.ttScripta.SetToolTip(this.cbDebiteurenNaarAV, "Zet nieuwe debiteuren over naar AccountView");
            this.cbDebiteurenNaarAV.UseVisualStyleBackColor = true;
            // 
            // cbConceptenNaarAV
            // 
            this.cbConceptenNaarAV.Adjustable = false;
            this.cbConceptenNaarAV.AutoSize = true;
            this.cbConceptenNaarAV.Checked = true;
            this.cbConceptenNaarAV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbConceptenNaarAV.ContextHelpID = "scriptaCheckBox1";
            this.cbConceptenNaarAV.Location = new System.Drawing.Point(84, 14);
            this.cbConceptenNaarAV.Margin = new System.Windows.Forms.Padding(2);
            this.cbConceptenNaarAV.Name = "cbConceptenNaarAV";
            this.cbConceptenNaarAV.ScriptaBevoegdheidNummer = 0;
            this.cbConceptenNaarAV.ScriptaIDInt = 0;
            this.cbConceptenNaarAV.ScriptaTextDUT = null;
            this.cbConceptenNaarAV.ScriptaTextENG = null;
            this.cbConceptenNaarAV.ScriptaTextGER = null;
            this.cbConceptenNaarAV.ScriptaToolTipENG = null;
            this.cbConceptenNaarAV.ScriptaVeld = false;
            this.cbConceptenNaarAV.Size = new System.Drawing.Size(152, 17);
            this.cbConceptenNaarAV.TabIndex = 8;
            this.cbConceptenNaarAV.Text = "Concepten (en debiteuren)";
            this.ttScripta.SetToolTip(this.cbConceptenNaarAV, "Zet klaarstaande conceptfacturen over naar AccountView");
            this.cbConceptenNaarAV.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scriptaLabel1.Location = new System.Drawing.Point(86, 87);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(573, 31);
            this.scriptaLabel1.TabIndex = 6;
            this.scriptaLabel1.Text = "Uitwisselen Torroro registratie en AccountView";
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(97, 122);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(104, 13);
            this.scriptaLabel2.TabIndex = 12;
            this.scriptaLabel2.Text = "Huidige administratie";
            // 
            // tbHuidigeAdministratie
            // 
            this.tbHuidigeAdministratie.ContextHelpID = "tbHuidigeAdministratie";
            this.tbHuidigeAdministratie.Location = new System.Drawing.Point(232, 119);
            this.tbHuidigeAdministratie.Margin = new System.Windows.Forms.Padding(2);
            this.tbHuidigeAdministratie.Name = "tbHuidigeAdministratie";
            this.tbHuidigeAdministratie.ReadOnly = true;
            this.tbHuidigeAdministratie.ScriptaAnalyeseerVeld = true;
            this.tbHuidigeAdministratie.ScriptaAutoTextVeld = true;
            this.tbHuidigeAdministratie.ScriptaDatumTijdVeld = false;
            this.tbHuidigeAdministratie.ScriptaDatumVeld = false;
            this.tbHuidigeAdministratie.ScriptaDbType = null;
            this.tbHuidigeAdministratie.ScriptaDoubleVeld = false;
            this.tbHuidigeAdministratie.ScriptaHelpNummer = 0;
            this.tbHuidigeAdministratie.ScriptaTextDUT = null;
            this.tbHuidigeAdministratie.ScriptaTextENG = null;
            this.tbHuidigeAdministratie.ScriptaTextGER = null;
            this.tbHuidigeAdministratie.ScriptaTijdVeld = false;
            this.tbHuidigeAdministratie.ScriptaToolTipENG = null;
            this.tbHuidigeAdministratie.ScriptaVeld = false;
            this.tbHuidigeAdministratie.Size = new System.Drawing.Size(133, 20);
            this.tbHuidigeAdministratie.TabIndex = 13;
            this.tbHuidigeAdministratie.TextOld = null;
            this.ttScripta.SetToolTip(this.tbHuidigeAdministratie, "Gegevens worden uitgewisseld met de huidige administratie");
            // 
            // knAVDebiteuren
            // 
            this.knAVDebiteuren.ContextHelpID = "FrmTorroroBasis.knAVDebiteuren";
            this.knAVDebiteuren.Location = new System.Drawing.Point(22, 20);
            this.knAVDebiteuren.Name = "knAVDebiteuren";
            this.knAVDebiteuren.pubBijbehorendeTextBox = null;
            this.knAVDebiteuren.ScriptaTextDUT = null;
            this.knAVDebiteuren.ScriptaTextENG = null;
            this.knAVDebiteuren.ScriptaTextGER = null;
            this.knAVDebiteuren.ScriptaToolTipENG = null;
            this.knAVDebiteuren.ScriptaVeld = false;
            this.knAVDebiteuren.Size = new System.Drawing.Size(47, 23);
            this.knAVDebiteuren.TabIndex = 14;
            this.knAVDebiteuren.Text = "AV";
            this.ttScripta.SetToolTip(this.knAVDebiteuren, "Inlezen debiteuren uit AccountView");
            this.knAVDebiteuren.UseVisualStyleBackColor = true;
            this.knAVDebiteuren.Click += new System.EventHandler(this.knAVDebiteuren_Click);
            // 
            // scriptaPanel1
            // 
            this.scriptaPanel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.scriptaPanel1.ContextHelpID = "scriptaPanel1";
            this.scriptaPanel1.Controls.Add(this.knTestBijlage);
            this.scriptaPanel1.Controls.Add(this.knAVConcepten);
            this.scriptaPanel1.Controls.Add(this.KnDebiteuren2AV);
            this.scriptaPanel1.Controls.Add(this.cbConceptenNaarAV);
            this.scriptaPanel1.Controls.Add(this.cbDebiteurenNaarAV);
            this.scriptaPanel1.Controls.Add(this.scriptaCheckBox3);
            this.scriptaPanel1.Controls.Add(this.cbTestBijlage);
            this.scriptaPanel1.Location = new System.Drawing.Point(97, 189);
            this.scriptaPanel1.Name = "scriptaPanel1";
            this.scriptaPanel1.PanelArts = 0;
            this.scriptaPanel1.PanelBeschikbaarLocatie = 0;
            this.scriptaPanel1.PanelDate = new System.DateTime(((long)(0)));
            this.scriptaPanel1.PanelString = null;
            this.scriptaPanel1.PanelType = null;
            this.scriptaPanel1.ScriptaEventClick = "";
            this.scriptaPanel1.ScriptaEventDoubleClick = "";
            this.scriptaPanel1.ScriptaEventMouseDown = "";
            this.scriptaPanel1.ScriptaEventMouseHover = "";
            this.scriptaPanel1.ScriptaTextDUT = null;
            this.scriptaPanel1.ScriptaTextENG = null;
            this.scriptaPanel1.ScriptaTextGER = null;
            this.scriptaPanel1.ScriptaToolTipENG = null;
            this.scriptaPanel1.ScriptaVeld = false;
            this.scriptaPanel1.Size = new System.Drawing.Size(391, 149);
            this.scriptaPanel1.TabIndex = 15;
            // 
            // knTestBijlage
            // 
            this.knTestBijlage.ContextHelpID = "scriptaPanel1.knTestBijlage";
            this.knTestBijlage.Location = new System.Drawing.Point(22, 90);
            this.knTestBijlage.Name = "knTestBijlage";
            this.knTestBijlage.pubBijbehorendeTextBox = null;
            this.knTestBijlage.ScriptaTextDUT = null;
            this.knTestBijlage.ScriptaTextENG = null;
            this.knTestBijlage.ScriptaTextGER = null;
            this.knTestBijlage.ScriptaToolTipENG = null;
            this.knTestBijlage.ScriptaVeld = false;
            this.knTestBijlage.Size = new System.Drawing.Size(47, 23);
            this.knTestBijlage.TabIndex = 14;
            this.knTestBijlage.Text = "Test";
            this.ttScripta.SetToolTip(this.knTestBijlage, "Plaats een testbestand op de W-Schijf");
            this.knTestBijlage.UseVisualStyleBackColor = true;
            this.knTestBijlage.Visible = false;
            this.knTestBijlage.Click += new System.EventHandler(this.knTestBijlage_Click);
            // 
            // knAVConcepten
            // 
            this.knAVConcepten.ContextHelpID = "scriptaPanel1.knAVConcepten";
            this.knAVConcepten.Location = new System.Drawing.Point(22, 9);
            this.knAVConcepten.Name = "knAVConcepten";
            this.knAVConcepten.pubBijbehorendeTextBox = null;
            this.knAVConcepten.ScriptaTextDUT = null;
            this.knAVConcepten.ScriptaTextENG = null;
            this.knAVConcepten.ScriptaTextGER = null;
            this.knAVConcepten.ScriptaToolTipENG = null;
            this.knAVConcepten.ScriptaVeld = false;
            this.knAVConcepten.Size = new System.Drawing.Size(47, 21);
            this.knAVConcepten.TabIndex = 13;
            this.knAVConcepten.Text = "AV";
            this.ttScripta.SetToolTip(this.knAVConcepten, "Synchroiseer conceptfacturen naar AccountView");
            this.knAVConcepten.UseVisualStyleBackColor = true;
            this.knAVConcepten.Click += new System.EventHandler(this.knAVConcepten_Click);
            // 
            // KnDebiteuren2AV
            // 
            this.KnDebiteuren2AV.ContextHelpID = "scriptaPanel1.scriptaButton1";
            this.KnDebiteuren2AV.Location = new System.Drawing.Point(22, 36);
            this.KnDebiteuren2AV.Name = "KnDebiteuren2AV";
            this.KnDebiteuren2AV.pubBijbehorendeTextBox = null;
            this.KnDebiteuren2AV.ScriptaTextDUT = null;
            this.KnDebiteuren2AV.ScriptaTextENG = null;
            this.KnDebiteuren2AV.ScriptaTextGER = null;
            this.KnDebiteuren2AV.ScriptaToolTipENG = null;
            this.KnDebiteuren2AV.ScriptaVeld = false;
            this.KnDebiteuren2AV.Size = new System.Drawing.Size(47, 23);
            this.KnDebiteuren2AV.TabIndex = 12;
            this.KnDebiteuren2AV.Text = "AV";
            this.ttScripta.SetToolTip(this.KnDebiteuren2AV, "Nieuwe en gewijzigde debiteuren naar AccountView");
            this.KnDebiteuren2AV.UseVisualStyleBackColor = true;
            this.KnDebiteuren2AV.Click += new System.EventHandler(this.KnDebiteuren2AV_Click);
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scriptaLabel3.Location = new System.Drawing.Point(95, 151);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(204, 25);
            this.scriptaLabel3.TabIndex = 16;
            this.scriptaLabel3.Text = "Naar AccountView";
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scriptaLabel4.Location = new System.Drawing.Point(95, 352);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(183, 25);
            this.scriptaLabel4.TabIndex = 18;
            this.scriptaLabel4.Text = "Uit AccountView";
            // 
            // scriptaPanel2
            // 
            this.scriptaPanel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.scriptaPanel2.ContextHelpID = "scriptaPanel1";
            this.scriptaPanel2.Controls.Add(this.scriptaLabel9);
            this.scriptaPanel2.Controls.Add(this.scriptaLabel8);
            this.scriptaPanel2.Controls.Add(this.knJournaalAV);
            this.scriptaPanel2.Controls.Add(this.scriptaLabel7);
            this.scriptaPanel2.Controls.Add(this.knOpenItemImportVerwerken);
            this.scriptaPanel2.Controls.Add(this.knLaatsteAVFoutmelding);
            this.scriptaPanel2.Controls.Add(this.cbAVLaatsteFoutmelding);
            this.scriptaPanel2.Controls.Add(this.scriptaLabel6);
            this.scriptaPanel2.Controls.Add(this.knAVLicentieNaam);
            this.scriptaPanel2.Controls.Add(this.cbAVLicentienaam);
            this.scriptaPanel2.Controls.Add(this.knOpenPosten);
            this.scriptaPanel2.Controls.Add(this.scriptaLabel5);
            this.scriptaPanel2.Controls.Add(this.knDocumentKoppelingen);
            this.scriptaPanel2.Controls.Add(this.cbOpenstaandePosten);
            this.scriptaPanel2.Controls.Add(this.knAVDebiteuren);
            this.scriptaPanel2.Location = new System.Drawing.Point(97, 390);
            this.scriptaPanel2.Name = "scriptaPanel2";
            this.scriptaPanel2.PanelArts = 0;
            this.scriptaPanel2.PanelBeschikbaarLocatie = 0;
            this.scriptaPanel2.PanelDate = new System.DateTime(((long)(0)));
            this.scriptaPanel2.PanelString = null;
            this.scriptaPanel2.PanelType = null;
            this.scriptaPanel2.ScriptaEventClick = "";
            this.scriptaPanel2.ScriptaEventDoubleClick = "";
            this.scriptaPanel2.ScriptaEventMouseDown = "";
            this.scriptaPanel2.ScriptaEventMouseHover = "";
            this.scriptaPanel2.ScriptaTextDUT = null;
            this.scriptaPanel2.ScriptaTextENG = null;
            this.scriptaPanel2.ScriptaTextGER = null;
            this.scriptaPanel2.ScriptaToolTipENG = null;
            this.scriptaPanel2.ScriptaVeld = false;
            this.scriptaPanel2.Size = new System.Drawing.Size(391, 254);
            this.scriptaPanel2.TabIndex = 17;
            // 
            // scriptaLabel9
            // 
            this.scriptaLabel9.AutoSize = true;
            this.scriptaLabel9.ContextHelpID = "scriptaLabel9";
            this.scriptaLabel9.Location = new System.Drawing.Point(92, 74);
            this.scriptaLabel9.Name = "scriptaLabel9";
            this.scriptaLabel9.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel9.ScriptaTextDUT = null;
            this.scriptaLabel9.ScriptaTextENG = null;
            this.scriptaLabel9.ScriptaTextGER = null;
            this.scriptaLabel9.ScriptaToolTipENG = null;
            this.scriptaLabel9.ScriptaVeld = false;
            this.scriptaLabel9.Size = new System.Drawing.Size(47, 13);
            this.scriptaLabel9.TabIndex = 29;
            this.scriptaLabel9.Text = "Journaal";
            // 
            // scriptaLabel8
            // 
            this.scriptaLabel8.AutoSize = true;
            this.scriptaLabel8.ContextHelpID = "scriptaLabel8";
            this.scriptaLabel8.Location = new System.Drawing.Point(92, 25);
            this.scriptaLabel8.Name = "scriptaLabel8";
            this.scriptaLabel8.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel8.ScriptaTextDUT = null;
            this.scriptaLabel8.ScriptaTextENG = null;
            this.scriptaLabel8.ScriptaTextGER = null;
            this.scriptaLabel8.ScriptaToolTipENG = null;
            this.scriptaLabel8.ScriptaVeld = false;
            this.scriptaLabel8.Size = new System.Drawing.Size(131, 13);
            this.scriptaLabel8.TabIndex = 28;
            this.scriptaLabel8.Text = "Debiteuren stamgegevens";
            // 
            // knJournaalAV
            // 
            this.knJournaalAV.ContextHelpID = "scriptaPanel2.knJournaalAV";
            this.knJournaalAV.Location = new System.Drawing.Point(22, 74);
            this.knJournaalAV.Name = "knJournaalAV";
            this.knJournaalAV.pubBijbehorendeTextBox = null;
            this.knJournaalAV.ScriptaTextDUT = null;
            this.knJournaalAV.ScriptaTextENG = null;
            this.knJournaalAV.ScriptaTextGER = null;
            this.knJournaalAV.ScriptaToolTipENG = null;
            this.knJournaalAV.ScriptaVeld = false;
            this.knJournaalAV.Size = new System.Drawing.Size(47, 23);
            this.knJournaalAV.TabIndex = 27;
            this.knJournaalAV.Text = "AV";
            this.ttScripta.SetToolTip(this.knJournaalAV, "Haal het journaal op uit AccountView");
            this.knJournaalAV.UseVisualStyleBackColor = true;
            this.knJournaalAV.Click += new System.EventHandler(this.knJournaalAV_Click);
            // 
            // scriptaLabel7
            // 
            this.scriptaLabel7.AutoSize = true;
            this.scriptaLabel7.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel7.Location = new System.Drawing.Point(89, 224);
            this.scriptaLabel7.Name = "scriptaLabel7";
            this.scriptaLabel7.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel7.ScriptaTextDUT = null;
            this.scriptaLabel7.ScriptaTextENG = null;
            this.scriptaLabel7.ScriptaTextGER = null;
            this.scriptaLabel7.ScriptaToolTipENG = null;
            this.scriptaLabel7.ScriptaVeld = true;
            this.scriptaLabel7.Size = new System.Drawing.Size(168, 13);
            this.scriptaLabel7.TabIndex = 26;
            this.scriptaLabel7.Text = "Verwerken TorroroOpenItemImport";
            // 
            // knOpenItemImportVerwerken
            // 
            this.knOpenItemImportVerwerken.ContextHelpID = "scriptaPanel2.knDocumentKoppelingen";
            this.knOpenItemImportVerwerken.Location = new System.Drawing.Point(27, 219);
            this.knOpenItemImportVerwerken.Name = "knOpenItemImportVerwerken";
            this.knOpenItemImportVerwerken.pubBijbehorendeTextBox = null;
            this.knOpenItemImportVerwerken.ScriptaTextDUT = null;
            this.knOpenItemImportVerwerken.ScriptaTextENG = null;
            this.knOpenItemImportVerwerken.ScriptaTextGER = null;
            this.knOpenItemImportVerwerken.ScriptaToolTipENG = null;
            this.knOpenItemImportVerwerken.ScriptaVeld = true;
            this.knOpenItemImportVerwerken.Size = new System.Drawing.Size(44, 23);
            this.knOpenItemImportVerwerken.TabIndex = 25;
            this.knOpenItemImportVerwerken.Text = "AV";
            this.ttScripta.SetToolTip(this.knOpenItemImportVerwerken, "Test procedure om TorroroOpenItemImport over te zetten naar OpenItem");
            this.knOpenItemImportVerwerken.UseVisualStyleBackColor = true;
            this.knOpenItemImportVerwerken.Click += new System.EventHandler(this.knOpenItemImportVerwerken_Click);
            // 
            // knLaatsteAVFoutmelding
            // 
            this.knLaatsteAVFoutmelding.ContextHelpID = "FrmTorroroBasis.knAVDebiteuren";
            this.knLaatsteAVFoutmelding.Location = new System.Drawing.Point(27, 140);
            this.knLaatsteAVFoutmelding.Name = "knLaatsteAVFoutmelding";
            this.knLaatsteAVFoutmelding.pubBijbehorendeTextBox = null;
            this.knLaatsteAVFoutmelding.ScriptaTextDUT = null;
            this.knLaatsteAVFoutmelding.ScriptaTextENG = null;
            this.knLaatsteAVFoutmelding.ScriptaTextGER = null;
            this.knLaatsteAVFoutmelding.ScriptaToolTipENG = null;
            this.knLaatsteAVFoutmelding.ScriptaVeld = false;
            this.knLaatsteAVFoutmelding.Size = new System.Drawing.Size(47, 23);
            this.knLaatsteAVFoutmelding.TabIndex = 24;
            this.knLaatsteAVFoutmelding.Text = "AV";
            this.ttScripta.SetToolTip(this.knLaatsteAVFoutmelding, "Licentienaam in AccountView");
            this.knLaatsteAVFoutmelding.UseVisualStyleBackColor = true;
            this.knLaatsteAVFoutmelding.Click += new System.EventHandler(this.knLaatsteAVFoutmelding_Click);
            // 
            // cbAVLaatsteFoutmelding
            // 
            this.cbAVLaatsteFoutmelding.Adjustable = false;
            this.cbAVLaatsteFoutmelding.AutoSize = true;
            this.cbAVLaatsteFoutmelding.Checked = true;
            this.cbAVLaatsteFoutmelding.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAVLaatsteFoutmelding.ContextHelpID = "cbOpenstaandePosten";
            this.cbAVLaatsteFoutmelding.Location = new System.Drawing.Point(89, 144);
            this.cbAVLaatsteFoutmelding.Name = "cbAVLaatsteFoutmelding";
            this.cbAVLaatsteFoutmelding.ScriptaBevoegdheidNummer = 0;
            this.cbAVLaatsteFoutmelding.ScriptaIDInt = 0;
            this.cbAVLaatsteFoutmelding.ScriptaTextDUT = null;
            this.cbAVLaatsteFoutmelding.ScriptaTextENG = null;
            this.cbAVLaatsteFoutmelding.ScriptaTextGER = null;
            this.cbAVLaatsteFoutmelding.ScriptaToolTipENG = null;
            this.cbAVLaatsteFoutmelding.ScriptaVeld = false;
            this.cbAVLaatsteFoutmelding.Size = new System.Drawing.Size(180, 17);
            this.cbAVLaatsteFoutmelding.TabIndex = 23;
            this.cbAVLaatsteFoutmelding.Text = "AccountView laatste foutmelding";
            this.ttScripta.SetToolTip(this.cbAVLaatsteFoutmelding, "Haal de licentienaam in AccountView op om de verbinding te testen");
            this.cbAVLaatsteFoutmelding.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel6.Location = new System.Drawing.Point(26, 127);
            this.scriptaLabel6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(80, 13);
            this.scriptaLabel6.TabIndex = 22;
            this.scriptaLabel6.Text = "Testdoeleinden";
            this.scriptaLabel6.Click += new System.EventHandler(this.scriptaLabel6_Click);
            // 
            // knAVLicentieNaam
            // 
            this.knAVLicentieNaam.ContextHelpID = "FrmTorroroBasis.knAVDebiteuren";
            this.knAVLicentieNaam.Location = new System.Drawing.Point(29, 163);
            this.knAVLicentieNaam.Name = "knAVLicentieNaam";
            this.knAVLicentieNaam.pubBijbehorendeTextBox = null;
            this.knAVLicentieNaam.ScriptaTextDUT = null;
            this.knAVLicentieNaam.ScriptaTextENG = null;
            this.knAVLicentieNaam.ScriptaTextGER = null;
            this.knAVLicentieNaam.ScriptaToolTipENG = null;
            this.knAVLicentieNaam.ScriptaVeld = false;
            this.knAVLicentieNaam.Size = new System.Drawing.Size(47, 23);
            this.knAVLicentieNaam.TabIndex = 21;
            this.knAVLicentieNaam.Text = "AV";
            this.ttScripta.SetToolTip(this.knAVLicentieNaam, "Licentienaam in AccountView");
            this.knAVLicentieNaam.UseVisualStyleBackColor = true;
            this.knAVLicentieNaam.Click += new System.EventHandler(this.knAVLicentieNaam_Click);
            // 
            // cbAVLicentienaam
            // 
            this.cbAVLicentienaam.Adjustable = false;
            this.cbAVLicentienaam.AutoSize = true;
            this.cbAVLicentienaam.Checked = true;
            this.cbAVLicentienaam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAVLicentienaam.ContextHelpID = "cbOpenstaandePosten";
            this.cbAVLicentienaam.Location = new System.Drawing.Point(92, 167);
            this.cbAVLicentienaam.Name = "cbAVLicentienaam";
            this.cbAVLicentienaam.ScriptaBevoegdheidNummer = 0;
            this.cbAVLicentienaam.ScriptaIDInt = 0;
            this.cbAVLicentienaam.ScriptaTextDUT = null;
            this.cbAVLicentienaam.ScriptaTextENG = null;
            this.cbAVLicentienaam.ScriptaTextGER = null;
            this.cbAVLicentienaam.ScriptaToolTipENG = null;
            this.cbAVLicentienaam.ScriptaVeld = false;
            this.cbAVLicentienaam.Size = new System.Drawing.Size(151, 17);
            this.cbAVLicentienaam.TabIndex = 20;
            this.cbAVLicentienaam.Text = "AccountView licentienaam";
            this.ttScripta.SetToolTip(this.cbAVLicentienaam, "Haal de licentienaam in AccountView op om de verbinding te testen");
            this.cbAVLicentienaam.UseVisualStyleBackColor = true;
            // 
            // knOpenPosten
            // 
            this.knOpenPosten.ContextHelpID = "FrmTorroroBasis.knAVDebiteuren";
            this.knOpenPosten.Location = new System.Drawing.Point(22, 44);
            this.knOpenPosten.Name = "knOpenPosten";
            this.knOpenPosten.pubBijbehorendeTextBox = null;
            this.knOpenPosten.ScriptaTextDUT = null;
            this.knOpenPosten.ScriptaTextENG = null;
            this.knOpenPosten.ScriptaTextGER = null;
            this.knOpenPosten.ScriptaToolTipENG = null;
            this.knOpenPosten.ScriptaVeld = false;
            this.knOpenPosten.Size = new System.Drawing.Size(47, 23);
            this.knOpenPosten.TabIndex = 19;
            this.knOpenPosten.Text = "AV";
            this.ttScripta.SetToolTip(this.knOpenPosten, "Inlezen openstaande posten uit AccountView");
            this.knOpenPosten.UseVisualStyleBackColor = true;
            this.knOpenPosten.Click += new System.EventHandler(this.knOpenPosten_Click);
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point(92, 197);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = true;
            this.scriptaLabel5.Size = new System.Drawing.Size(114, 13);
            this.scriptaLabel5.TabIndex = 18;
            this.scriptaLabel5.Text = "Documentkoppelingen";
            // 
            // knDocumentKoppelingen
            // 
            this.knDocumentKoppelingen.ContextHelpID = "scriptaPanel2.knDocumentKoppelingen";
            this.knDocumentKoppelingen.Location = new System.Drawing.Point(29, 192);
            this.knDocumentKoppelingen.Name = "knDocumentKoppelingen";
            this.knDocumentKoppelingen.pubBijbehorendeTextBox = null;
            this.knDocumentKoppelingen.ScriptaTextDUT = null;
            this.knDocumentKoppelingen.ScriptaTextENG = null;
            this.knDocumentKoppelingen.ScriptaTextGER = null;
            this.knDocumentKoppelingen.ScriptaToolTipENG = null;
            this.knDocumentKoppelingen.ScriptaVeld = true;
            this.knDocumentKoppelingen.Size = new System.Drawing.Size(44, 23);
            this.knDocumentKoppelingen.TabIndex = 17;
            this.knDocumentKoppelingen.Text = "AV";
            this.ttScripta.SetToolTip(this.knDocumentKoppelingen, "Lees documentkoppelingen uit AccountView uit");
            this.knDocumentKoppelingen.UseVisualStyleBackColor = true;
            this.knDocumentKoppelingen.Click += new System.EventHandler(this.knDocumentKoppelingen_Click);
            // 
            // cbOpenstaandePosten
            // 
            this.cbOpenstaandePosten.Adjustable = false;
            this.cbOpenstaandePosten.AutoSize = true;
            this.cbOpenstaandePosten.Checked = true;
            this.cbOpenstaandePosten.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenstaandePosten.ContextHelpID = "cbOpenstaandePosten";
            this.cbOpenstaandePosten.Location = new System.Drawing.Point(84, 48);
            this.cbOpenstaandePosten.Name = "cbOpenstaandePosten";
            this.cbOpenstaandePosten.ScriptaBevoegdheidNummer = 0;
            this.cbOpenstaandePosten.ScriptaIDInt = 0;
            this.cbOpenstaandePosten.ScriptaTextDUT = null;
            this.cbOpenstaandePosten.ScriptaTextENG = null;
            this.cbOpenstaandePosten.ScriptaTextGER = null;
            this.cbOpenstaandePosten.ScriptaToolTipENG = null;
            this.cbOpenstaandePosten.ScriptaVeld = false;
            this.cbOpenstaandePosten.Size = new System.Drawing.Size(126, 17);
            this.cbOpenstaandePosten.TabIndex = 15;
            this.cbOpenstaandePosten.Text = "Openstaande Posten";
            this.ttScripta.SetToolTip(this.cbOpenstaandePosten, "Haal de huidige openstaande posten uit AccountView op, rapport betalingen");
            this.cbOpenstaandePosten.UseVisualStyleBackColor = true;
            // 
            // rptVerzamelFactuur
            // 
            this.rptVerzamelFactuur.ReportResourceString = resources.GetString("rptVerzamelFactuur.ReportResourceString");
            // 
            // TbUitwisselmelding
            // 
            this.TbUitwisselmelding.ContextHelpID = "TbUitwisselmelding";
            this.TbUitwisselmelding.Location = new System.Drawing.Point(501, 198);
            this.TbUitwisselmelding.Name = "TbUitwisselmelding";
            this.TbUitwisselmelding.ScriptaAnalyeseerVeld = true;
            this.TbUitwisselmelding.ScriptaAutoTextVeld = true;
            this.TbUitwisselmelding.ScriptaDatumTijdVeld = false;
            this.TbUitwisselmelding.ScriptaDatumVeld = false;
            this.TbUitwisselmelding.ScriptaDbType = null;
            this.TbUitwisselmelding.ScriptaDoubleVeld = false;
            this.TbUitwisselmelding.ScriptaHelpNummer = 0;
            this.TbUitwisselmelding.ScriptaTextDUT = null;
            this.TbUitwisselmelding.ScriptaTextENG = null;
            this.TbUitwisselmelding.ScriptaTextGER = null;
            this.TbUitwisselmelding.ScriptaTijdVeld = false;
            this.TbUitwisselmelding.ScriptaToolTipENG = null;
            this.TbUitwisselmelding.ScriptaVeld = false;
            this.TbUitwisselmelding.Size = new System.Drawing.Size(218, 20);
            this.TbUitwisselmelding.TabIndex = 19;
            this.TbUitwisselmelding.Text = "Uitwisseling met AccountView is bezig";
            this.TbUitwisselmelding.TextOld = null;
            this.TbUitwisselmelding.Visible = false;
            // 
            // FrmTorroroAVUitwissel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 857);
            this.Controls.Add(this.TbUitwisselmelding);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.scriptaPanel2);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.scriptaPanel1);
            this.Controls.Add(this.tbHuidigeAdministratie);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.scriptaLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "FrmTorroroAVUitwissel";
            this.Text = "FrmTorroroAVUitwissel";
            this.Load += new System.EventHandler(this.FrmTorroroAVUitwissel_Load);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbHuidigeAdministratie, 0);
            this.Controls.SetChildIndex(this.scriptaPanel1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.scriptaPanel2, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.TbUitwisselmelding, 0);
            this.scriptaPanel1.ResumeLayout(false);
            this.scriptaPanel1.PerformLayout();
            this.scriptaPanel2.ResumeLayout(false);
            this.scriptaPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptVerzamelFactuur)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ScriptaUtil.ScriptaCheckBox cbTestBijlage;
        private ScriptaUtil.ScriptaCheckBox scriptaCheckBox3;
        private ScriptaUtil.ScriptaCheckBox cbDebiteurenNaarAV;
        private ScriptaUtil.ScriptaCheckBox cbConceptenNaarAV;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbHuidigeAdministratie;
        private ScriptaUtil.ScriptaButton knAVDebiteuren;
        private ScriptaUtil.ScriptaPanel scriptaPanel1;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaPanel scriptaPanel2;
        private ScriptaUtil.ScriptaCheckBox cbOpenstaandePosten;
        private ScriptaUtil.ScriptaButton KnDebiteuren2AV;
        private ScriptaUtil.ScriptaButton knAVConcepten;
        private FastReport.Report rptVerzamelFactuur;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaButton knDocumentKoppelingen;
        private ScriptaUtil.ScriptaButton knTestBijlage;
        private ScriptaUtil.ScriptaButton knOpenPosten;
        private ScriptaUtil.ScriptaButton knAVLicentieNaam;
        private ScriptaUtil.ScriptaCheckBox cbAVLicentienaam;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;
        private ScriptaUtil.ScriptaButton knLaatsteAVFoutmelding;
        private ScriptaUtil.ScriptaCheckBox cbAVLaatsteFoutmelding;
        private ScriptaUtil.ScriptaLabel scriptaLabel7;
        private ScriptaUtil.ScriptaButton knOpenItemImportVerwerken;
        private ScriptaUtil.ScriptaLabel scriptaLabel9;
        private ScriptaUtil.ScriptaLabel scriptaLabel8;
        private ScriptaUtil.ScriptaButton knJournaalAV;
        private ScriptaUtil.ScriptaTextBox TbUitwisselmelding;
    }
}
