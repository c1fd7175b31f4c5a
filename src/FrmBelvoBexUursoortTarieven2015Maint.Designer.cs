namespace BelvoBex {
    partial class FrmBelvoBexUursoortTarieven2015Maint {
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
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTariefNummer = new ScriptaUtil.ScriptaTextBox();
            this.tbUursoortTariefEmployee = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortNummer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTarief = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTariefStartDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTariefEindDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTariefDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTariefComputer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel8 = new ScriptaUtil.ScriptaLabel();
            this.tbUursoortTariefGebruiker = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel9 = new ScriptaUtil.ScriptaLabel();
            this.tbProductGroepNummer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel10 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortNummer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel11 = new ScriptaUtil.ScriptaLabel();
            this.knKiesIngangsDatum = new ScriptaUtil.ScriptaButton();
            this.tbUursoortProject = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel12 = new ScriptaUtil.ScriptaLabel();
            this.knTariefEinddatum = new ScriptaUtil.ScriptaButton();
            this.SuspendLayout();
            // 
            // knScriptaBewaar
            // 
            this.knScriptaBewaar.TabIndex = 18;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point( 26, 63 );
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size( 113, 13 );
            this.scriptaLabel1.TabIndex = 2;
            this.scriptaLabel1.Text = "UursoortTariefNummer";
            // 
            // tbUursoortTariefNummer
            // 
            this.tbUursoortTariefNummer.ContextHelpID = "tbUursoortTariefNummer";
            this.tbUursoortTariefNummer.Location = new System.Drawing.Point( 123, 56 );
            this.tbUursoortTariefNummer.Name = "tbUursoortTariefNummer";
            this.tbUursoortTariefNummer.ReadOnly = true;
            this.tbUursoortTariefNummer.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefNummer.ScriptaDatumVeld = false;
            this.tbUursoortTariefNummer.ScriptaDbType = null;
            this.tbUursoortTariefNummer.ScriptaDoubleVeld = false;
            this.tbUursoortTariefNummer.ScriptaHelpNummer = 0;
            this.tbUursoortTariefNummer.ScriptaTextDUT = null;
            this.tbUursoortTariefNummer.ScriptaTextENG = null;
            this.tbUursoortTariefNummer.ScriptaTextGER = null;
            this.tbUursoortTariefNummer.ScriptaToolTipENG = null;
            this.tbUursoortTariefNummer.ScriptaVeld = false;
            this.tbUursoortTariefNummer.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefNummer.TabIndex = 3;
            this.tbUursoortTariefNummer.TextOld = null;
            // 
            // tbUursoortTariefEmployee
            // 
            this.tbUursoortTariefEmployee.ContextHelpID = "tbUursoortTariefEmployee";
            this.tbUursoortTariefEmployee.Location = new System.Drawing.Point( 123, 82 );
            this.tbUursoortTariefEmployee.Name = "tbUursoortTariefEmployee";
            this.tbUursoortTariefEmployee.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefEmployee.ScriptaDatumVeld = false;
            this.tbUursoortTariefEmployee.ScriptaDbType = null;
            this.tbUursoortTariefEmployee.ScriptaDoubleVeld = false;
            this.tbUursoortTariefEmployee.ScriptaHelpNummer = 0;
            this.tbUursoortTariefEmployee.ScriptaTextDUT = null;
            this.tbUursoortTariefEmployee.ScriptaTextENG = null;
            this.tbUursoortTariefEmployee.ScriptaTextGER = null;
            this.tbUursoortTariefEmployee.ScriptaToolTipENG = null;
            this.tbUursoortTariefEmployee.ScriptaVeld = false;
            this.tbUursoortTariefEmployee.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefEmployee.TabIndex = 5;
            this.tbUursoortTariefEmployee.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point( 26, 89 );
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size( 66, 13 );
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "Medewerker";
            // 
            // tbUursoortNummer
            // 
            this.tbUursoortNummer.ContextHelpID = "tbUursoortNummer";
            this.tbUursoortNummer.Location = new System.Drawing.Point( 123, 143 );
            this.tbUursoortNummer.Name = "tbUursoortNummer";
            this.tbUursoortNummer.ScriptaAnalyeseerVeld = true;
            this.tbUursoortNummer.ScriptaDatumVeld = false;
            this.tbUursoortNummer.ScriptaDbType = null;
            this.tbUursoortNummer.ScriptaDoubleVeld = false;
            this.tbUursoortNummer.ScriptaHelpNummer = 0;
            this.tbUursoortNummer.ScriptaTextDUT = null;
            this.tbUursoortNummer.ScriptaTextENG = null;
            this.tbUursoortNummer.ScriptaTextGER = null;
            this.tbUursoortNummer.ScriptaToolTipENG = null;
            this.tbUursoortNummer.ScriptaVeld = false;
            this.tbUursoortNummer.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortNummer.TabIndex = 11;
            this.tbUursoortNummer.TextOld = null;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point( 26, 150 );
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size( 47, 13 );
            this.scriptaLabel3.TabIndex = 10;
            this.scriptaLabel3.Text = "Uursoort";
            // 
            // tbUursoortTarief
            // 
            this.tbUursoortTarief.ContextHelpID = "tbUursoortTarief";
            this.tbUursoortTarief.Location = new System.Drawing.Point( 123, 199 );
            this.tbUursoortTarief.Name = "tbUursoortTarief";
            this.tbUursoortTarief.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTarief.ScriptaDatumVeld = false;
            this.tbUursoortTarief.ScriptaDbType = null;
            this.tbUursoortTarief.ScriptaDoubleVeld = true;
            this.tbUursoortTarief.ScriptaHelpNummer = 0;
            this.tbUursoortTarief.ScriptaTextDUT = null;
            this.tbUursoortTarief.ScriptaTextENG = null;
            this.tbUursoortTarief.ScriptaTextGER = null;
            this.tbUursoortTarief.ScriptaToolTipENG = null;
            this.tbUursoortTarief.ScriptaVeld = false;
            this.tbUursoortTarief.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTarief.TabIndex = 13;
            this.tbUursoortTarief.TextOld = null;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point( 26, 206 );
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size( 34, 13 );
            this.scriptaLabel4.TabIndex = 12;
            this.scriptaLabel4.Text = "Tarief";
            // 
            // tbUursoortTariefStartDatum
            // 
            this.tbUursoortTariefStartDatum.ContextHelpID = "tbUursoortTariefStartDatum";
            this.tbUursoortTariefStartDatum.Location = new System.Drawing.Point( 123, 225 );
            this.tbUursoortTariefStartDatum.Name = "tbUursoortTariefStartDatum";
            this.tbUursoortTariefStartDatum.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefStartDatum.ScriptaDatumVeld = false;
            this.tbUursoortTariefStartDatum.ScriptaDbType = null;
            this.tbUursoortTariefStartDatum.ScriptaDoubleVeld = false;
            this.tbUursoortTariefStartDatum.ScriptaHelpNummer = 0;
            this.tbUursoortTariefStartDatum.ScriptaTextDUT = null;
            this.tbUursoortTariefStartDatum.ScriptaTextENG = null;
            this.tbUursoortTariefStartDatum.ScriptaTextGER = null;
            this.tbUursoortTariefStartDatum.ScriptaToolTipENG = null;
            this.tbUursoortTariefStartDatum.ScriptaVeld = false;
            this.tbUursoortTariefStartDatum.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefStartDatum.TabIndex = 15;
            this.tbUursoortTariefStartDatum.TextOld = null;
            this.ttScripta.SetToolTip( this.tbUursoortTariefStartDatum, "Wordt bij nieuwe regels ingesteld op de peildatum" );
            this.tbUursoortTariefStartDatum.Leave += new System.EventHandler( this.tbUursoortTariefStartDatum_Leave );
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point( 26, 232 );
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size( 74, 13 );
            this.scriptaLabel5.TabIndex = 14;
            this.scriptaLabel5.Text = "Ingangsdatum";
            // 
            // tbUursoortTariefEindDatum
            // 
            this.tbUursoortTariefEindDatum.ContextHelpID = "tbUursoortTariefEindDatum";
            this.tbUursoortTariefEindDatum.Location = new System.Drawing.Point( 123, 251 );
            this.tbUursoortTariefEindDatum.Name = "tbUursoortTariefEindDatum";
            this.tbUursoortTariefEindDatum.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefEindDatum.ScriptaDatumVeld = false;
            this.tbUursoortTariefEindDatum.ScriptaDbType = null;
            this.tbUursoortTariefEindDatum.ScriptaDoubleVeld = false;
            this.tbUursoortTariefEindDatum.ScriptaHelpNummer = 0;
            this.tbUursoortTariefEindDatum.ScriptaTextDUT = null;
            this.tbUursoortTariefEindDatum.ScriptaTextENG = null;
            this.tbUursoortTariefEindDatum.ScriptaTextGER = null;
            this.tbUursoortTariefEindDatum.ScriptaToolTipENG = null;
            this.tbUursoortTariefEindDatum.ScriptaVeld = false;
            this.tbUursoortTariefEindDatum.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefEindDatum.TabIndex = 17;
            this.tbUursoortTariefEindDatum.TextOld = null;
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel6.Location = new System.Drawing.Point( 26, 258 );
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size( 57, 13 );
            this.scriptaLabel6.TabIndex = 16;
            this.scriptaLabel6.Text = "Einddatum";
            // 
            // tbUursoortTariefDatum
            // 
            this.tbUursoortTariefDatum.ContextHelpID = "tbUursoortTariefDatum";
            this.tbUursoortTariefDatum.Location = new System.Drawing.Point( 441, 108 );
            this.tbUursoortTariefDatum.Name = "tbUursoortTariefDatum";
            this.tbUursoortTariefDatum.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefDatum.ScriptaDatumVeld = false;
            this.tbUursoortTariefDatum.ScriptaDbType = null;
            this.tbUursoortTariefDatum.ScriptaDoubleVeld = false;
            this.tbUursoortTariefDatum.ScriptaHelpNummer = 0;
            this.tbUursoortTariefDatum.ScriptaTextDUT = null;
            this.tbUursoortTariefDatum.ScriptaTextENG = null;
            this.tbUursoortTariefDatum.ScriptaTextGER = null;
            this.tbUursoortTariefDatum.ScriptaToolTipENG = null;
            this.tbUursoortTariefDatum.ScriptaVeld = true;
            this.tbUursoortTariefDatum.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefDatum.TabIndex = 0;
            this.tbUursoortTariefDatum.TextOld = null;
            // 
            // scriptaLabel7
            // 
            this.scriptaLabel7.AutoSize = true;
            this.scriptaLabel7.ContextHelpID = "scriptaLabel7";
            this.scriptaLabel7.Location = new System.Drawing.Point( 344, 115 );
            this.scriptaLabel7.Name = "scriptaLabel7";
            this.scriptaLabel7.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel7.ScriptaTextDUT = null;
            this.scriptaLabel7.ScriptaTextENG = null;
            this.scriptaLabel7.ScriptaTextGER = null;
            this.scriptaLabel7.ScriptaToolTipENG = null;
            this.scriptaLabel7.ScriptaVeld = true;
            this.scriptaLabel7.Size = new System.Drawing.Size( 38, 13 );
            this.scriptaLabel7.TabIndex = 23;
            this.scriptaLabel7.Text = "Datum";
            this.scriptaLabel7.Click += new System.EventHandler( this.scriptaLabel7_Click );
            // 
            // tbUursoortTariefComputer
            // 
            this.tbUursoortTariefComputer.ContextHelpID = "tbUursoortTariefComputer";
            this.tbUursoortTariefComputer.Location = new System.Drawing.Point( 441, 82 );
            this.tbUursoortTariefComputer.Name = "tbUursoortTariefComputer";
            this.tbUursoortTariefComputer.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefComputer.ScriptaDatumVeld = false;
            this.tbUursoortTariefComputer.ScriptaDbType = null;
            this.tbUursoortTariefComputer.ScriptaDoubleVeld = false;
            this.tbUursoortTariefComputer.ScriptaHelpNummer = 0;
            this.tbUursoortTariefComputer.ScriptaTextDUT = null;
            this.tbUursoortTariefComputer.ScriptaTextENG = null;
            this.tbUursoortTariefComputer.ScriptaTextGER = null;
            this.tbUursoortTariefComputer.ScriptaToolTipENG = null;
            this.tbUursoortTariefComputer.ScriptaVeld = true;
            this.tbUursoortTariefComputer.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefComputer.TabIndex = 22;
            this.tbUursoortTariefComputer.TextOld = null;
            // 
            // scriptaLabel8
            // 
            this.scriptaLabel8.AutoSize = true;
            this.scriptaLabel8.ContextHelpID = "scriptaLabel8";
            this.scriptaLabel8.Location = new System.Drawing.Point( 344, 89 );
            this.scriptaLabel8.Name = "scriptaLabel8";
            this.scriptaLabel8.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel8.ScriptaTextDUT = null;
            this.scriptaLabel8.ScriptaTextENG = null;
            this.scriptaLabel8.ScriptaTextGER = null;
            this.scriptaLabel8.ScriptaToolTipENG = null;
            this.scriptaLabel8.ScriptaVeld = true;
            this.scriptaLabel8.Size = new System.Drawing.Size( 52, 13 );
            this.scriptaLabel8.TabIndex = 21;
            this.scriptaLabel8.Text = "Computer";
            // 
            // tbUursoortTariefGebruiker
            // 
            this.tbUursoortTariefGebruiker.ContextHelpID = "tbUursoortTariefGebruiker";
            this.tbUursoortTariefGebruiker.Location = new System.Drawing.Point( 441, 56 );
            this.tbUursoortTariefGebruiker.Name = "tbUursoortTariefGebruiker";
            this.tbUursoortTariefGebruiker.ScriptaAnalyeseerVeld = true;
            this.tbUursoortTariefGebruiker.ScriptaDatumVeld = false;
            this.tbUursoortTariefGebruiker.ScriptaDbType = null;
            this.tbUursoortTariefGebruiker.ScriptaDoubleVeld = false;
            this.tbUursoortTariefGebruiker.ScriptaHelpNummer = 0;
            this.tbUursoortTariefGebruiker.ScriptaTextDUT = null;
            this.tbUursoortTariefGebruiker.ScriptaTextENG = null;
            this.tbUursoortTariefGebruiker.ScriptaTextGER = null;
            this.tbUursoortTariefGebruiker.ScriptaToolTipENG = null;
            this.tbUursoortTariefGebruiker.ScriptaVeld = true;
            this.tbUursoortTariefGebruiker.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortTariefGebruiker.TabIndex = 20;
            this.tbUursoortTariefGebruiker.TextOld = null;
            // 
            // scriptaLabel9
            // 
            this.scriptaLabel9.AutoSize = true;
            this.scriptaLabel9.ContextHelpID = "scriptaLabel9";
            this.scriptaLabel9.Location = new System.Drawing.Point( 344, 63 );
            this.scriptaLabel9.Name = "scriptaLabel9";
            this.scriptaLabel9.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel9.ScriptaTextDUT = null;
            this.scriptaLabel9.ScriptaTextENG = null;
            this.scriptaLabel9.ScriptaTextGER = null;
            this.scriptaLabel9.ScriptaToolTipENG = null;
            this.scriptaLabel9.ScriptaVeld = true;
            this.scriptaLabel9.Size = new System.Drawing.Size( 50, 13 );
            this.scriptaLabel9.TabIndex = 19;
            this.scriptaLabel9.Text = "Gebuiker";
            // 
            // tbProductGroepNummer
            // 
            this.tbProductGroepNummer.ContextHelpID = "tbProductGroepNummer";
            this.tbProductGroepNummer.Location = new System.Drawing.Point( 441, 132 );
            this.tbProductGroepNummer.Name = "tbProductGroepNummer";
            this.tbProductGroepNummer.ScriptaAnalyeseerVeld = true;
            this.tbProductGroepNummer.ScriptaDatumVeld = false;
            this.tbProductGroepNummer.ScriptaDbType = null;
            this.tbProductGroepNummer.ScriptaDoubleVeld = false;
            this.tbProductGroepNummer.ScriptaHelpNummer = 0;
            this.tbProductGroepNummer.ScriptaTextDUT = null;
            this.tbProductGroepNummer.ScriptaTextENG = null;
            this.tbProductGroepNummer.ScriptaTextGER = null;
            this.tbProductGroepNummer.ScriptaToolTipENG = null;
            this.tbProductGroepNummer.ScriptaVeld = true;
            this.tbProductGroepNummer.Size = new System.Drawing.Size( 100, 20 );
            this.tbProductGroepNummer.TabIndex = 9;
            this.tbProductGroepNummer.TextOld = null;
            // 
            // scriptaLabel10
            // 
            this.scriptaLabel10.AutoSize = true;
            this.scriptaLabel10.ContextHelpID = "scriptaLabel10";
            this.scriptaLabel10.Location = new System.Drawing.Point( 344, 139 );
            this.scriptaLabel10.Name = "scriptaLabel10";
            this.scriptaLabel10.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel10.ScriptaTextDUT = null;
            this.scriptaLabel10.ScriptaTextENG = null;
            this.scriptaLabel10.ScriptaTextGER = null;
            this.scriptaLabel10.ScriptaToolTipENG = null;
            this.scriptaLabel10.ScriptaVeld = true;
            this.scriptaLabel10.Size = new System.Drawing.Size( 71, 13 );
            this.scriptaLabel10.TabIndex = 8;
            this.scriptaLabel10.Text = "Productgroep";
            // 
            // tbAdviesSoortNummer
            // 
            this.tbAdviesSoortNummer.ContextHelpID = "tbAdviesSoortNummer";
            this.tbAdviesSoortNummer.Location = new System.Drawing.Point( 123, 112 );
            this.tbAdviesSoortNummer.Name = "tbAdviesSoortNummer";
            this.tbAdviesSoortNummer.ScriptaAnalyeseerVeld = true;
            this.tbAdviesSoortNummer.ScriptaDatumVeld = false;
            this.tbAdviesSoortNummer.ScriptaDbType = null;
            this.tbAdviesSoortNummer.ScriptaDoubleVeld = false;
            this.tbAdviesSoortNummer.ScriptaHelpNummer = 0;
            this.tbAdviesSoortNummer.ScriptaTextDUT = null;
            this.tbAdviesSoortNummer.ScriptaTextENG = null;
            this.tbAdviesSoortNummer.ScriptaTextGER = null;
            this.tbAdviesSoortNummer.ScriptaToolTipENG = null;
            this.tbAdviesSoortNummer.ScriptaVeld = false;
            this.tbAdviesSoortNummer.Size = new System.Drawing.Size( 100, 20 );
            this.tbAdviesSoortNummer.TabIndex = 7;
            this.tbAdviesSoortNummer.TextOld = null;
            // 
            // scriptaLabel11
            // 
            this.scriptaLabel11.AutoSize = true;
            this.scriptaLabel11.ContextHelpID = "scriptaLabel11";
            this.scriptaLabel11.Location = new System.Drawing.Point( 26, 119 );
            this.scriptaLabel11.Name = "scriptaLabel11";
            this.scriptaLabel11.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel11.ScriptaTextDUT = null;
            this.scriptaLabel11.ScriptaTextENG = null;
            this.scriptaLabel11.ScriptaTextGER = null;
            this.scriptaLabel11.ScriptaToolTipENG = null;
            this.scriptaLabel11.ScriptaVeld = false;
            this.scriptaLabel11.Size = new System.Drawing.Size( 62, 13 );
            this.scriptaLabel11.TabIndex = 6;
            this.scriptaLabel11.Text = "Adviessoort";
            // 
            // knKiesIngangsDatum
            // 
            this.knKiesIngangsDatum.ContextHelpID = "FrmBelvoBexBasisMaint.knKiesIngangsDatum";
            this.knKiesIngangsDatum.Location = new System.Drawing.Point( 229, 223 );
            this.knKiesIngangsDatum.Name = "knKiesIngangsDatum";
            this.knKiesIngangsDatum.pubBijbehorendeTextBox = null;
            this.knKiesIngangsDatum.ScriptaTextDUT = null;
            this.knKiesIngangsDatum.ScriptaTextENG = null;
            this.knKiesIngangsDatum.ScriptaTextGER = null;
            this.knKiesIngangsDatum.ScriptaToolTipENG = null;
            this.knKiesIngangsDatum.ScriptaVeld = false;
            this.knKiesIngangsDatum.Size = new System.Drawing.Size( 27, 23 );
            this.knKiesIngangsDatum.TabIndex = 24;
            this.knKiesIngangsDatum.Text = "..";
            this.ttScripta.SetToolTip( this.knKiesIngangsDatum, "Kies ingangsdatum met een kalender" );
            this.knKiesIngangsDatum.UseVisualStyleBackColor = true;
            this.knKiesIngangsDatum.Click += new System.EventHandler( this.knKiesIngangsDatum_Click );
            // 
            // tbUursoortProject
            // 
            this.tbUursoortProject.ContextHelpID = "tbUursoortProject";
            this.tbUursoortProject.Location = new System.Drawing.Point( 123, 173 );
            this.tbUursoortProject.Name = "tbUursoortProject";
            this.tbUursoortProject.ScriptaAnalyeseerVeld = true;
            this.tbUursoortProject.ScriptaDatumVeld = false;
            this.tbUursoortProject.ScriptaDbType = null;
            this.tbUursoortProject.ScriptaDoubleVeld = false;
            this.tbUursoortProject.ScriptaHelpNummer = 0;
            this.tbUursoortProject.ScriptaTextDUT = null;
            this.tbUursoortProject.ScriptaTextENG = null;
            this.tbUursoortProject.ScriptaTextGER = null;
            this.tbUursoortProject.ScriptaToolTipENG = null;
            this.tbUursoortProject.ScriptaVeld = false;
            this.tbUursoortProject.Size = new System.Drawing.Size( 100, 20 );
            this.tbUursoortProject.TabIndex = 26;
            this.tbUursoortProject.TextOld = null;
            // 
            // scriptaLabel12
            // 
            this.scriptaLabel12.AutoSize = true;
            this.scriptaLabel12.ContextHelpID = "scriptaLabel12";
            this.scriptaLabel12.Location = new System.Drawing.Point( 26, 180 );
            this.scriptaLabel12.Name = "scriptaLabel12";
            this.scriptaLabel12.ScriptaDatum = new System.DateTime( 0L );
            this.scriptaLabel12.ScriptaTextDUT = null;
            this.scriptaLabel12.ScriptaTextENG = null;
            this.scriptaLabel12.ScriptaTextGER = null;
            this.scriptaLabel12.ScriptaToolTipENG = null;
            this.scriptaLabel12.ScriptaVeld = false;
            this.scriptaLabel12.Size = new System.Drawing.Size( 40, 13 );
            this.scriptaLabel12.TabIndex = 25;
            this.scriptaLabel12.Text = "Project";
            // 
            // knTariefEinddatum
            // 
            this.knTariefEinddatum.ContextHelpID = "FrmBelvoBexBasisMaint.knKiesIngangsDatum";
            this.knTariefEinddatum.Location = new System.Drawing.Point( 229, 249 );
            this.knTariefEinddatum.Name = "knTariefEinddatum";
            this.knTariefEinddatum.pubBijbehorendeTextBox = null;
            this.knTariefEinddatum.ScriptaTextDUT = null;
            this.knTariefEinddatum.ScriptaTextENG = null;
            this.knTariefEinddatum.ScriptaTextGER = null;
            this.knTariefEinddatum.ScriptaToolTipENG = null;
            this.knTariefEinddatum.ScriptaVeld = false;
            this.knTariefEinddatum.Size = new System.Drawing.Size( 27, 23 );
            this.knTariefEinddatum.TabIndex = 27;
            this.knTariefEinddatum.Text = "..";
            this.ttScripta.SetToolTip( this.knTariefEinddatum, "Kies einddatum tarief met een kalender" );
            this.knTariefEinddatum.UseVisualStyleBackColor = true;
            this.knTariefEinddatum.Click += new System.EventHandler( this.knTariefEinddatum_Click );
            // 
            // FrmBelvoBexUursoortTarieven2015Maint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 578, 369 );
            this.Controls.Add( this.knTariefEinddatum );
            this.Controls.Add( this.tbUursoortProject );
            this.Controls.Add( this.scriptaLabel12 );
            this.Controls.Add( this.knKiesIngangsDatum );
            this.Controls.Add( this.tbProductGroepNummer );
            this.Controls.Add( this.scriptaLabel10 );
            this.Controls.Add( this.tbAdviesSoortNummer );
            this.Controls.Add( this.scriptaLabel11 );
            this.Controls.Add( this.tbUursoortTariefDatum );
            this.Controls.Add( this.scriptaLabel7 );
            this.Controls.Add( this.tbUursoortTariefComputer );
            this.Controls.Add( this.scriptaLabel8 );
            this.Controls.Add( this.tbUursoortTariefGebruiker );
            this.Controls.Add( this.scriptaLabel9 );
            this.Controls.Add( this.tbUursoortTariefEindDatum );
            this.Controls.Add( this.scriptaLabel6 );
            this.Controls.Add( this.tbUursoortTariefStartDatum );
            this.Controls.Add( this.scriptaLabel5 );
            this.Controls.Add( this.tbUursoortTarief );
            this.Controls.Add( this.scriptaLabel4 );
            this.Controls.Add( this.tbUursoortNummer );
            this.Controls.Add( this.scriptaLabel3 );
            this.Controls.Add( this.tbUursoortTariefEmployee );
            this.Controls.Add( this.scriptaLabel2 );
            this.Controls.Add( this.tbUursoortTariefNummer );
            this.Controls.Add( this.scriptaLabel1 );
            this.Margin = new System.Windows.Forms.Padding( 5, 5, 5, 5 );
            this.Name = "FrmBelvoBexUursoortTarieven2015Maint";
            this.Text = "Tarieven Maint";
            this.Load += new System.EventHandler( this.FrmBelvoBexUursoortTarieven2015Maint_Load );
            this.Controls.SetChildIndex( this.scriptaLabel1, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefNummer, 0 );
            this.Controls.SetChildIndex( this.knScriptaBewaar, 0 );
            this.Controls.SetChildIndex( this.knScriptaSluit, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel2, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefEmployee, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel3, 0 );
            this.Controls.SetChildIndex( this.tbUursoortNummer, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel4, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTarief, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel5, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefStartDatum, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel6, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefEindDatum, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel9, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefGebruiker, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel8, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefComputer, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel7, 0 );
            this.Controls.SetChildIndex( this.tbUursoortTariefDatum, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel11, 0 );
            this.Controls.SetChildIndex( this.tbAdviesSoortNummer, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel10, 0 );
            this.Controls.SetChildIndex( this.tbProductGroepNummer, 0 );
            this.Controls.SetChildIndex( this.knKiesIngangsDatum, 0 );
            this.Controls.SetChildIndex( this.scriptaLabel12, 0 );
            this.Controls.SetChildIndex( this.tbUursoortProject, 0 );
            this.Controls.SetChildIndex( this.knTariefEinddatum, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefNummer;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefEmployee;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbUursoortNummer;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbUursoortTarief;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefStartDatum;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefEindDatum;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefDatum;
        private ScriptaUtil.ScriptaLabel scriptaLabel7;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefComputer;
        private ScriptaUtil.ScriptaLabel scriptaLabel8;
        private ScriptaUtil.ScriptaTextBox tbUursoortTariefGebruiker;
        private ScriptaUtil.ScriptaLabel scriptaLabel9;
        private ScriptaUtil.ScriptaTextBox tbProductGroepNummer;
        private ScriptaUtil.ScriptaLabel scriptaLabel10;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortNummer;
        private ScriptaUtil.ScriptaLabel scriptaLabel11;
        private ScriptaUtil.ScriptaButton knKiesIngangsDatum;
        private ScriptaUtil.ScriptaTextBox tbUursoortProject;
        private ScriptaUtil.ScriptaLabel scriptaLabel12;
        private ScriptaUtil.ScriptaButton knTariefEinddatum;

    }
}
