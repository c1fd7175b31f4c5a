namespace BelvoBex
{
    partial class FrmBelvoBexAdministratieMaint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexAdministratieMaint));
            this.label1 = new System.Windows.Forms.Label();
            this.tbAdminCode = new ScriptaUtil.ScriptaTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbJaar = new ScriptaUtil.ScriptaTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAdministratieNaam = new ScriptaUtil.ScriptaTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbProjectFilter = new ScriptaUtil.ScriptaTextBox();
            this.cbDefaultAdministratie = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbJPUrenDebet = new ScriptaUtil.ScriptaTextBox();
            this.tbJPUrenCredit = new ScriptaUtil.ScriptaTextBox();
            this.tbJPUrenDagboek = new ScriptaUtil.ScriptaTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbLocatieKopieDocumentenPlain = new ScriptaUtil.ScriptaTextBox();
            this.knZoekLocatieKopieDocumenten = new ScriptaUtil.ScriptaButton();
            this.tbLocatieKopieDocumenten = new ScriptaUtil.ScriptaTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbKilometers = new ScriptaUtil.ScriptaTextBox();
            this.tbLocatieInkoopFacturen = new ScriptaUtil.ScriptaTextBox();
            this.knZoekDirectoryInkoopFacturen = new ScriptaUtil.ScriptaButton();
            this.label11 = new System.Windows.Forms.Label();
            this.tbLocatieInkoopFacturenPlain = new ScriptaUtil.ScriptaTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbDagboekInkoop = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.tbVerzamelCrediteur = new ScriptaUtil.ScriptaTextBox();
            this.cbZichtbaar = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Code";
            // 
            // tbAdminCode
            // 
            this.tbAdminCode.ContextHelpID = "tbAdminCode";
            this.tbAdminCode.Location = new System.Drawing.Point(117, 53);
            this.tbAdminCode.Name = "tbAdminCode";
            this.tbAdminCode.ScriptaAnalyeseerVeld = true;
            this.tbAdminCode.ScriptaAutoTextVeld = true;
            this.tbAdminCode.ScriptaDatumTijdVeld = false;
            this.tbAdminCode.ScriptaDatumVeld = false;
            this.tbAdminCode.ScriptaDbType = null;
            this.tbAdminCode.ScriptaDoubleVeld = false;
            this.tbAdminCode.ScriptaHelpNummer = 0;
            this.tbAdminCode.ScriptaTextDUT = null;
            this.tbAdminCode.ScriptaTextENG = null;
            this.tbAdminCode.ScriptaTextGER = null;
            this.tbAdminCode.ScriptaTijdVeld = false;
            this.tbAdminCode.ScriptaToolTipENG = null;
            this.tbAdminCode.ScriptaVeld = false;
            this.tbAdminCode.Size = new System.Drawing.Size(100, 20);
            this.tbAdminCode.TabIndex = 3;
            this.tbAdminCode.TextOld = null;
            this.ttScripta.SetToolTip(this.tbAdminCode, "Administratiecode in AccountView");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Jaar";
            // 
            // tbJaar
            // 
            this.tbJaar.ContextHelpID = "tbJaar";
            this.tbJaar.Location = new System.Drawing.Point(117, 79);
            this.tbJaar.Name = "tbJaar";
            this.tbJaar.ScriptaAnalyeseerVeld = true;
            this.tbJaar.ScriptaAutoTextVeld = true;
            this.tbJaar.ScriptaDatumTijdVeld = false;
            this.tbJaar.ScriptaDatumVeld = false;
            this.tbJaar.ScriptaDbType = null;
            this.tbJaar.ScriptaDoubleVeld = false;
            this.tbJaar.ScriptaHelpNummer = 0;
            this.tbJaar.ScriptaTextDUT = null;
            this.tbJaar.ScriptaTextENG = null;
            this.tbJaar.ScriptaTextGER = null;
            this.tbJaar.ScriptaTijdVeld = false;
            this.tbJaar.ScriptaToolTipENG = null;
            this.tbJaar.ScriptaVeld = false;
            this.tbJaar.Size = new System.Drawing.Size(100, 20);
            this.tbJaar.TabIndex = 5;
            this.tbJaar.TextOld = null;
            this.ttScripta.SetToolTip(this.tbJaar, "Vul het jaar in 4 cijfers in");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Omschrijving";
            // 
            // tbAdministratieNaam
            // 
            this.tbAdministratieNaam.ContextHelpID = "tbAdministratieNaam";
            this.tbAdministratieNaam.Location = new System.Drawing.Point(117, 105);
            this.tbAdministratieNaam.Name = "tbAdministratieNaam";
            this.tbAdministratieNaam.ScriptaAnalyeseerVeld = true;
            this.tbAdministratieNaam.ScriptaAutoTextVeld = true;
            this.tbAdministratieNaam.ScriptaDatumTijdVeld = false;
            this.tbAdministratieNaam.ScriptaDatumVeld = false;
            this.tbAdministratieNaam.ScriptaDbType = null;
            this.tbAdministratieNaam.ScriptaDoubleVeld = false;
            this.tbAdministratieNaam.ScriptaHelpNummer = 0;
            this.tbAdministratieNaam.ScriptaTextDUT = null;
            this.tbAdministratieNaam.ScriptaTextENG = null;
            this.tbAdministratieNaam.ScriptaTextGER = null;
            this.tbAdministratieNaam.ScriptaTijdVeld = false;
            this.tbAdministratieNaam.ScriptaToolTipENG = null;
            this.tbAdministratieNaam.ScriptaVeld = false;
            this.tbAdministratieNaam.Size = new System.Drawing.Size(322, 20);
            this.tbAdministratieNaam.TabIndex = 7;
            this.tbAdministratieNaam.TextOld = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Filter";
            // 
            // tbProjectFilter
            // 
            this.tbProjectFilter.ContextHelpID = "tbProjectFilter";
            this.tbProjectFilter.Location = new System.Drawing.Point(117, 131);
            this.tbProjectFilter.Name = "tbProjectFilter";
            this.tbProjectFilter.ScriptaAnalyeseerVeld = true;
            this.tbProjectFilter.ScriptaAutoTextVeld = true;
            this.tbProjectFilter.ScriptaDatumTijdVeld = false;
            this.tbProjectFilter.ScriptaDatumVeld = false;
            this.tbProjectFilter.ScriptaDbType = null;
            this.tbProjectFilter.ScriptaDoubleVeld = false;
            this.tbProjectFilter.ScriptaHelpNummer = 0;
            this.tbProjectFilter.ScriptaTextDUT = null;
            this.tbProjectFilter.ScriptaTextENG = null;
            this.tbProjectFilter.ScriptaTextGER = null;
            this.tbProjectFilter.ScriptaTijdVeld = false;
            this.tbProjectFilter.ScriptaToolTipENG = null;
            this.tbProjectFilter.ScriptaVeld = false;
            this.tbProjectFilter.Size = new System.Drawing.Size(100, 20);
            this.tbProjectFilter.TabIndex = 9;
            this.tbProjectFilter.TextOld = null;
            this.ttScripta.SetToolTip(this.tbProjectFilter, "Standaard filter op projecten van dit jaar");
            // 
            // cbDefaultAdministratie
            // 
            this.cbDefaultAdministratie.AutoSize = true;
            this.cbDefaultAdministratie.Location = new System.Drawing.Point(337, 55);
            this.cbDefaultAdministratie.Name = "cbDefaultAdministratie";
            this.cbDefaultAdministratie.Size = new System.Drawing.Size(15, 14);
            this.cbDefaultAdministratie.TabIndex = 21;
            this.ttScripta.SetToolTip(this.cbDefaultAdministratie, "Is dit de standaard administratie");
            this.cbDefaultAdministratie.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(255, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Standaard";
            // 
            // tbJPUrenDebet
            // 
            this.tbJPUrenDebet.ContextHelpID = "tbJPUrenDebet";
            this.tbJPUrenDebet.Location = new System.Drawing.Point(785, 48);
            this.tbJPUrenDebet.Name = "tbJPUrenDebet";
            this.tbJPUrenDebet.ScriptaAnalyeseerVeld = true;
            this.tbJPUrenDebet.ScriptaAutoTextVeld = true;
            this.tbJPUrenDebet.ScriptaDatumTijdVeld = false;
            this.tbJPUrenDebet.ScriptaDatumVeld = false;
            this.tbJPUrenDebet.ScriptaDbType = null;
            this.tbJPUrenDebet.ScriptaDoubleVeld = false;
            this.tbJPUrenDebet.ScriptaHelpNummer = 0;
            this.tbJPUrenDebet.ScriptaTextDUT = null;
            this.tbJPUrenDebet.ScriptaTextENG = null;
            this.tbJPUrenDebet.ScriptaTextGER = null;
            this.tbJPUrenDebet.ScriptaTijdVeld = false;
            this.tbJPUrenDebet.ScriptaToolTipENG = null;
            this.tbJPUrenDebet.ScriptaVeld = true;
            this.tbJPUrenDebet.Size = new System.Drawing.Size(100, 20);
            this.tbJPUrenDebet.TabIndex = 13;
            this.tbJPUrenDebet.TextOld = null;
            this.ttScripta.SetToolTip(this.tbJPUrenDebet, "Debetrekening voor boeken van de uren");
            // 
            // tbJPUrenCredit
            // 
            this.tbJPUrenCredit.ContextHelpID = "tbJPUrenCredit";
            this.tbJPUrenCredit.Location = new System.Drawing.Point(785, 74);
            this.tbJPUrenCredit.Name = "tbJPUrenCredit";
            this.tbJPUrenCredit.ScriptaAnalyeseerVeld = true;
            this.tbJPUrenCredit.ScriptaAutoTextVeld = true;
            this.tbJPUrenCredit.ScriptaDatumTijdVeld = false;
            this.tbJPUrenCredit.ScriptaDatumVeld = false;
            this.tbJPUrenCredit.ScriptaDbType = null;
            this.tbJPUrenCredit.ScriptaDoubleVeld = false;
            this.tbJPUrenCredit.ScriptaHelpNummer = 0;
            this.tbJPUrenCredit.ScriptaTextDUT = null;
            this.tbJPUrenCredit.ScriptaTextENG = null;
            this.tbJPUrenCredit.ScriptaTextGER = null;
            this.tbJPUrenCredit.ScriptaTijdVeld = false;
            this.tbJPUrenCredit.ScriptaToolTipENG = null;
            this.tbJPUrenCredit.ScriptaVeld = true;
            this.tbJPUrenCredit.Size = new System.Drawing.Size(100, 20);
            this.tbJPUrenCredit.TabIndex = 15;
            this.tbJPUrenCredit.TextOld = null;
            this.ttScripta.SetToolTip(this.tbJPUrenCredit, "Creditrekening voor doorboeken uren naar AccountView");
            // 
            // tbJPUrenDagboek
            // 
            this.tbJPUrenDagboek.ContextHelpID = "tbJPUrenDagboek";
            this.tbJPUrenDagboek.Location = new System.Drawing.Point(785, 100);
            this.tbJPUrenDagboek.Name = "tbJPUrenDagboek";
            this.tbJPUrenDagboek.ScriptaAnalyeseerVeld = true;
            this.tbJPUrenDagboek.ScriptaAutoTextVeld = true;
            this.tbJPUrenDagboek.ScriptaDatumTijdVeld = false;
            this.tbJPUrenDagboek.ScriptaDatumVeld = false;
            this.tbJPUrenDagboek.ScriptaDbType = null;
            this.tbJPUrenDagboek.ScriptaDoubleVeld = false;
            this.tbJPUrenDagboek.ScriptaHelpNummer = 0;
            this.tbJPUrenDagboek.ScriptaTextDUT = null;
            this.tbJPUrenDagboek.ScriptaTextENG = null;
            this.tbJPUrenDagboek.ScriptaTextGER = null;
            this.tbJPUrenDagboek.ScriptaTijdVeld = false;
            this.tbJPUrenDagboek.ScriptaToolTipENG = null;
            this.tbJPUrenDagboek.ScriptaVeld = true;
            this.tbJPUrenDagboek.Size = new System.Drawing.Size(100, 20);
            this.tbJPUrenDagboek.TabIndex = 17;
            this.tbJPUrenDagboek.TextOld = null;
            this.ttScripta.SetToolTip(this.tbJPUrenDagboek, "Dagboek voor doorboeken naar AccountView");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 271);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Kopie documenten";
            this.label9.Visible = false;
            // 
            // tbLocatieKopieDocumentenPlain
            // 
            this.tbLocatieKopieDocumentenPlain.ContextHelpID = "tbAdministratieNaam";
            this.tbLocatieKopieDocumentenPlain.Location = new System.Drawing.Point(118, 268);
            this.tbLocatieKopieDocumentenPlain.Name = "tbLocatieKopieDocumentenPlain";
            this.tbLocatieKopieDocumentenPlain.ScriptaAnalyeseerVeld = true;
            this.tbLocatieKopieDocumentenPlain.ScriptaAutoTextVeld = true;
            this.tbLocatieKopieDocumentenPlain.ScriptaDatumTijdVeld = false;
            this.tbLocatieKopieDocumentenPlain.ScriptaDatumVeld = false;
            this.tbLocatieKopieDocumentenPlain.ScriptaDbType = null;
            this.tbLocatieKopieDocumentenPlain.ScriptaDoubleVeld = false;
            this.tbLocatieKopieDocumentenPlain.ScriptaHelpNummer = 0;
            this.tbLocatieKopieDocumentenPlain.ScriptaTextDUT = null;
            this.tbLocatieKopieDocumentenPlain.ScriptaTextENG = null;
            this.tbLocatieKopieDocumentenPlain.ScriptaTextGER = null;
            this.tbLocatieKopieDocumentenPlain.ScriptaTijdVeld = false;
            this.tbLocatieKopieDocumentenPlain.ScriptaToolTipENG = null;
            this.tbLocatieKopieDocumentenPlain.ScriptaVeld = false;
            this.tbLocatieKopieDocumentenPlain.Size = new System.Drawing.Size(322, 20);
            this.tbLocatieKopieDocumentenPlain.TabIndex = 19;
            this.tbLocatieKopieDocumentenPlain.TextOld = null;
            // 
            // knZoekLocatieKopieDocumenten
            // 
            this.knZoekLocatieKopieDocumenten.ContextHelpID = "FrmBelvoBexBasisMaint.scriptaButton1";
            this.knZoekLocatieKopieDocumenten.Location = new System.Drawing.Point(446, 266);
            this.knZoekLocatieKopieDocumenten.Name = "knZoekLocatieKopieDocumenten";
            this.knZoekLocatieKopieDocumenten.pubBijbehorendeTextBox = null;
            this.knZoekLocatieKopieDocumenten.ScriptaTextDUT = null;
            this.knZoekLocatieKopieDocumenten.ScriptaTextENG = null;
            this.knZoekLocatieKopieDocumenten.ScriptaTextGER = null;
            this.knZoekLocatieKopieDocumenten.ScriptaToolTipENG = null;
            this.knZoekLocatieKopieDocumenten.ScriptaVeld = false;
            this.knZoekLocatieKopieDocumenten.Size = new System.Drawing.Size(39, 23);
            this.knZoekLocatieKopieDocumenten.TabIndex = 20;
            this.knZoekLocatieKopieDocumenten.Text = "...";
            this.ttScripta.SetToolTip(this.knZoekLocatieKopieDocumenten, "Blader naar de directory met AccountView kopiedocumenten");
            this.knZoekLocatieKopieDocumenten.UseVisualStyleBackColor = true;
            this.knZoekLocatieKopieDocumenten.Click += new System.EventHandler(this.knZoekLocatieKopieDocumenten_Click);
            // 
            // tbLocatieKopieDocumenten
            // 
            this.tbLocatieKopieDocumenten.ContextHelpID = "tbAdministratieNaam";
            this.tbLocatieKopieDocumenten.Location = new System.Drawing.Point(118, 294);
            this.tbLocatieKopieDocumenten.Name = "tbLocatieKopieDocumenten";
            this.tbLocatieKopieDocumenten.ScriptaAnalyeseerVeld = true;
            this.tbLocatieKopieDocumenten.ScriptaAutoTextVeld = true;
            this.tbLocatieKopieDocumenten.ScriptaDatumTijdVeld = false;
            this.tbLocatieKopieDocumenten.ScriptaDatumVeld = false;
            this.tbLocatieKopieDocumenten.ScriptaDbType = null;
            this.tbLocatieKopieDocumenten.ScriptaDoubleVeld = false;
            this.tbLocatieKopieDocumenten.ScriptaHelpNummer = 0;
            this.tbLocatieKopieDocumenten.ScriptaTextDUT = null;
            this.tbLocatieKopieDocumenten.ScriptaTextENG = null;
            this.tbLocatieKopieDocumenten.ScriptaTextGER = null;
            this.tbLocatieKopieDocumenten.ScriptaTijdVeld = false;
            this.tbLocatieKopieDocumenten.ScriptaToolTipENG = null;
            this.tbLocatieKopieDocumenten.ScriptaVeld = true;
            this.tbLocatieKopieDocumenten.Size = new System.Drawing.Size(322, 20);
            this.tbLocatieKopieDocumenten.TabIndex = 22;
            this.tbLocatieKopieDocumenten.TextOld = null;
            this.ttScripta.SetToolTip(this.tbLocatieKopieDocumenten, "Encrypted locatie kopiedocumenten");
            this.tbLocatieKopieDocumenten.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 375);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Kilometers";
            this.label10.Visible = false;
            // 
            // tbKilometers
            // 
            this.tbKilometers.ContextHelpID = "tbJPUrenDagboek";
            this.tbKilometers.Location = new System.Drawing.Point(118, 372);
            this.tbKilometers.Name = "tbKilometers";
            this.tbKilometers.ScriptaAnalyeseerVeld = true;
            this.tbKilometers.ScriptaAutoTextVeld = true;
            this.tbKilometers.ScriptaDatumTijdVeld = false;
            this.tbKilometers.ScriptaDatumVeld = false;
            this.tbKilometers.ScriptaDbType = null;
            this.tbKilometers.ScriptaDoubleVeld = false;
            this.tbKilometers.ScriptaHelpNummer = 0;
            this.tbKilometers.ScriptaTextDUT = null;
            this.tbKilometers.ScriptaTextENG = null;
            this.tbKilometers.ScriptaTextGER = null;
            this.tbKilometers.ScriptaTijdVeld = false;
            this.tbKilometers.ScriptaToolTipENG = null;
            this.tbKilometers.ScriptaVeld = false;
            this.tbKilometers.Size = new System.Drawing.Size(100, 20);
            this.tbKilometers.TabIndex = 24;
            this.tbKilometers.Text = "KM";
            this.tbKilometers.TextOld = null;
            this.ttScripta.SetToolTip(this.tbKilometers, "Artikelnummer kilometers");
            this.tbKilometers.Visible = false;
            // 
            // tbLocatieInkoopFacturen
            // 
            this.tbLocatieInkoopFacturen.ContextHelpID = "tbAdministratieNaam";
            this.tbLocatieInkoopFacturen.Location = new System.Drawing.Point(118, 346);
            this.tbLocatieInkoopFacturen.Name = "tbLocatieInkoopFacturen";
            this.tbLocatieInkoopFacturen.ScriptaAnalyeseerVeld = true;
            this.tbLocatieInkoopFacturen.ScriptaAutoTextVeld = true;
            this.tbLocatieInkoopFacturen.ScriptaDatumTijdVeld = false;
            this.tbLocatieInkoopFacturen.ScriptaDatumVeld = false;
            this.tbLocatieInkoopFacturen.ScriptaDbType = null;
            this.tbLocatieInkoopFacturen.ScriptaDoubleVeld = false;
            this.tbLocatieInkoopFacturen.ScriptaHelpNummer = 0;
            this.tbLocatieInkoopFacturen.ScriptaTextDUT = null;
            this.tbLocatieInkoopFacturen.ScriptaTextENG = null;
            this.tbLocatieInkoopFacturen.ScriptaTextGER = null;
            this.tbLocatieInkoopFacturen.ScriptaTijdVeld = false;
            this.tbLocatieInkoopFacturen.ScriptaToolTipENG = null;
            this.tbLocatieInkoopFacturen.ScriptaVeld = true;
            this.tbLocatieInkoopFacturen.Size = new System.Drawing.Size(322, 20);
            this.tbLocatieInkoopFacturen.TabIndex = 28;
            this.tbLocatieInkoopFacturen.TextOld = null;
            this.ttScripta.SetToolTip(this.tbLocatieInkoopFacturen, "Encrypted locatie kopiedocumenten");
            this.tbLocatieInkoopFacturen.Visible = false;
            // 
            // knZoekDirectoryInkoopFacturen
            // 
            this.knZoekDirectoryInkoopFacturen.ContextHelpID = "FrmBelvoBexBasisMaint.scriptaButton1";
            this.knZoekDirectoryInkoopFacturen.Location = new System.Drawing.Point(446, 318);
            this.knZoekDirectoryInkoopFacturen.Name = "knZoekDirectoryInkoopFacturen";
            this.knZoekDirectoryInkoopFacturen.pubBijbehorendeTextBox = null;
            this.knZoekDirectoryInkoopFacturen.ScriptaTextDUT = null;
            this.knZoekDirectoryInkoopFacturen.ScriptaTextENG = null;
            this.knZoekDirectoryInkoopFacturen.ScriptaTextGER = null;
            this.knZoekDirectoryInkoopFacturen.ScriptaToolTipENG = null;
            this.knZoekDirectoryInkoopFacturen.ScriptaVeld = false;
            this.knZoekDirectoryInkoopFacturen.Size = new System.Drawing.Size(39, 23);
            this.knZoekDirectoryInkoopFacturen.TabIndex = 27;
            this.knZoekDirectoryInkoopFacturen.Text = "...";
            this.ttScripta.SetToolTip(this.knZoekDirectoryInkoopFacturen, "Blader naar de directory waar de gescande inkoopfacturen  te vinden zijn");
            this.knZoekDirectoryInkoopFacturen.UseVisualStyleBackColor = true;
            this.knZoekDirectoryInkoopFacturen.Visible = false;
            this.knZoekDirectoryInkoopFacturen.Click += new System.EventHandler(this.knZoekDirectoryInkoopFacturen_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 323);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Inkoopfacturen";
            this.label11.Visible = false;
            // 
            // tbLocatieInkoopFacturenPlain
            // 
            this.tbLocatieInkoopFacturenPlain.ContextHelpID = "tbAdministratieNaam";
            this.tbLocatieInkoopFacturenPlain.Location = new System.Drawing.Point(118, 320);
            this.tbLocatieInkoopFacturenPlain.Name = "tbLocatieInkoopFacturenPlain";
            this.tbLocatieInkoopFacturenPlain.ScriptaAnalyeseerVeld = true;
            this.tbLocatieInkoopFacturenPlain.ScriptaAutoTextVeld = true;
            this.tbLocatieInkoopFacturenPlain.ScriptaDatumTijdVeld = false;
            this.tbLocatieInkoopFacturenPlain.ScriptaDatumVeld = false;
            this.tbLocatieInkoopFacturenPlain.ScriptaDbType = null;
            this.tbLocatieInkoopFacturenPlain.ScriptaDoubleVeld = false;
            this.tbLocatieInkoopFacturenPlain.ScriptaHelpNummer = 0;
            this.tbLocatieInkoopFacturenPlain.ScriptaTextDUT = null;
            this.tbLocatieInkoopFacturenPlain.ScriptaTextENG = null;
            this.tbLocatieInkoopFacturenPlain.ScriptaTextGER = null;
            this.tbLocatieInkoopFacturenPlain.ScriptaTijdVeld = false;
            this.tbLocatieInkoopFacturenPlain.ScriptaToolTipENG = null;
            this.tbLocatieInkoopFacturenPlain.ScriptaVeld = false;
            this.tbLocatieInkoopFacturenPlain.Size = new System.Drawing.Size(322, 20);
            this.tbLocatieInkoopFacturenPlain.TabIndex = 26;
            this.tbLocatieInkoopFacturenPlain.TextOld = null;
            this.tbLocatieInkoopFacturenPlain.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 238);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Dagboek inkoop";
            this.label12.Visible = false;
            // 
            // tbDagboekInkoop
            // 
            this.tbDagboekInkoop.ContextHelpID = "tbJPUrenDagboek";
            this.tbDagboekInkoop.Location = new System.Drawing.Point(117, 235);
            this.tbDagboekInkoop.Name = "tbDagboekInkoop";
            this.tbDagboekInkoop.ScriptaAnalyeseerVeld = true;
            this.tbDagboekInkoop.ScriptaAutoTextVeld = true;
            this.tbDagboekInkoop.ScriptaDatumTijdVeld = false;
            this.tbDagboekInkoop.ScriptaDatumVeld = false;
            this.tbDagboekInkoop.ScriptaDbType = null;
            this.tbDagboekInkoop.ScriptaDoubleVeld = false;
            this.tbDagboekInkoop.ScriptaHelpNummer = 0;
            this.tbDagboekInkoop.ScriptaTextDUT = null;
            this.tbDagboekInkoop.ScriptaTextENG = null;
            this.tbDagboekInkoop.ScriptaTextGER = null;
            this.tbDagboekInkoop.ScriptaTijdVeld = false;
            this.tbDagboekInkoop.ScriptaToolTipENG = null;
            this.tbDagboekInkoop.ScriptaVeld = false;
            this.tbDagboekInkoop.Size = new System.Drawing.Size(100, 20);
            this.tbDagboekInkoop.TabIndex = 30;
            this.tbDagboekInkoop.Text = "INK";
            this.tbDagboekInkoop.TextOld = null;
            this.ttScripta.SetToolTip(this.tbDagboekInkoop, "Dagboek voor doorboeken naar AccountView");
            this.tbDagboekInkoop.Visible = false;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(684, 52);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = true;
            this.scriptaLabel1.Size = new System.Drawing.Size(71, 13);
            this.scriptaLabel1.TabIndex = 31;
            this.scriptaLabel1.Text = "JP Uur Debet";
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(684, 77);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = true;
            this.scriptaLabel2.Size = new System.Drawing.Size(69, 13);
            this.scriptaLabel2.TabIndex = 32;
            this.scriptaLabel2.Text = "JP Uur Credit";
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new System.Drawing.Point(684, 103);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = true;
            this.scriptaLabel3.Size = new System.Drawing.Size(86, 13);
            this.scriptaLabel3.TabIndex = 33;
            this.scriptaLabel3.Text = "JP Uur Dagboek";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Crediteur verzamel";
            this.label6.Visible = false;
            // 
            // tbVerzamelCrediteur
            // 
            this.tbVerzamelCrediteur.ContextHelpID = "tbJPUrenDagboek";
            this.tbVerzamelCrediteur.Location = new System.Drawing.Point(340, 235);
            this.tbVerzamelCrediteur.Name = "tbVerzamelCrediteur";
            this.tbVerzamelCrediteur.ScriptaAnalyeseerVeld = true;
            this.tbVerzamelCrediteur.ScriptaAutoTextVeld = true;
            this.tbVerzamelCrediteur.ScriptaDatumTijdVeld = false;
            this.tbVerzamelCrediteur.ScriptaDatumVeld = false;
            this.tbVerzamelCrediteur.ScriptaDbType = null;
            this.tbVerzamelCrediteur.ScriptaDoubleVeld = false;
            this.tbVerzamelCrediteur.ScriptaHelpNummer = 0;
            this.tbVerzamelCrediteur.ScriptaTextDUT = null;
            this.tbVerzamelCrediteur.ScriptaTextENG = null;
            this.tbVerzamelCrediteur.ScriptaTextGER = null;
            this.tbVerzamelCrediteur.ScriptaTijdVeld = false;
            this.tbVerzamelCrediteur.ScriptaToolTipENG = null;
            this.tbVerzamelCrediteur.ScriptaVeld = false;
            this.tbVerzamelCrediteur.Size = new System.Drawing.Size(100, 20);
            this.tbVerzamelCrediteur.TabIndex = 35;
            this.tbVerzamelCrediteur.Text = "1600";
            this.tbVerzamelCrediteur.TextOld = null;
            this.ttScripta.SetToolTip(this.tbVerzamelCrediteur, "Verzamelrekening crediteuren, tbv inlezen journaalpost inkoopfactuur");
            this.tbVerzamelCrediteur.Visible = false;
            // 
            // cbZichtbaar
            // 
            this.cbZichtbaar.Adjustable = false;
            this.cbZichtbaar.AutoSize = true;
            this.cbZichtbaar.Checked = true;
            this.cbZichtbaar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbZichtbaar.ContextHelpID = "cbZichtbaar";
            this.cbZichtbaar.Location = new System.Drawing.Point(118, 164);
            this.cbZichtbaar.Name = "cbZichtbaar";
            this.cbZichtbaar.ScriptaBevoegdheidNummer = 0;
            this.cbZichtbaar.ScriptaIDInt = 0;
            this.cbZichtbaar.ScriptaTextDUT = null;
            this.cbZichtbaar.ScriptaTextENG = null;
            this.cbZichtbaar.ScriptaTextGER = null;
            this.cbZichtbaar.ScriptaToolTipENG = null;
            this.cbZichtbaar.ScriptaVeld = false;
            this.cbZichtbaar.Size = new System.Drawing.Size(235, 17);
            this.cbZichtbaar.TabIndex = 36;
            this.cbZichtbaar.Text = "indien uit alleen zichtbaar bij termijnfacturatie";
            this.cbZichtbaar.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(13, 164);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(52, 13);
            this.scriptaLabel4.TabIndex = 37;
            this.scriptaLabel4.Text = "Zichtbaar";
            // 
            // FrmBelvoBexAdministratieMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 552);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.cbZichtbaar);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbVerzamelCrediteur);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbDagboekInkoop);
            this.Controls.Add(this.tbLocatieInkoopFacturen);
            this.Controls.Add(this.knZoekDirectoryInkoopFacturen);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbLocatieInkoopFacturenPlain);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbKilometers);
            this.Controls.Add(this.tbLocatieKopieDocumenten);
            this.Controls.Add(this.knZoekLocatieKopieDocumenten);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbLocatieKopieDocumentenPlain);
            this.Controls.Add(this.tbJPUrenDagboek);
            this.Controls.Add(this.tbJPUrenCredit);
            this.Controls.Add(this.tbJPUrenDebet);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbDefaultAdministratie);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbProjectFilter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbAdministratieNaam);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbJaar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAdminCode);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBelvoBexAdministratieMaint";
            this.Text = "FrmBelvoBexAdministratieMaint";
            this.Load += new System.EventHandler(this.FrmBelvoBexAdministratieMaint_Load);
            this.Shown += new System.EventHandler(this.FrmBelvoBexAdministratieMaint_Shown);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.tbAdminCode, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tbJaar, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbAdministratieNaam, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tbProjectFilter, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbDefaultAdministratie, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.tbJPUrenDebet, 0);
            this.Controls.SetChildIndex(this.tbJPUrenCredit, 0);
            this.Controls.SetChildIndex(this.tbJPUrenDagboek, 0);
            this.Controls.SetChildIndex(this.tbLocatieKopieDocumentenPlain, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.knZoekLocatieKopieDocumenten, 0);
            this.Controls.SetChildIndex(this.tbLocatieKopieDocumenten, 0);
            this.Controls.SetChildIndex(this.tbKilometers, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.tbLocatieInkoopFacturenPlain, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.knZoekDirectoryInkoopFacturen, 0);
            this.Controls.SetChildIndex(this.tbLocatieInkoopFacturen, 0);
            this.Controls.SetChildIndex(this.tbDagboekInkoop, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbVerzamelCrediteur, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.cbZichtbaar, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private ScriptaUtil.ScriptaTextBox tbAdminCode;
        private System.Windows.Forms.Label label2;
        private ScriptaUtil.ScriptaTextBox tbJaar;
        private System.Windows.Forms.Label label3;
        private ScriptaUtil.ScriptaTextBox tbAdministratieNaam;
        private System.Windows.Forms.Label label4;
        private ScriptaUtil.ScriptaTextBox tbProjectFilter;
        private System.Windows.Forms.CheckBox cbDefaultAdministratie;
        private System.Windows.Forms.Label label5;
        private ScriptaUtil.ScriptaTextBox tbJPUrenDebet;
        private ScriptaUtil.ScriptaTextBox tbJPUrenCredit;
        private ScriptaUtil.ScriptaTextBox tbJPUrenDagboek;
        private System.Windows.Forms.Label label9;
        private ScriptaUtil.ScriptaTextBox tbLocatieKopieDocumentenPlain;
        private ScriptaUtil.ScriptaButton knZoekLocatieKopieDocumenten;
        private ScriptaUtil.ScriptaTextBox tbLocatieKopieDocumenten;
        private System.Windows.Forms.Label label10;
        private ScriptaUtil.ScriptaTextBox tbKilometers;
        private ScriptaUtil.ScriptaTextBox tbLocatieInkoopFacturen;
        private ScriptaUtil.ScriptaButton knZoekDirectoryInkoopFacturen;
        private System.Windows.Forms.Label label11;
        private ScriptaUtil.ScriptaTextBox tbLocatieInkoopFacturenPlain;
        private System.Windows.Forms.Label label12;
        private ScriptaUtil.ScriptaTextBox tbDagboekInkoop;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private System.Windows.Forms.Label label6;
        private ScriptaUtil.ScriptaTextBox tbVerzamelCrediteur;
        private ScriptaUtil.ScriptaCheckBox cbZichtbaar;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
    }
}
