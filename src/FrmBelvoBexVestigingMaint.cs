/*
 * Edits one vestiging's settings on a form derived from FrmVestigingMaint. On load with a
 * pubVestigingNummer of 0 or more, clBelvoBexUtil.LaadStamgegevens fills the controls and the
 * number box is locked; otherwise the form stays empty and the number stays editable. Bewaar saves
 * through Formulieren, reloads Program.dtVestiging and then closes the form.
 */
using BelvoBex.Properties;
using MisaRelatieBeheer;
using ScriptaUtil;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelvoBex
{
	public class FrmBelvoBexVestigingMaint : FrmVestigingMaint
	{
		private System.ComponentModel.IContainer components;
		private TabControl tabControl1;
		private TabPage tpLocaties;
		private TabPage tpInstellingen;
		private ScriptaButton knZoekLocatieNacalculatieRapporten;
		private ScriptaTextBox tbLocatieNacalculatieRapporten;
		private ScriptaLabel scriptaLabel1;
		private ScriptaCheckBox cbMemoUren;
		private ScriptaCheckBox cbUrenMail;
		private ScriptaTextBox tbAfzenderMail;
		private ScriptaLabel scriptaLabel2;
		private ScriptaTextBox tbProjectInkoopFacturenLedgerPatern;
		private ScriptaLabel scriptaLabel3;
		private ScriptaTextBox tbInkoopfacturenAlgemeen;
		private ScriptaLabel scriptaLabel4;
		private ScriptaButton knZoekLocatieInkoopFacturenAlgemeen;
		private ScriptaTextBox tbLocatieInkoopFacturenAlgemeen;
		private ScriptaLabel scriptaLabel5;
		private ScriptaTextBox tbLaatstAangemaaktVerlofJaar;
		private ScriptaLabel scriptaLabel6;
		private ScriptaCheckBox cbProjectActies;
		private ScriptaCheckBox cbProjectStatus;
		private ScriptaCheckBox cbProjectActiviteit;

		public FrmBelvoBexVestigingMaint()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so it replaces the tooltip the designer set on
			// knBewaar.
			ttScripta.SetToolTip(knBewaar, "Bewaar instellingen vestiging");
		}
		/// <summary>
		/// The report path is stored with forward slashes and shown with backslashes, the reverse
		/// of the load step; for example "C:\Rap" is saved as "C:/Rap". Only this one path box is
		/// converted.
		/// </summary>
		protected override async void Bewaar()
		{
			tbLocatieNacalculatieRapporten.Text = tbLocatieNacalculatieRapporten.Text.Replace("\\", "/");
			await Formulieren.SaveStamgegevens2014Async(this, Name);
			// The refresh uses Program.Vestiging, not pubVestigingNummer, so the cached row is
			// that of the active vestiging.
			Program.dtVestiging = await clMisaData.dtAlgemeenAsync("Select * from MAccVestigingen where VestigingNummer = " + Program.Vestiging.ToString() , "" , false);
			// Sluiten runs only after both awaits have finished.
			Sluiten();
		}

		private async void FrmBelvoBexVestigingMaint_Load(object sender, EventArgs e)
		{
			if (pubVestigingNummer > -1)
			{
				await clBelvoBexUtil.LaadStamgegevens(this, pubVestigingNummer);
				tbLocatieNacalculatieRapporten.Text = tbLocatieNacalculatieRapporten.Text.Replace("/", "\\");
				tbVestigingNummer.ReadOnly = true;
			}
		}

		private void knZoekLocatieNacalculatieRapporten_Click(object sender, EventArgs e)
		{
			Formulieren.ScriptaFolderBrowser(tbLocatieNacalculatieRapporten);
		}

		private void knZoekLocatieInkoopFacturenAlgemeen_Click(object sender, EventArgs e)
		{
			Formulieren.ScriptaFolderBrowser(tbLocatieInkoopFacturenAlgemeen);
		}

		private async void FrmBelvoBexVestigingMaint_FormClosed(object sender, FormClosedEventArgs e)
		{
			await Formulieren.FormulierOpTabbladGesloten(Name.ToString(), "Vestiging");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Also wires the Load and FormClosed handlers, so both depend on this call.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexVestigingMaint));
			this.tabControl1 = new TabControl();
			this.tpLocaties = new TabPage();
			this.knZoekLocatieInkoopFacturenAlgemeen = new ScriptaButton();
			this.tbLocatieInkoopFacturenAlgemeen = new ScriptaTextBox();
			this.scriptaLabel5 = new ScriptaLabel();
			this.knZoekLocatieNacalculatieRapporten = new ScriptaButton();
			this.tbLocatieNacalculatieRapporten = new ScriptaTextBox();
			this.scriptaLabel1 = new ScriptaLabel();
			this.tpInstellingen = new TabPage();
			this.cbProjectStatus = new ScriptaCheckBox();
			this.cbProjectActies = new ScriptaCheckBox();
			this.tbLaatstAangemaaktVerlofJaar = new ScriptaTextBox();
			this.scriptaLabel6 = new ScriptaLabel();
			this.tbInkoopfacturenAlgemeen = new ScriptaTextBox();
			this.scriptaLabel4 = new ScriptaLabel();
			this.tbProjectInkoopFacturenLedgerPatern = new ScriptaTextBox();
			this.scriptaLabel3 = new ScriptaLabel();
			this.tbAfzenderMail = new ScriptaTextBox();
			this.scriptaLabel2 = new ScriptaLabel();
			this.cbMemoUren = new ScriptaCheckBox();
			this.cbUrenMail = new ScriptaCheckBox();
			this.cbProjectActiviteit = new ScriptaCheckBox();
			this.tabControl1.SuspendLayout();
			this.tpLocaties.SuspendLayout();
			this.tpInstellingen.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbVestigingNummer
			// 
			this.tbVestigingNummer.Margin = new Padding(5, 5, 5, 5);
			// 
			// tbVestigingNaam
			// 
			this.tbVestigingNaam.Margin = new Padding(5, 5, 5, 5);
			// 
			// knBewaar
			// 
			this.ttScripta.SetToolTip(this.knBewaar, "Override Bewaar() om te bewaren");
			// 
			// knSluiten
			// 
			this.ttScripta.SetToolTip(this.knSluiten, "Indien nodig kan het event Sluiten overschreven worden");
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpLocaties);
			this.tabControl1.Controls.Add(this.tpInstellingen);
			this.tabControl1.Location = new System.Drawing.Point(23, 124);
			this.tabControl1.Margin = new Padding(4, 4, 4, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(749, 303);
			this.tabControl1.TabIndex = 6;
			// 
			// tpLocaties
			// 
			this.tpLocaties.Controls.Add(this.knZoekLocatieInkoopFacturenAlgemeen);
			this.tpLocaties.Controls.Add(this.tbLocatieInkoopFacturenAlgemeen);
			this.tpLocaties.Controls.Add(this.scriptaLabel5);
			this.tpLocaties.Controls.Add(this.knZoekLocatieNacalculatieRapporten);
			this.tpLocaties.Controls.Add(this.tbLocatieNacalculatieRapporten);
			this.tpLocaties.Controls.Add(this.scriptaLabel1);
			this.tpLocaties.Location = new System.Drawing.Point(4, 25);
			this.tpLocaties.Margin = new Padding(4, 4, 4, 4);
			this.tpLocaties.Name = "tpLocaties";
			this.tpLocaties.Padding = new Padding(4, 4, 4, 4);
			this.tpLocaties.Size = new System.Drawing.Size(741, 274);
			this.tpLocaties.TabIndex = 0;
			this.tpLocaties.Text = "Locaties";
			this.tpLocaties.UseVisualStyleBackColor = true;
			// 
			// knZoekLocatieInkoopFacturenAlgemeen
			// 
			this.knZoekLocatieInkoopFacturenAlgemeen.ContextHelpID = "tpLocaties.knZoekLocatieNacalculatieRapporten";
			this.knZoekLocatieInkoopFacturenAlgemeen.Location = new System.Drawing.Point(649, 95);
			this.knZoekLocatieInkoopFacturenAlgemeen.Margin = new Padding(4, 4, 4, 4);
			this.knZoekLocatieInkoopFacturenAlgemeen.Name = "knZoekLocatieInkoopFacturenAlgemeen";
			this.knZoekLocatieInkoopFacturenAlgemeen.pubBijbehorendeTextBox = null;
			this.knZoekLocatieInkoopFacturenAlgemeen.ScriptaTextDUT = null;
			this.knZoekLocatieInkoopFacturenAlgemeen.ScriptaTextENG = null;
			this.knZoekLocatieInkoopFacturenAlgemeen.ScriptaTextGER = null;
			this.knZoekLocatieInkoopFacturenAlgemeen.ScriptaToolTipENG = null;
			this.knZoekLocatieInkoopFacturenAlgemeen.ScriptaVeld = false;
			this.knZoekLocatieInkoopFacturenAlgemeen.Size = new System.Drawing.Size(37, 28);
			this.knZoekLocatieInkoopFacturenAlgemeen.TabIndex = 5;
			this.knZoekLocatieInkoopFacturenAlgemeen.Text = "...";
			this.ttScripta.SetToolTip(this.knZoekLocatieInkoopFacturenAlgemeen, "Blader naar de root directory voor nacalculatie rapporten");
			this.knZoekLocatieInkoopFacturenAlgemeen.UseVisualStyleBackColor = true;
			this.knZoekLocatieInkoopFacturenAlgemeen.Click += new EventHandler(this.knZoekLocatieInkoopFacturenAlgemeen_Click);
			// 
			// tbLocatieInkoopFacturenAlgemeen
			// 
			this.tbLocatieInkoopFacturenAlgemeen.ContextHelpID = "tbLocatieNacalculatieRapporten";
			this.tbLocatieInkoopFacturenAlgemeen.Location = new System.Drawing.Point(25, 96);
			this.tbLocatieInkoopFacturenAlgemeen.Margin = new Padding(4, 4, 4, 4);
			this.tbLocatieInkoopFacturenAlgemeen.Name = "tbLocatieInkoopFacturenAlgemeen";
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaAnalyeseerVeld = true;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaDatumVeld = false;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaDbType = null;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaDoubleVeld = false;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaHelpNummer = 0;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaTextDUT = null;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaTextENG = null;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaTextGER = null;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaToolTipENG = null;
			this.tbLocatieInkoopFacturenAlgemeen.ScriptaVeld = false;
			this.tbLocatieInkoopFacturenAlgemeen.Size = new System.Drawing.Size(609, 22);
			this.tbLocatieInkoopFacturenAlgemeen.TabIndex = 4;
			this.tbLocatieInkoopFacturenAlgemeen.TextOld = null;
			// 
			// scriptaLabel5
			// 
			this.scriptaLabel5.AutoSize = true;
			this.scriptaLabel5.ContextHelpID = "scriptaLabel1";
			this.scriptaLabel5.Location = new System.Drawing.Point(21, 76);
			this.scriptaLabel5.Margin = new Padding(4, 0, 4, 0);
			this.scriptaLabel5.Name = "scriptaLabel5";
			this.scriptaLabel5.ScriptaDatum = new DateTime(0L);
			this.scriptaLabel5.ScriptaTextDUT = null;
			this.scriptaLabel5.ScriptaTextENG = null;
			this.scriptaLabel5.ScriptaTextGER = null;
			this.scriptaLabel5.ScriptaToolTipENG = null;
			this.scriptaLabel5.ScriptaVeld = false;
			this.scriptaLabel5.Size = new System.Drawing.Size(269, 17);
			this.scriptaLabel5.TabIndex = 3;
			this.scriptaLabel5.Text = "Locatie inkoopfacturen alle administraties";
			// 
			// knZoekLocatieNacalculatieRapporten
			// 
			this.knZoekLocatieNacalculatieRapporten.ContextHelpID = "tpLocaties.knZoekLocatieNacalculatieRapporten";
			this.knZoekLocatieNacalculatieRapporten.Location = new System.Drawing.Point(649, 39);
			this.knZoekLocatieNacalculatieRapporten.Margin = new Padding(4, 4, 4, 4);
			this.knZoekLocatieNacalculatieRapporten.Name = "knZoekLocatieNacalculatieRapporten";
			this.knZoekLocatieNacalculatieRapporten.pubBijbehorendeTextBox = null;
			this.knZoekLocatieNacalculatieRapporten.ScriptaTextDUT = null;
			this.knZoekLocatieNacalculatieRapporten.ScriptaTextENG = null;
			this.knZoekLocatieNacalculatieRapporten.ScriptaTextGER = null;
			this.knZoekLocatieNacalculatieRapporten.ScriptaToolTipENG = null;
			this.knZoekLocatieNacalculatieRapporten.ScriptaVeld = false;
			this.knZoekLocatieNacalculatieRapporten.Size = new System.Drawing.Size(37, 28);
			this.knZoekLocatieNacalculatieRapporten.TabIndex = 2;
			this.knZoekLocatieNacalculatieRapporten.Text = "...";
			this.ttScripta.SetToolTip(this.knZoekLocatieNacalculatieRapporten, "Blader naar de root directory voor nacalculatie rapporten");
			this.knZoekLocatieNacalculatieRapporten.UseVisualStyleBackColor = true;
			this.knZoekLocatieNacalculatieRapporten.Click += new EventHandler(this.knZoekLocatieNacalculatieRapporten_Click);
			// 
			// tbLocatieNacalculatieRapporten
			// 
			this.tbLocatieNacalculatieRapporten.ContextHelpID = "tbLocatieNacalculatieRapporten";
			this.tbLocatieNacalculatieRapporten.Location = new System.Drawing.Point(25, 41);
			this.tbLocatieNacalculatieRapporten.Margin = new Padding(4, 4, 4, 4);
			this.tbLocatieNacalculatieRapporten.Name = "tbLocatieNacalculatieRapporten";
			this.tbLocatieNacalculatieRapporten.ScriptaAnalyeseerVeld = true;
			this.tbLocatieNacalculatieRapporten.ScriptaDatumVeld = false;
			this.tbLocatieNacalculatieRapporten.ScriptaDbType = null;
			this.tbLocatieNacalculatieRapporten.ScriptaDoubleVeld = false;
			this.tbLocatieNacalculatieRapporten.ScriptaHelpNummer = 0;
			this.tbLocatieNacalculatieRapporten.ScriptaTextDUT = null;
			this.tbLocatieNacalculatieRapporten.ScriptaTextENG = null;
			this.tbLocatieNacalculatieRapporten.ScriptaTextGER = null;
			this.tbLocatieNacalculatieRapporten.ScriptaToolTipENG = null;
			this.tbLocatieNacalculatieRapporten.ScriptaVeld = false;
			this.tbLocatieNacalculatieRapporten.Size = new System.Drawing.Size(609, 22);
			this.tbLocatieNacalculatieRapporten.TabIndex = 1;
			this.tbLocatieNacalculatieRapporten.TextOld = null;
			// 
			// scriptaLabel1
			// 
			this.scriptaLabel1.AutoSize = true;
			this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
			this.scriptaLabel1.Location = new System.Drawing.Point(21, 21);
			this.scriptaLabel1.Margin = new Padding(4, 0, 4, 0);
			this.scriptaLabel1.Name = "scriptaLabel1";
			this.scriptaLabel1.ScriptaDatum = new DateTime(0L);
			this.scriptaLabel1.ScriptaTextDUT = null;
			this.scriptaLabel1.ScriptaTextENG = null;
			this.scriptaLabel1.ScriptaTextGER = null;
			this.scriptaLabel1.ScriptaToolTipENG = null;
			this.scriptaLabel1.ScriptaVeld = false;
			this.scriptaLabel1.Size = new System.Drawing.Size(355, 17);
			this.scriptaLabel1.TabIndex = 0;
			this.scriptaLabel1.Text = "Locatie voor opslaan rapporten nacalculaties projecten";
			// 
			// tpInstellingen
			// 
			this.tpInstellingen.Controls.Add(this.cbProjectActiviteit);
			this.tpInstellingen.Controls.Add(this.cbProjectStatus);
			this.tpInstellingen.Controls.Add(this.cbProjectActies);
			this.tpInstellingen.Controls.Add(this.tbLaatstAangemaaktVerlofJaar);
			this.tpInstellingen.Controls.Add(this.scriptaLabel6);
			this.tpInstellingen.Controls.Add(this.tbInkoopfacturenAlgemeen);
			this.tpInstellingen.Controls.Add(this.scriptaLabel4);
			this.tpInstellingen.Controls.Add(this.tbProjectInkoopFacturenLedgerPatern);
			this.tpInstellingen.Controls.Add(this.scriptaLabel3);
			this.tpInstellingen.Controls.Add(this.tbAfzenderMail);
			this.tpInstellingen.Controls.Add(this.scriptaLabel2);
			this.tpInstellingen.Controls.Add(this.cbMemoUren);
			this.tpInstellingen.Controls.Add(this.cbUrenMail);
			this.tpInstellingen.Location = new System.Drawing.Point(4, 25);
			this.tpInstellingen.Margin = new Padding(4, 4, 4, 4);
			this.tpInstellingen.Name = "tpInstellingen";
			this.tpInstellingen.Padding = new Padding(4, 4, 4, 4);
			this.tpInstellingen.Size = new System.Drawing.Size(741, 274);
			this.tpInstellingen.TabIndex = 1;
			this.tpInstellingen.Text = "Instellingen";
			this.tpInstellingen.UseVisualStyleBackColor = true;
			// 
			// cbProjectStatus
			// 
			this.cbProjectStatus.Adjustable = false;
			this.cbProjectStatus.AutoSize = true;
			this.cbProjectStatus.ContextHelpID = "cbProjectActies";
			this.cbProjectStatus.Enabled = false;
			this.cbProjectStatus.Location = new System.Drawing.Point(33, 118);
			this.cbProjectStatus.Margin = new Padding(3, 2, 3, 2);
			this.cbProjectStatus.Name = "cbProjectStatus";
			this.cbProjectStatus.ScriptaBevoegdheidNummer = 0;
			this.cbProjectStatus.ScriptaTextDUT = null;
			this.cbProjectStatus.ScriptaTextENG = null;
			this.cbProjectStatus.ScriptaTextGER = null;
			this.cbProjectStatus.ScriptaToolTipENG = null;
			this.cbProjectStatus.ScriptaVeld = false;
			this.cbProjectStatus.Size = new System.Drawing.Size(116, 21);
			this.cbProjectStatus.TabIndex = 11;
			this.cbProjectStatus.Text = "Project status";
			this.ttScripta.SetToolTip(this.cbProjectStatus, "Maakt vestiging gebruik van project status");
			this.cbProjectStatus.UseVisualStyleBackColor = true;
			// 
			// cbProjectActies
			// 
			this.cbProjectActies.Adjustable = false;
			this.cbProjectActies.AutoSize = true;
			this.cbProjectActies.ContextHelpID = "cbProjectActies";
			this.cbProjectActies.Location = new System.Drawing.Point(33, 92);
			this.cbProjectActies.Margin = new Padding(3, 2, 3, 2);
			this.cbProjectActies.Name = "cbProjectActies";
			this.cbProjectActies.ScriptaBevoegdheidNummer = 0;
			this.cbProjectActies.ScriptaTextDUT = null;
			this.cbProjectActies.ScriptaTextENG = null;
			this.cbProjectActies.ScriptaTextGER = null;
			this.cbProjectActies.ScriptaToolTipENG = null;
			this.cbProjectActies.ScriptaVeld = false;
			this.cbProjectActies.Size = new System.Drawing.Size(115, 21);
			this.cbProjectActies.TabIndex = 10;
			this.cbProjectActies.Text = "Project acties";
			this.ttScripta.SetToolTip(this.cbProjectActies, "Maakt vestiging gebruik van project acties");
			this.cbProjectActies.UseVisualStyleBackColor = true;
			// 
			// tbLaatstAangemaaktVerlofJaar
			// 
			this.tbLaatstAangemaaktVerlofJaar.ContextHelpID = "tbProjectInkoopFacturenLedgerPatern";
			this.tbLaatstAangemaaktVerlofJaar.Location = new System.Drawing.Point(636, 140);
			this.tbLaatstAangemaaktVerlofJaar.Margin = new Padding(4, 4, 4, 4);
			this.tbLaatstAangemaaktVerlofJaar.Name = "tbLaatstAangemaaktVerlofJaar";
			this.tbLaatstAangemaaktVerlofJaar.ScriptaAnalyeseerVeld = true;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaDatumVeld = false;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaDbType = null;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaDoubleVeld = false;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaHelpNummer = 0;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaTextDUT = null;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaTextENG = null;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaTextGER = null;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaToolTipENG = null;
			this.tbLaatstAangemaaktVerlofJaar.ScriptaVeld = false;
			this.tbLaatstAangemaaktVerlofJaar.Size = new System.Drawing.Size(56, 22);
			this.tbLaatstAangemaaktVerlofJaar.TabIndex = 9;
			this.tbLaatstAangemaaktVerlofJaar.TextOld = null;
			this.ttScripta.SetToolTip(this.tbLaatstAangemaaktVerlofJaar, "Geef de eerste cijfers van de grootboekrekeningen waarop door te belasten inkoopfacturen geboekt worden");
			// 
			// scriptaLabel6
			// 
			this.scriptaLabel6.AutoSize = true;
			this.scriptaLabel6.ContextHelpID = "scriptaLabel3";
			this.scriptaLabel6.Location = new System.Drawing.Point(224, 144);
			this.scriptaLabel6.Margin = new Padding(4, 0, 4, 0);
			this.scriptaLabel6.Name = "scriptaLabel6";
			this.scriptaLabel6.ScriptaDatum = new DateTime(0L);
			this.scriptaLabel6.ScriptaTextDUT = null;
			this.scriptaLabel6.ScriptaTextENG = null;
			this.scriptaLabel6.ScriptaTextGER = null;
			this.scriptaLabel6.ScriptaToolTipENG = null;
			this.scriptaLabel6.ScriptaVeld = false;
			this.scriptaLabel6.Size = new System.Drawing.Size(192, 17);
			this.scriptaLabel6.TabIndex = 8;
			this.scriptaLabel6.Text = "Laatst aangemaakt verlofjaar";
			// 
			// tbInkoopfacturenAlgemeen
			// 
			this.tbInkoopfacturenAlgemeen.ContextHelpID = "tbAfzenderMail";
			this.tbInkoopfacturenAlgemeen.Location = new System.Drawing.Point(344, 98);
			this.tbInkoopfacturenAlgemeen.Margin = new Padding(4, 4, 4, 4);
			this.tbInkoopfacturenAlgemeen.Name = "tbInkoopfacturenAlgemeen";
			this.tbInkoopfacturenAlgemeen.ScriptaAnalyeseerVeld = true;
			this.tbInkoopfacturenAlgemeen.ScriptaDatumVeld = false;
			this.tbInkoopfacturenAlgemeen.ScriptaDbType = null;
			this.tbInkoopfacturenAlgemeen.ScriptaDoubleVeld = false;
			this.tbInkoopfacturenAlgemeen.ScriptaHelpNummer = 0;
			this.tbInkoopfacturenAlgemeen.ScriptaTextDUT = null;
			this.tbInkoopfacturenAlgemeen.ScriptaTextENG = null;
			this.tbInkoopfacturenAlgemeen.ScriptaTextGER = null;
			this.tbInkoopfacturenAlgemeen.ScriptaToolTipENG = null;
			this.tbInkoopfacturenAlgemeen.ScriptaVeld = false;
			this.tbInkoopfacturenAlgemeen.Size = new System.Drawing.Size(348, 22);
			this.tbInkoopfacturenAlgemeen.TabIndex = 7;
			this.tbInkoopfacturenAlgemeen.TextOld = null;
			this.ttScripta.SetToolTip(this.tbInkoopfacturenAlgemeen, "Locatie ongesorteerde inkoopfacturen");
			// 
			// scriptaLabel4
			// 
			this.scriptaLabel4.AutoSize = true;
			this.scriptaLabel4.ContextHelpID = "scriptaLabel2";
			this.scriptaLabel4.Location = new System.Drawing.Point(221, 102);
			this.scriptaLabel4.Margin = new Padding(4, 0, 4, 0);
			this.scriptaLabel4.Name = "scriptaLabel4";
			this.scriptaLabel4.ScriptaDatum = new DateTime(0L);
			this.scriptaLabel4.ScriptaTextDUT = null;
			this.scriptaLabel4.ScriptaTextENG = null;
			this.scriptaLabel4.ScriptaTextGER = null;
			this.scriptaLabel4.ScriptaToolTipENG = null;
			this.scriptaLabel4.ScriptaVeld = false;
			this.scriptaLabel4.Size = new System.Drawing.Size(102, 17);
			this.scriptaLabel4.TabIndex = 6;
			this.scriptaLabel4.Text = "Inkoopfacturen";
			this.ttScripta.SetToolTip(this.scriptaLabel4, "Locatie ongesorteerde inkoopfacturen");
			// 
			// tbProjectInkoopFacturenLedgerPatern
			// 
			this.tbProjectInkoopFacturenLedgerPatern.ContextHelpID = "tbProjectInkoopFacturenLedgerPatern";
			this.tbProjectInkoopFacturenLedgerPatern.Location = new System.Drawing.Point(636, 66);
			this.tbProjectInkoopFacturenLedgerPatern.Margin = new Padding(4, 4, 4, 4);
			this.tbProjectInkoopFacturenLedgerPatern.Name = "tbProjectInkoopFacturenLedgerPatern";
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaAnalyeseerVeld = true;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaDatumVeld = false;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaDbType = null;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaDoubleVeld = false;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaHelpNummer = 0;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaTextDUT = null;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaTextENG = null;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaTextGER = null;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaToolTipENG = null;
			this.tbProjectInkoopFacturenLedgerPatern.ScriptaVeld = false;
			this.tbProjectInkoopFacturenLedgerPatern.Size = new System.Drawing.Size(56, 22);
			this.tbProjectInkoopFacturenLedgerPatern.TabIndex = 5;
			this.tbProjectInkoopFacturenLedgerPatern.TextOld = null;
			this.ttScripta.SetToolTip(this.tbProjectInkoopFacturenLedgerPatern, "Geef de eerste cijfers van de grootboekrekeningen waarop door te belasten inkoopfacturen geboekt worden");
			// 
			// scriptaLabel3
			// 
			this.scriptaLabel3.AutoSize = true;
			this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
			this.scriptaLabel3.Location = new System.Drawing.Point(224, 70);
			this.scriptaLabel3.Margin = new Padding(4, 0, 4, 0);
			this.scriptaLabel3.Name = "scriptaLabel3";
			this.scriptaLabel3.ScriptaDatum = new DateTime(0L);
			this.scriptaLabel3.ScriptaTextDUT = null;
			this.scriptaLabel3.ScriptaTextENG = null;
			this.scriptaLabel3.ScriptaTextGER = null;
			this.scriptaLabel3.ScriptaToolTipENG = null;
			this.scriptaLabel3.ScriptaVeld = false;
			this.scriptaLabel3.Size = new System.Drawing.Size(386, 17);
			this.scriptaLabel3.TabIndex = 4;
			this.scriptaLabel3.Text = "Patroon grootboekrekening door te belasten inkoopfacturen";
			// 
			// tbAfzenderMail
			// 
			this.tbAfzenderMail.ContextHelpID = "tbAfzenderMail";
			this.tbAfzenderMail.Location = new System.Drawing.Point(344, 28);
			this.tbAfzenderMail.Margin = new Padding(4, 4, 4, 4);
			this.tbAfzenderMail.Name = "tbAfzenderMail";
			this.tbAfzenderMail.ScriptaAnalyeseerVeld = true;
			this.tbAfzenderMail.ScriptaDatumVeld = false;
			this.tbAfzenderMail.ScriptaDbType = null;
			this.tbAfzenderMail.ScriptaDoubleVeld = false;
			this.tbAfzenderMail.ScriptaHelpNummer = 0;
			this.tbAfzenderMail.ScriptaTextDUT = null;
			this.tbAfzenderMail.ScriptaTextENG = null;
			this.tbAfzenderMail.ScriptaTextGER = null;
			this.tbAfzenderMail.ScriptaToolTipENG = null;
			this.tbAfzenderMail.ScriptaVeld = false;
			this.tbAfzenderMail.Size = new System.Drawing.Size(348, 22);
			this.tbAfzenderMail.TabIndex = 3;
			this.tbAfzenderMail.TextOld = null;
			// 
			// scriptaLabel2
			// 
			this.scriptaLabel2.AutoSize = true;
			this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
			this.scriptaLabel2.Location = new System.Drawing.Point(221, 32);
			this.scriptaLabel2.Margin = new Padding(4, 0, 4, 0);
			this.scriptaLabel2.Name = "scriptaLabel2";
			this.scriptaLabel2.ScriptaDatum = new DateTime(0L);
			this.scriptaLabel2.ScriptaTextDUT = null;
			this.scriptaLabel2.ScriptaTextENG = null;
			this.scriptaLabel2.ScriptaTextGER = null;
			this.scriptaLabel2.ScriptaToolTipENG = null;
			this.scriptaLabel2.ScriptaVeld = false;
			this.scriptaLabel2.Size = new System.Drawing.Size(94, 17);
			this.scriptaLabel2.TabIndex = 2;
			this.scriptaLabel2.Text = "Afzender mail";
			// 
			// cbMemoUren
			// 
			this.cbMemoUren.Adjustable = false;
			this.cbMemoUren.AutoSize = true;
			this.cbMemoUren.ContextHelpID = "cbMemoUren";
			this.cbMemoUren.Location = new System.Drawing.Point(33, 64);
			this.cbMemoUren.Margin = new Padding(4, 4, 4, 4);
			this.cbMemoUren.Name = "cbMemoUren";
			this.cbMemoUren.ScriptaBevoegdheidNummer = 0;
			this.cbMemoUren.ScriptaTextDUT = null;
			this.cbMemoUren.ScriptaTextENG = null;
			this.cbMemoUren.ScriptaTextGER = null;
			this.cbMemoUren.ScriptaToolTipENG = null;
			this.cbMemoUren.ScriptaVeld = false;
			this.cbMemoUren.Size = new System.Drawing.Size(101, 21);
			this.cbMemoUren.TabIndex = 1;
			this.cbMemoUren.Text = "Memo uren";
			this.ttScripta.SetToolTip(this.cbMemoUren, "Bied de mogelijkheid om een uitgebreide omschrijving bij de uren te geven");
			this.cbMemoUren.UseVisualStyleBackColor = true;
			// 
			// cbUrenMail
			// 
			this.cbUrenMail.Adjustable = false;
			this.cbUrenMail.AutoSize = true;
			this.cbUrenMail.ContextHelpID = "cbUrenMail";
			this.cbUrenMail.Location = new System.Drawing.Point(33, 36);
			this.cbUrenMail.Margin = new Padding(4, 4, 4, 4);
			this.cbUrenMail.Name = "cbUrenMail";
			this.cbUrenMail.ScriptaBevoegdheidNummer = 0;
			this.cbUrenMail.ScriptaTextDUT = null;
			this.cbUrenMail.ScriptaTextENG = null;
			this.cbUrenMail.ScriptaTextGER = null;
			this.cbUrenMail.ScriptaToolTipENG = null;
			this.cbUrenMail.ScriptaVeld = false;
			this.cbUrenMail.Size = new System.Drawing.Size(88, 21);
			this.cbUrenMail.TabIndex = 0;
			this.cbUrenMail.Text = "Mail uren";
			this.ttScripta.SetToolTip(this.cbUrenMail, "Bied de mogelijkheid om per week de uren aan de klant te mailen");
			this.cbUrenMail.UseVisualStyleBackColor = true;
			// 
			// cbProjectActiviteit
			// 
			this.cbProjectActiviteit.Adjustable = false;
			this.cbProjectActiviteit.AutoSize = true;
			this.cbProjectActiviteit.ContextHelpID = "cbProjectActiviteit";
			this.cbProjectActiviteit.Location = new System.Drawing.Point(33, 144);
			this.cbProjectActiviteit.Name = "cbProjectActiviteit";
			this.cbProjectActiviteit.ScriptaBevoegdheidNummer = 0;
			this.cbProjectActiviteit.ScriptaTextDUT = null;
			this.cbProjectActiviteit.ScriptaTextENG = null;
			this.cbProjectActiviteit.ScriptaTextGER = null;
			this.cbProjectActiviteit.ScriptaToolTipENG = null;
			this.cbProjectActiviteit.ScriptaVeld = false;
			this.cbProjectActiviteit.Size = new System.Drawing.Size(161, 26);
			this.cbProjectActiviteit.TabIndex = 12;
			this.cbProjectActiviteit.Text = "Project activiteit";
			this.cbProjectActiviteit.UseVisualStyleBackColor = true;
			// 
			// FrmBelvoBexVestigingMaint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(811, 502);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(5, 5, 5, 5);
			this.Name = "FrmBelvoBexVestigingMaint";
			this.Text = "FrmBelvoBexVestigingMaint";
			this.FormClosed += new FormClosedEventHandler(this.FrmBelvoBexVestigingMaint_FormClosed);
			this.Load += new EventHandler(this.FrmBelvoBexVestigingMaint_Load);
			this.Controls.SetChildIndex(this.knBewaar, 0);
			this.Controls.SetChildIndex(this.knSluiten, 0);
			this.Controls.SetChildIndex(this.tbVestigingNummer, 0);
			this.Controls.SetChildIndex(this.tbVestigingNaam, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.tabControl1.ResumeLayout(false);
			this.tpLocaties.ResumeLayout(false);
			this.tpLocaties.PerformLayout();
			this.tpInstellingen.ResumeLayout(false);
			this.tpInstellingen.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
