/*
 * Maintains one employee record in a Windows form, together with three grids for that employee:
 * contract-hour lines, hourly rates and leave years. The field pubEmp_Nr holds the state that ties
 * everything together. When it is empty, the Shown handler prepares a new-employee entry. Bewaar
 * then checks the code for duplicates, may offer to create a matching user, and sets pubEmp_Nr.
 * Once it is set, the Shown handler and the grid loaders use it to read rows. Every query builds
 * its table name from "MA", Program.VestigingString and a base name, except for the user lookup in
 * MAccGebruikers.
 */
using ScriptaUtil;
using BelvoBex.DataLayer.Employee;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex
{

	/// <summary>
	/// Derives from FrmBelvoBexBasisMaint. The base class supplies knScriptaBewaar, knScriptaSluit
	/// and ttScripta, and calls the Bewaar override when the user saves.
	/// </summary>
	public class FrmBelvoBexEmployeeMaint : FrmBelvoBexBasisMaint
	{

		#region "Declaraties"

		/// <summary>
		/// When true, Bewaar does not offer to create a user with the same name as the employee
		/// code.
		/// </summary>
		public bool pubMedewerkerVanGebruiker = false;

		/// <summary>
		/// Copied into tbAd_Name by the Shown handler, for both new and existing employees.
		/// </summary>
		public string pubVolledigeNaam = "";

		/// <summary>
		/// An empty value means the employee has not been saved yet. Bewaar fills it once a new
		/// employee passes all checks, and the grid loaders, the Shown handler and the buttons then
		/// use it as the key.
		/// </summary>
		public string pubEmp_Nr = "";

		/// <summary>
		/// Prefills the code box for a new employee only; it is ignored when pubEmp_Nr is set.
		/// </summary>
		public string pubEmp_Code = "";

		/// <summary>
		/// Holds the control names of the seven day boxes plus the declarable box. It is filled in
		/// the Shown handler and used to reset and validate them through Controls[name]. That
		/// lookup works because InitializeComponent adds these boxes directly to this.Controls.
		/// </summary>
		private List<string> Veldnamen = new List<string>();

		/// <summary>
		/// Data-layer object that loads the record into this form and saves it back from it, keyed
		/// by its pubEmp_Nr.
		/// </summary>
		Employee employee = new Employee();

		/// <summary>
		/// Row currently highlighted in the time grid, or -1 if none, so the next click can unmark
		/// it first.
		/// </summary>
		private int RegelNummerGemarkeerd = -1;

		private int RegelNummerGemarkeerdVerlof = -1;

		/// <summary>
		/// Row of the last click in the time grid; optieWissenTijdRegel reads the row key from this
		/// row.
		/// </summary>
		private int RegelNummer = -1;


		/// <summary>
		/// Records the first visible row of the leave grid at the moment of the last click there.
		/// </summary>
		private int pubFirstDisplayScrollingRowIndexVerlof = -1;

		#endregion


		public FrmBelvoBexEmployeeMaint()
		{
		
			InitializeComponent();
			// Bewaar passes this.Name to its message box, so the value is set explicitly after the
			// designer code.
			this.Name = "FrmBelvoBexEmployeeMaint";
		}


		/// <summary>
		/// Prepares a value for a quoted SQL literal. Null becomes empty, each backslash is doubled
		/// and each single quote is doubled, in that order; for example, O'Brien becomes O''Brien.
		/// </summary>
		private static string SqlTekst(string waarde)
		{
			return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
		}


		private void tbCon_T_01_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();
		}


		/// <summary>
		/// Appends a contract-hour line, which is only possible after a save, because
		/// EnableVeldenNewEmployee keeps this button disabled until then.
		/// </summary>
		private async void knAddEmployeeTime_Click(System.Object sender, System.EventArgs e)
		{

			ScriptaMessageBoxNew.Show("Nog niet alle controles op geldige invoer contracturen worden uitgevoerd");

			// Each of the eight boxes must parse as a double in the current culture. The first box
			// that fails stops the insert, and the message names it by its Tag, such as "Dinsdag".
			for (int x = 0; x < Veldnamen.Count; x++)
			{
				try
				{
					Convert.ToDouble(Controls[Veldnamen[x]].Text);
				}
				catch
				{
					string s = Controls[Veldnamen[x]].Tag.ToString();
					ScriptaMessageBoxNew.Show(String.Format("Een ongeldige waarde is ingevuld in {0}, bewaren afgebroken", s), false);
					return;
				}
			}

			int enr = 0;

			// The key for the new row comes from the system value stored under the name
			// EmployeeTimeNumber.
			enr = await clMisaUtil.HaalSysteemTabelIntOpNaam("EmployeeTimeNumber");

			// The total is worked out again here, because tbCon_T_Tot is otherwise refreshed only
			// when one of the day boxes loses focus.
			BerekenTotaalUren();
			// Values are parsed in the current culture but written with InvariantCulture, so the
			// SQL always uses a decimal point; for example, "7,5" in a Dutch culture is parsed as
			// 7.5 and written as 7.5. Con_Time receives the weekly total, and Date_Start receives
			// tbIngangsDatum converted by MaakMySqlDatum.
			await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "EmployeeTime (EmployeeTimeNumber, Emp_Nr, Con_Time, Con_T_01, Con_T_02, Con_T_03, Con_T_04, Con_T_05, Con_T_06, Con_T_07, Con_T_Decl, Date_Start )"
				  + " Values ( " + enr + ", '" + SqlTekst(tbEmp_Nr.Text) + "', " + Convert.ToDouble(tbCon_T_Tot.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_01.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_02.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_03.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_04.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_05.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_06.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_07.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(tbCon_T_Decl.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + ScriptaMySql.MaakMySqlDatum(tbIngangsDatum.Text) + ")");

			// VulDGV is async void, so this handler returns before the grid has reloaded.
			VulDGV();

		}


		/// <summary>
		/// Reloads the contract-hour grid for the code in tbEmp_Nr, newest start date first. An
		/// empty code leaves the grid as it is.
		/// </summary>
		private async void VulDGV()
		{

			if (tbEmp_Nr.Text == "")
			{
				return;
			}

			string sqlEmployeeTime = "Select * from MA" + Program.VestigingString + "EmployeeTime " + "where Emp_Nr = '" + SqlTekst(tbEmp_Nr.Text) + "' order by Date_Start DESC";
			DataTable dtDGV = await clMisaData.dtAlgemeenAsync(sqlEmployeeTime, "");

			dgvEmployeeTime.pubSQLDGV = sqlEmployeeTime;

			// Columns are cleared before the data source is set, so every reload rebuilds the same
			// column layout instead of stacking copies.
			dgvEmployeeTime.Columns.Clear();
			dgvEmployeeTime.AllowUserToAddRows = false;

			dgvEmployeeTime.DataSource = dtDGV;

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Date_Start", "Datum", "Date_Start", 10, -1, "Ingangsdatum tijd definitie regel", "L", false, true);

			// Columns run Monday to Saturday with Sunday last, because Con_T_01 holds Sunday, as
			// the Zondag tag on tbCon_T_01 shows.
			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_02", "MA", "Con_T_02", 10, 1, "Uren Maandag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_03", "DI", "Con_T_03", 10, 1, "Uren Dinsdag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_04", "WO", "Con_T_04", 10, 1, "Uren Woensdag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_05", "DO", "Con_T_05", 10, 1, "Uren Donderdag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_06", "VR", "Con_T_06", 10, 1, "Uren Vrijdag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_07", "ZA", "Con_T_07", 10, 1, "Uren Zaterdag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_01", "ZO", "Con_T_01", 10, 1, "Uren Zondag", "L", false, true);

			Formulieren.AddTekstKolom(dgvEmployeeTime, "Con_T_Decl", "Decl", "Con_T_Decl", 10, 1, "Urendoel Declarabel", "L", false, true);

			Formulieren.AddButtonKolom(dgvEmployeeTime, "knOpties", "Opties", 10, "Opties inzake deze tijd definitie regel");

			// The key column is kept in the grid but set to ScriptaBreedte width. optieWissenTijdRegel reads the
			// row key from it, so it must stay.
			Formulieren.AddTekstKolom(dgvEmployeeTime, "EmployeeTimeNumber", "ETN", "EmployeeTimeNumber", Program.ScriptaBreedte, 0, "EmployeeTimeNumber");

			await Formulieren.VulKleurtjesAlgemeen(dgvEmployeeTime);

		}



		/// <summary>
		/// Saves the form through the Employee data layer after checking, in order, the code, the
		/// email, the uniqueness of a new code and the gender. Each failed check returns without
		/// saving.
		/// </summary>
		protected async override System.Threading.Tasks.Task Bewaar()
		{


			// The code is trimmed first, so the empty check and the duplicate lookup both see the
			// stored value.
			this.tbEmp_Nr.Text = this.tbEmp_Nr.Text.Trim();

			if (this.tbEmp_Nr.Text == "")
			{
				ScriptaMessageBoxNew.Show("Geef nog een medewerker code");
				tbEmp_Nr.Enabled = true;
				tbEmp_Nr.Select();
				return;
			}

			if (this.tbEmpEmail.Text.Trim() == "")
			{
				// Only an explicit Yes continues without an email address; any other answer puts
				// the focus on the email box and stops the save.
				if (ScriptaMessageBoxNew.Show("Zonder email adres kan toegang tot Teams niet verleend worden, doorgaan?",
											  "Geen email",
											  MessageBoxButtons.YesNo,
											  MessageBoxIcon.None,
											  false,
											  "",
											  this.Name) != DialogResult.Yes)
				{
					tbEmpEmail.Select();
					return;
				}
			}

			// These checks run only for an unsaved employee; after the first successful save
			// pubEmp_Nr is set and they are skipped.
			if (pubEmp_Nr == "")
			{

				DataTable dtEmployee = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Employee where Emp_Nr = '" + SqlTekst(this.tbEmp_Nr.Text) + "'", "");

				if (dtEmployee.Rows.Count > 0)
				{
					MessageBox.Show("Medewerkercode " + this.tbEmp_Nr.Text + " wordt al gebruikt voor: " + dtEmployee.Rows[0]["Ad_Name"] + "\r\nBewaren afgebroken");
					return;
				}

				//als gebruikersnaam niet bestaat, dan hier aanbieden om dit te doen

				DataTable dtGebruiker = await clMisaData.dtAlgemeenAsync("Select * from MAccGebruikers where Gebruikersnaam = '" + SqlTekst(this.tbEmp_Nr.Text.Trim()) + "'", "");

				if (dtGebruiker.Rows.Count == 0)
				{
					if (pubMedewerkerVanGebruiker == false)
					{
						if (ScriptaMessageBoxNew.Show("Moet ook een gebruiker " + this.tbEmp_Nr.Text + " aangemaakt worden? ", "Gebruiker", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{

							// The user form opens modally, so the save continues only after it
							// closes, whatever the user did there.
							FrmBelvoBexGebruikersMaint oFBelvoBexGebruikersMaint = new FrmBelvoBexGebruikersMaint();
							oFBelvoBexGebruikersMaint.pubGebruikersnaam = this.tbEmp_Nr.Text.Trim();
							oFBelvoBexGebruikersMaint.pubVolledigeNaam = this.tbAd_Name.Text;
							oFBelvoBexGebruikersMaint.pubGebruikerVanafMedewerker = true;
							oFBelvoBexGebruikersMaint.ShowDialog();

						}
					}
				}

			}

			// The gender is stored as a number: "M" or "m" becomes 1, and "V" or "v" becomes 2. A
			// value that is already 1 or 2 is kept, and anything else stops the save. The Shown
			// handler maps the stored 1 and 2 back to letters.
			if (tbGeslacht.Text.ToUpper().Trim() == "M")
			{
				tbGeslacht.Text = "1";
			}
			else if (tbGeslacht.Text.ToUpper().Trim() == "V")
			{
				tbGeslacht.Text = "2";
			}
			else if (tbGeslacht.Text.Trim() != "1" && tbGeslacht.Text.Trim() != "2")
			{
				ScriptaMessageBoxNew.Show("Onbekend geslacht, gebruik M of V (of 1 voor M en 2 voor V)");
				return;
			}

			// pubEmp_Nr is set only once the save goes ahead. If it stops early, for example on
			// an unknown gender, the next save checks the code for duplicates again.
			if (pubEmp_Nr == "")
			{
				pubEmp_Nr = this.tbEmp_Nr.Text;
			}

			employee.pubEmp_Nr = pubEmp_Nr;

			// Everything before this point only edits the form; this call writes the record.
			await employee.SaveDataFromForm(this);

			// Green marks the saved state, replacing the yellow set for a new employee in the
			// Shown handler.
			knScriptaBewaar.BackColor = System.Drawing.Color.LightGreen;

			EnableVeldenNewEmployee(true);//het is nu immer herhaaldelijk bewaar mogelijk...

			await clMisaData.VerversStamtabellen();
		
		}

		/// <summary>
		/// Rebuilds the hourly-rate grid for pubEmp_Nr, newest start date first, and always returns
		/// true.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> VulDGVUurTarieven()
		{


			// The inner join drops rates that have no matching advice type. The left joins keep
			// rates whose product group or hour type is missing, with those codes left empty.
			string sqlUurTarieven = "Select UurTarieven.*, AdviesSoortCode, ProductGroepCode, UursoortCode "
									      + "from  MA"+ Program.VestigingString + "UursoortTarieven as UurTarieven "
									      + " inner join MA" + Program.VestigingString + "AdviesSoorten as AdviesSoorten "
									      +"   on UurTarieven.AdviesSoortNummer = AdviesSoorten.AdviesSoortNummer "
									      + " left outer join MA" + Program.VestigingString + "ProductGroep as ProductGroep " 
									      + "   on UurTarieven.ProductGroepNummer = ProductGroep.ProductGroepNummer "
									      + " left outer join MA" + Program.VestigingString + "Uursoorten as Uursoorten "
									      + "   on UurTarieven.UursoortNummer = Uursoorten.UursoortNummer "
									      + " where UursoortTariefEmployee = '" + SqlTekst(pubEmp_Nr) + "'";

			if (rbActief.Checked == true)
			{
				// An empty end date counts as 2099-12-31, so open-ended rates stay visible. The
				// comparison is strict, so a rate whose end date is today is already hidden.
				sqlUurTarieven = sqlUurTarieven + " and if(isnull(UursoortTariefEindDatum), '2099-12-31', UursoortTariefEindDatum) > CURDATE() ";
			}

			sqlUurTarieven = sqlUurTarieven + " order by UursoortTariefStartDatum DESC";

			DataTable dtDGV = await clMisaData.dtAlgemeenAsync(sqlUurTarieven, "");

			dgvUurTarieven.Columns.Clear();
			dgvUurTarieven.AllowUserToAddRows = false;

			dgvUurTarieven.pubSQLDGV = sqlUurTarieven;
			dgvUurTarieven.AutoGenerateColumns = false;
			dgvUurTarieven.DataSource = dtDGV;
			dgvUurTarieven.pubColumnsReadOnly = true;

			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTariefStartDatum", "StartDatum", "UursoortTariefStartDatum", 10, -1);

			// The end date and the active checkbox columns appear only when rbAlles is selected,
			// because the active filter makes them redundant.
			if (rbActief.Checked == false)
			{
				Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTariefEindDatum", "EindDatum", "UursoortTariefEindDatum", 10, -1);
			}

			// Columns sized with ScriptaBreedte hold keys and audit values that are bound but not
			// meant to be read.
			Formulieren.AddTekstKolom(dgvUurTarieven, "AdviesSoortNummer", "AdviesSoortNummer", "AdviesSoortNummer", ScriptaUtil.Program.ScriptaBreedte, 0);
			Formulieren.AddTekstKolom(dgvUurTarieven, "AdviesSoortCode", "Advies", "AdviesSoortCode", 10, 0, "Adviessoort");
			Formulieren.AddTekstKolom(dgvUurTarieven, "ProductGroepNummer", "ProductGroepNummer", "ProductGroepNummer", ScriptaUtil.Program.ScriptaBreedte, 0);
			Formulieren.AddTekstKolom(dgvUurTarieven, "ProductGroepCode", "Product", "ProductGroepCode", 10, 0, "Productgroep");
			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortNummer", "UursoortNummer", "UursoortNummer", ScriptaUtil.Program.ScriptaBreedte, 0);
			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortCode", "Soort", "UursoortCode", 10, 0, "Uursoort");
			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortProject", "Project", "UursoortProject", 10, 0);
			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTarief", "UursoortTarief", "UursoortTarief", 10, 2);

			if (rbActief.Checked == false)
			{
				Formulieren.AddCheckBoxKolom(dgvUurTarieven, "UursoortTariefActief", "UursoortTariefActief", "UursoortTariefActief", 5, "UursoortTariefActief");
			}

			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTariefNummer", "UursoortTariefNummer", "UursoortTariefNummer", ScriptaUtil.Program.ScriptaBreedte, 0);

			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTariefComputer", "UursoortTariefComputer", "UursoortTariefComputer", Program.ScriptaBreedte, 0);
			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTariefDatum", "UursoortTariefDatum", "UursoortTariefDatum", Program.ScriptaBreedte, -1);
			Formulieren.AddTekstKolom(dgvUurTarieven, "UursoortTariefGebruiker", "UursoortTariefGebruiker", "UursoortTariefGebruiker", Program.ScriptaBreedte, 0);

			await Formulieren.VulKleurtjesAlgemeen(dgvUurTarieven);

			return true;

		}


		/// <summary>
		/// Loads the leave years for pubEmp_Nr. It returns false with a message when the employee
		/// is unsaved, and true otherwise.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> VulDGVVerlof()
		{

			if (pubEmp_Nr == "")
			{
				MessageBox.Show("Medewerker is nog niet bewaard, bewerking afgebroken");
				return false;
			}
			else
			{
				string sqlEmployeeLeave = "Select * from MA" + Program.VestigingString + "EmployeeLeave where EmployeeLeaveEmployee = '" + SqlTekst(pubEmp_Nr) + "'";
				DataTable dtEmployeeLeave = await clMisaData.dtAlgemeenAsync(sqlEmployeeLeave, "");

				// Existing leave rows lock the New button unless Program.ScriptaMedewerker is set.
				// With no rows, the button keeps its current state, so the first leave year can
				// still be added here.
				if (dtEmployeeLeave.Rows.Count > 0)
				{
					if (!Program.ScriptaMedewerker)
					{
						knNieuwVerlofregel.Enabled = false;
						ttScripta.SetToolTip(knHelpNieuwVerlof, "Maak een nieuw verlofjaar aan via Beheer->Medewerkers->Verlof");
					}
					else if (Program.ScriptaMedewerker)
					{
						knNieuwVerlofregel.Enabled = true;
						knNieuwVerlofregel.BackColor = ScriptaUtil.Program.ScriptaColor;
					}
				}
				
				dgvEmployeeLeave.Columns.Clear();

				dgvEmployeeLeave.pubSQLDGV = sqlEmployeeLeave;
				dgvEmployeeLeave.AutoGenerateColumns = false;
				dgvEmployeeLeave.DataSource = dtEmployeeLeave;

				Formulieren.AddTekstKolom(dgvEmployeeLeave, "EmployeeLeaveYear", "Jaar", "EmployeeLeaveYear", 10, 0, "Verlofjaar");
				Formulieren.AddTekstKolom(dgvEmployeeLeave, "EmployeeLeaveHoursStart", "Start", "EmployeeLeaveHoursStart", 10, 2, "Aantal uren over van vorig jaar", "R");
				Formulieren.AddTekstKolom(dgvEmployeeLeave, "EmployeeLeaveHoursAccrued", "Opbouw", "EmployeeLeaveHoursAccrued", 10, 2, "Uren opbouw huidig jaar", "R");

				Formulieren.AddButtonKolom(dgvEmployeeLeave, "knBewerk", "Bewerk", 5, "Bewerk deze verlofgegevens");

				Formulieren.AddTekstKolom(dgvEmployeeLeave, "EmployeeLeaveID", "ID", "EmployeeLeaveID", Program.ScriptaBreedte, 0);

				await Formulieren.VulKleurtjesAlgemeen(dgvEmployeeLeave);



			}
			return true;

		}


		/// <summary>
		/// Switches the buttons that need a saved employee: the contract-hour add button and the
		/// new hourly-rate button. The new leave button checks pubEmp_Nr itself.
		/// </summary>
		private void EnableVeldenNewEmployee(bool EnableVelden)
		{

			knAddEmployeeTime.Enabled = EnableVelden;

			knNieuwUurtarief.Enabled = EnableVelden;

			knAddEmployeeTime.Enabled = EnableVelden;

		}


		/// <summary>
		/// Runs the setup when the form first appears. It sets the defaults first, then either
		/// loads an existing employee or opens the code box for a new one.
		/// </summary>
		private async void FrmBelvoBexEmployeeMaint_Shown(System.Object sender, System.EventArgs e)
		{

				Veldnamen.Add("tbCon_T_01");
				Veldnamen.Add("tbCon_T_02");
				Veldnamen.Add("tbCon_T_03");
				Veldnamen.Add("tbCon_T_04");
				Veldnamen.Add("tbCon_T_05");
				Veldnamen.Add("tbCon_T_06");
				Veldnamen.Add("tbCon_T_07");
				Veldnamen.Add("tbCon_T_Decl");

				// The boxes start at "0" so that BerekenTotaalUren and the add validation can
				// parse them before the user has typed anything.
				for (int x = 0; x <= Veldnamen.Count - 1; x++)
				{
					Controls[Veldnamen[x]].Text = "0";
				}

				// Both dates are written with ToShortDateString, so their format follows the
				// current culture.
				this.tbIngangsDatum.Text = DateTime.Today.ToShortDateString();
				this.tbDateIn.Text = DateTime.Today.ToShortDateString();
				this.tbGeslacht.Text = "M";



				if (this.pubEmp_Nr != "")
				{
					this.tbAd_Name.Text = this.pubVolledigeNaam;
					// The defaults set above remain only where LaadDataToForm does not fill a
					// control.
					await employee.LaadDataToForm(this, pubEmp_Nr);
					await VulDGVUurTarieven();
					await VulDGVVerlof();

					this.tbAd_Name.Select();
					// This converts the stored gender code back to the letter form that Bewaar
					// accepts; for example, 2 becomes V.
					if (this.tbGeslacht.Text == "1")
					{
						this.tbGeslacht.Text = "M";
					}
					else if (this.tbGeslacht.Text == "2")
					{
						this.tbGeslacht.Text = "V";
					}

					VulDGV();

				}
				else
				{
					this.tbAd_Name.Text = this.pubVolledigeNaam;
					this.tbEmp_Nr.Text = this.pubEmp_Code;
					// The code box is ReadOnly in the designer, so it is opened here only for a
					// new employee.
					this.tbEmp_Nr.Enabled = true;
					this.tbEmp_Nr.ReadOnly = false;
					this.tbEmp_Nr.Select();
					// Closing then does not run validation, so tbEmp_Nr_Validated cannot hold the
					// user in the form when a code is already taken.
					this.knScriptaSluit.CausesValidation = false;
					this.knScriptaBewaar.BackColor = System.Drawing.Color.Yellow;
					ttScripta.SetToolTip(this.knScriptaBewaar, "De overige gegevens kunnen pas ingevuld worden nadat employee bewaard is");
					EnableVeldenNewEmployee(false);
				}

		}


		private void tbCon_T_02_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();

		}

		/// <summary>
		/// Adds the seven day boxes into the total box; the declarable box is not part of the sum.
		/// For example, 8, 8, 8, 8 and 4 on weekdays and 0 at the weekend gives 36. If any box does
		/// not parse, the total box turns red and keeps its old text.
		/// </summary>
		private void BerekenTotaalUren()
		{

			try
			{

				double year = Convert.ToDouble(tbCon_T_01.Text) + Convert.ToDouble(tbCon_T_02.Text) + Convert.ToDouble(tbCon_T_03.Text) + Convert.ToDouble(tbCon_T_04.Text) + Convert.ToDouble(tbCon_T_05.Text) + Convert.ToDouble(tbCon_T_06.Text) + Convert.ToDouble(tbCon_T_07.Text);
				tbCon_T_Tot.Text = year.ToString();
				tbCon_T_Tot.BackColor = System.Drawing.Color.LightGray;

			}
			catch
			{
				this.tbCon_T_Tot.BackColor = System.Drawing.Color.Red;
			}
		}

		private void tbCon_T_03_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();
		}


		private void tbCon_T_04_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();

		}


		private void tbCon_T_05_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();

		}


		private void tbCon_T_06_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();

		}


		private void tbCon_T_07_Leave(System.Object sender, System.EventArgs e)
		{
			BerekenTotaalUren();
		}


		/// <summary>
		/// Clicks on headers (index -1) are ignored. Any other click moves the highlight to the
		/// clicked row and records it in RegelNummer.
		/// </summary>
		private void dgvEmployeeTime_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
																
			if ((e.RowIndex == -1 || e.ColumnIndex == -1))
			{
				return;
			}

			string sKolomNaam = this.dgvEmployeeTime.Columns[e.ColumnIndex].Name;

			//Markeer dit de geselecteerde regel
			RegelNummer = e.RowIndex;
			if ((RegelNummerGemarkeerd > -1))
			{
				Formulieren.DGVMarkeerRegel(dgvEmployeeTime, RegelNummerGemarkeerd, false);
			}

			RegelNummerGemarkeerd = RegelNummer;

			Formulieren.DGVMarkeerRegel(dgvEmployeeTime, RegelNummerGemarkeerd, true);

			// A new context menu is built on each Opties click, with a single item that deletes
			// the row, and it appears 25 pixels up and left of the cursor.
			if ((sKolomNaam == "knOpties"))
			{
				ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
				ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem("Wissen", null, optieWissenTijdRegel);

				toolStripMenuItem1.ToolTipText = "Wissen van deze tijddefinitie regel";

				contextMenuStrip1.Items.Add(toolStripMenuItem1);

				contextMenuStrip1.Show(Cursor.Position.X - 25, Cursor.Position.Y - 25);
			}
		}


		/// <summary>
		/// Deletes the time line whose key sits in the row recorded by the last grid click, then
		/// reloads the grid.
		/// </summary>
		private async void optieWissenTijdRegel(System.Object sender, System.EventArgs e)
		{

			int pmKeyValueInt = Convert.ToInt32(this.dgvEmployeeTime.Rows[RegelNummer].Cells["EmployeeTimeNumber"].Value);

			await clMisaData.RunSQL("Delete from MA" + Program.VestigingString + "EmployeeTime where EmployeeTimeNumber = " + pmKeyValueInt);

			VulDGV();

		}


		/// <summary>
		/// Warns as soon as focus leaves the code box if a new employee's code already exists;
		/// Bewaar repeats the same check before saving.
		/// </summary>
		private async void tbEmp_Nr_Validated(System.Object sender, System.EventArgs e)
		{

			if (tbEmp_Nr.Text == "") { return; }

			if (pubEmp_Nr == "")
			{
				DataTable dtEmployee = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Employee where Emp_Nr = '" + SqlTekst(this.tbEmp_Nr.Text) + "'", "");

				if (dtEmployee.Rows.Count > 0)
				{
					ScriptaMessageBoxNew.Show("Medewerker nummer bestaat al, kies een andere of sluit zonder te bewaren");
					tbEmp_Nr.Select();
					return;
				}
			}

		}

		private void knDateOutKalender_Click(System.Object sender, System.EventArgs e)
		{

			// The calendar opens without blocking this form and receives tbDateOut as its
			// pubTextboxReferentie, starting at today.
			clKalender frmCalendar = new clKalender();

			frmCalendar.pubDatumInitieel = DateTime.Today;

			frmCalendar.pubTextboxReferentie = tbDateOut;

			frmCalendar.Show();


		}


		private void knDateInKalender_Click(System.Object sender, System.EventArgs e)
		{

			// Same as the date-out calendar, but it targets tbDateIn.
			clKalender frmCalendar = new clKalender();

			frmCalendar.pubDatumInitieel = DateTime.Today;

			frmCalendar.pubTextboxReferentie = tbDateIn;

			frmCalendar.Show();

		}


		/// <summary>
		/// Wired to Load in InitializeComponent; all setup is done in the Shown handler.
		/// </summary>
		private void FrmBelvoBexEmployeeMaint_Load(System.Object sender, System.EventArgs e)
		{
			


		}


		/// <summary>
		/// Opens the leave form modally for this employee, then reloads the leave grid once it
		/// closes.
		/// </summary>
		private async void knNieuwVerlofregel_Click(System.Object sender, System.EventArgs e)
		{

			if (this.pubEmp_Nr == "")
			{
				ScriptaMessageBoxNew.Show("Medewerker is nog niet bewaard, bewerking afgebroken");
			}
			else
			{
				FrmBelvoBexEmployeeLeaveMaint frmBelvoBexEmployeeLeaveMaint = new FrmBelvoBexEmployeeLeaveMaint();
				frmBelvoBexEmployeeLeaveMaint.pubEmployee = pubEmp_Nr;
				frmBelvoBexEmployeeLeaveMaint.ShowDialog();
				await VulDGVVerlof();
			}

		}

		/// <summary>
		/// rbAlles has no handler of its own. Choosing it unchecks rbActief, which raises this
		/// event, so both choices reload the grid.
		/// </summary>
		private async void rbActief_CheckedChanged(System.Object sender, System.EventArgs e)
		{

			await VulDGVUurTarieven();

		}


		/// <summary>
		/// Opens the rate form modally with this employee's number, then reloads the rate grid.
		/// </summary>
		private async void knNieuwUurtarief_Click(System.Object sender, System.EventArgs e)
		{


			FrmBelvoBexUursoortTarieven2015Maint frmUurTarief = new FrmBelvoBexUursoortTarieven2015Maint();
			frmUurTarief.pubEmployeeNumber = pubEmp_Nr;
			frmUurTarief.ShowDialog();

			await VulDGVUurTarieven();

		}


		/// <summary>
		/// The leave grid keeps its marked row in its own field, RegelNummerGemarkeerdVerlof, apart
		/// from the time grid's.
		/// </summary>
		private void dgvEmployeeLeave_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{

			if ((e.RowIndex == -1 || e.ColumnIndex == -1))
			{
				return;
			}

			string sKolomNaam = this.dgvEmployeeLeave.Columns[e.ColumnIndex].Name;

			// This local variable hides the RegelNummer field, so clicks here never change the row
			// that optieWissenTijdRegel deletes.
			int RegelNummer = -1;
			RegelNummer = e.RowIndex;

			pubFirstDisplayScrollingRowIndexVerlof = this.dgvEmployeeLeave.FirstDisplayedScrollingRowIndex;

			if ((RegelNummerGemarkeerdVerlof > -1))
			{
				Formulieren.DGVMarkeerRegel(dgvEmployeeLeave, RegelNummerGemarkeerdVerlof, false);
			}

			RegelNummerGemarkeerdVerlof = RegelNummer;

			Formulieren.DGVMarkeerRegel(dgvEmployeeLeave, RegelNummerGemarkeerdVerlof, true);

			// The edit form opens without blocking, as a child of this form's MDI parent, with the
			// row's leave ID as its key. Show returns at once, so this grid is not reloaded here.
			if ((sKolomNaam == "knBewerk"))
			{
				int pmKeyValueInt = Convert.ToInt32(this.dgvEmployeeLeave.Rows[RegelNummer].Cells["EmployeeLeaveID"].Value);

				FrmBelvoBexEmployeeLeaveMaint oFrmMan = new FrmBelvoBexEmployeeLeaveMaint();
				oFrmMan.MdiParent = this.MdiParent;
				oFrmMan.pubKeyValueInt = pmKeyValueInt;
				oFrmMan.Show();
			}
		}

		/// <summary>
		/// Explains why the New leave button may be disabled; the text matches the tooltip set in
		/// VulDGVVerlof.
		/// </summary>
		private void knHelpNieuwVerlof_Click(object sender, EventArgs e)
		{
			ScriptaMessageBoxNew.Show("Alleen voor nieuwe medewerkers kan hier de eerste verlofregel aangemaakt worden.\r\n" +
									  "Maak voor alle medewerkers een nieuw verlofjaar aan via Beheer->Medewerkers->Verlof",
									  "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");

		}


		#region "Windows Form Designer generated code"

		private System.ComponentModel.IContainer components = null;
		private ScriptaUtil.ScriptaLabel scriptaLabel1;
		private ScriptaUtil.ScriptaLabel scriptaLabel2;
		private ScriptaUtil.ScriptaTextBox tbIngangsDatum;
		private ScriptaUtil.ScriptaTextBox tbCon_T_01;
		private ScriptaUtil.ScriptaLabel scriptaLabel3;
		private ScriptaUtil.ScriptaTextBox tbCon_T_02;
		private ScriptaUtil.ScriptaLabel scriptaLabel4;
		private ScriptaUtil.ScriptaTextBox tbCon_T_03;
		private ScriptaUtil.ScriptaLabel scriptaLabel5;
		private ScriptaUtil.ScriptaTextBox tbCon_T_04;
		private ScriptaUtil.ScriptaLabel scriptaLabel6;
		private ScriptaUtil.ScriptaTextBox tbCon_T_Tot;
		private ScriptaUtil.ScriptaLabel scriptaLabel7;
		private ScriptaUtil.ScriptaTextBox tbCon_T_07;
		private ScriptaUtil.ScriptaLabel scriptaLabel8;
		private ScriptaUtil.ScriptaTextBox tbCon_T_06;
		private ScriptaUtil.ScriptaLabel scriptaLabel9;
		private ScriptaUtil.ScriptaTextBox tbCon_T_05;
		private ScriptaUtil.ScriptaLabel scriptaLabel10;
		private ScriptaUtil.ScriptaTextBox tbCon_T_Decl;
		private ScriptaUtil.ScriptaLabel scriptaLabel11;
		private ScriptaUtil.ScriptaButton knAddEmployeeTime;
		private ScriptaUtil.ScriptaLabel scriptaLabel12;
		private ScriptaUtil.ScriptaTextBox tbEmp_Nr;
		private ScriptaUtil.ScriptaTextBox tbAd_Name;
		private ScriptaUtil.ScriptaLabel scriptaLabel13;
		private ScriptaUtil.ScriptaDataGridView dgvEmployeeTime;
		private ScriptaUtil.ScriptaLabel scriptaLabel14;
		private ScriptaUtil.ScriptaTextBox tbDateIn;
		private ScriptaUtil.ScriptaTextBox tbDateOut;
		private ScriptaUtil.ScriptaLabel scriptaLabel15;
		private ScriptaUtil.ScriptaTextBox tbGeslacht;
		private ScriptaUtil.ScriptaLabel scriptaLabel16;
		private ScriptaUtil.ScriptaCheckBox cbActief;
		private ScriptaUtil.ScriptaButton knDateInKalender;
		private ScriptaUtil.ScriptaButton knDateOutKalender;
		private ScriptaUtil.ScriptaDataGridView dgvUurTarieven;
		private ScriptaUtil.ScriptaLabel scriptaLabel17;
		private ScriptaUtil.ScriptaDataGridView dgvEmployeeLeave;
		private ScriptaUtil.ScriptaLabel scriptaLabel18;
		private ScriptaUtil.ScriptaButton knNieuwVerlofregel;
		private System.Windows.Forms.GroupBox gbUurtarievenActief;
		private System.Windows.Forms.RadioButton rbActief;
		private System.Windows.Forms.RadioButton rbAlles;
		private ScriptaUtil.ScriptaButton knNieuwUurtarief;
		private ScriptaUtil.ScriptaLabel scriptaLabel19;
		private ScriptaUtil.ScriptaTextBox tbEmpEmail;
		private ScriptaUtil.ScriptaButton knHelpNieuwVerlof;

		/// <summary>
		/// Disposes the designer's component container before the base form's resources.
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
		/// Builds the layout. The Tag of each day box and of the declarable box is the name shown
		/// in the add validation message. Only the seven day boxes have a Leave handler that
		/// recalculates the total. tbEmp_Nr starts ReadOnly, and rbActief starts checked, so the
		/// rate grid first shows only active rates.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvEmployeeTime = new ScriptaUtil.ScriptaDataGridView();
			this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
			this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
			this.tbIngangsDatum = new ScriptaUtil.ScriptaTextBox();
			this.tbCon_T_01 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_02 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_03 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_04 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_Tot = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_07 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel8 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_06 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel9 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_05 = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel10 = new ScriptaUtil.ScriptaLabel();
			this.tbCon_T_Decl = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel11 = new ScriptaUtil.ScriptaLabel();
			this.knAddEmployeeTime = new ScriptaUtil.ScriptaButton();
			this.scriptaLabel12 = new ScriptaUtil.ScriptaLabel();
			this.tbEmp_Nr = new ScriptaUtil.ScriptaTextBox();
			this.tbAd_Name = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel13 = new ScriptaUtil.ScriptaLabel();
			this.scriptaLabel14 = new ScriptaUtil.ScriptaLabel();
			this.tbDateIn = new ScriptaUtil.ScriptaTextBox();
			this.tbDateOut = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel15 = new ScriptaUtil.ScriptaLabel();
			this.tbGeslacht = new ScriptaUtil.ScriptaTextBox();
			this.scriptaLabel16 = new ScriptaUtil.ScriptaLabel();
			this.cbActief = new ScriptaUtil.ScriptaCheckBox();
			this.knDateInKalender = new ScriptaUtil.ScriptaButton();
			this.knDateOutKalender = new ScriptaUtil.ScriptaButton();
			this.dgvUurTarieven = new ScriptaUtil.ScriptaDataGridView();
			this.scriptaLabel17 = new ScriptaUtil.ScriptaLabel();
			this.dgvEmployeeLeave = new ScriptaUtil.ScriptaDataGridView();
			this.scriptaLabel18 = new ScriptaUtil.ScriptaLabel();
			this.knNieuwVerlofregel = new ScriptaUtil.ScriptaButton();
			this.gbUurtarievenActief = new System.Windows.Forms.GroupBox();
			this.rbAlles = new System.Windows.Forms.RadioButton();
			this.rbActief = new System.Windows.Forms.RadioButton();
			this.knNieuwUurtarief = new ScriptaUtil.ScriptaButton();
			this.scriptaLabel19 = new ScriptaUtil.ScriptaLabel();
			this.tbEmpEmail = new ScriptaUtil.ScriptaTextBox();
			this.knHelpNieuwVerlof = new ScriptaUtil.ScriptaButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvUurTarieven)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeLeave)).BeginInit();
			this.gbUurtarievenActief.SuspendLayout();
			this.SuspendLayout();

			this.knScriptaBewaar.TabIndex = 8;

			this.knScriptaSluit.TabIndex = 9;

			this.dgvEmployeeTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEmployeeTime.ContextHelpID = "dgvEmployeeTime";
			this.dgvEmployeeTime.Location = new System.Drawing.Point(12, 243);
			this.dgvEmployeeTime.Name = "dgvEmployeeTime";
			this.dgvEmployeeTime.RowHeadersWidth = 51;
			this.dgvEmployeeTime.ScriptaVeld = false;
			this.dgvEmployeeTime.Size = new System.Drawing.Size(735, 150);
			this.dgvEmployeeTime.TabIndex = 28;
			this.dgvEmployeeTime.TabStop = false;
			this.dgvEmployeeTime.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployeeTime_CellClick);

			this.scriptaLabel1.AutoSize = true;
			this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
			this.scriptaLabel1.Location = new System.Drawing.Point(17, 227);
			this.scriptaLabel1.Name = "scriptaLabel1";
			this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel1.ScriptaTextDUT = null;
			this.scriptaLabel1.ScriptaTextENG = null;
			this.scriptaLabel1.ScriptaTextGER = null;
			this.scriptaLabel1.ScriptaToolTipENG = null;
			this.scriptaLabel1.ScriptaVeld = false;
			this.scriptaLabel1.Size = new System.Drawing.Size(30, 13);
			this.scriptaLabel1.TabIndex = 27;
			this.scriptaLabel1.Text = "Uren";

			this.scriptaLabel2.AutoSize = true;
			this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
			this.scriptaLabel2.Location = new System.Drawing.Point(17, 174);
			this.scriptaLabel2.Name = "scriptaLabel2";
			this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel2.ScriptaTextDUT = null;
			this.scriptaLabel2.ScriptaTextENG = null;
			this.scriptaLabel2.ScriptaTextGER = null;
			this.scriptaLabel2.ScriptaToolTipENG = null;
			this.scriptaLabel2.ScriptaVeld = false;
			this.scriptaLabel2.Size = new System.Drawing.Size(74, 13);
			this.scriptaLabel2.TabIndex = 6;
			this.scriptaLabel2.Text = "Ingangsdatum";

			this.tbIngangsDatum.ContextHelpID = "scriptaTextBox1";
			this.tbIngangsDatum.Location = new System.Drawing.Point(12, 190);
			this.tbIngangsDatum.Name = "tbIngangsDatum";
			this.tbIngangsDatum.ScriptaAnalyeseerVeld = true;
			this.tbIngangsDatum.ScriptaAutoTextVeld = true;
			this.tbIngangsDatum.ScriptaDatumTijdVeld = false;
			this.tbIngangsDatum.ScriptaDatumVeld = false;
			this.tbIngangsDatum.ScriptaDbType = null;
			this.tbIngangsDatum.ScriptaDoubleVeld = false;
			this.tbIngangsDatum.ScriptaHelpNummer = 0;
			this.tbIngangsDatum.ScriptaTextDUT = null;
			this.tbIngangsDatum.ScriptaTextENG = null;
			this.tbIngangsDatum.ScriptaTextGER = null;
			this.tbIngangsDatum.ScriptaTijdVeld = false;
			this.tbIngangsDatum.ScriptaToolTipENG = null;
			this.tbIngangsDatum.ScriptaVeld = false;
			this.tbIngangsDatum.Size = new System.Drawing.Size(79, 20);
			this.tbIngangsDatum.TabIndex = 7;
			this.tbIngangsDatum.TabStop = false;
			this.tbIngangsDatum.TextOld = null;

			this.tbCon_T_01.ContextHelpID = "tbCon_T_01";
			this.tbCon_T_01.Location = new System.Drawing.Point(380, 190);
			this.tbCon_T_01.Name = "tbCon_T_01";
			this.tbCon_T_01.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_01.ScriptaAutoTextVeld = true;
			this.tbCon_T_01.ScriptaDatumTijdVeld = false;
			this.tbCon_T_01.ScriptaDatumVeld = false;
			this.tbCon_T_01.ScriptaDbType = null;
			this.tbCon_T_01.ScriptaDoubleVeld = false;
			this.tbCon_T_01.ScriptaHelpNummer = 0;
			this.tbCon_T_01.ScriptaTextDUT = null;
			this.tbCon_T_01.ScriptaTextENG = null;
			this.tbCon_T_01.ScriptaTextGER = null;
			this.tbCon_T_01.ScriptaTijdVeld = false;
			this.tbCon_T_01.ScriptaToolTipENG = null;
			this.tbCon_T_01.ScriptaVeld = false;
			this.tbCon_T_01.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_01.TabIndex = 21;
			this.tbCon_T_01.TabStop = false;
			this.tbCon_T_01.Tag = "Zondag";
			this.tbCon_T_01.TextOld = null;
			this.tbCon_T_01.Leave += new System.EventHandler(this.tbCon_T_01_Leave);

			this.scriptaLabel3.AutoSize = true;
			this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
			this.scriptaLabel3.Location = new System.Drawing.Point(385, 174);
			this.scriptaLabel3.Name = "scriptaLabel3";
			this.scriptaLabel3.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel3.ScriptaTextDUT = null;
			this.scriptaLabel3.ScriptaTextENG = null;
			this.scriptaLabel3.ScriptaTextGER = null;
			this.scriptaLabel3.ScriptaToolTipENG = null;
			this.scriptaLabel3.ScriptaVeld = false;
			this.scriptaLabel3.Size = new System.Drawing.Size(22, 13);
			this.scriptaLabel3.TabIndex = 20;
			this.scriptaLabel3.Text = "ZO";

			this.tbCon_T_02.ContextHelpID = "tbCon_T_02";
			this.tbCon_T_02.Location = new System.Drawing.Point(98, 190);
			this.tbCon_T_02.Name = "tbCon_T_02";
			this.tbCon_T_02.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_02.ScriptaAutoTextVeld = true;
			this.tbCon_T_02.ScriptaDatumTijdVeld = false;
			this.tbCon_T_02.ScriptaDatumVeld = false;
			this.tbCon_T_02.ScriptaDbType = null;
			this.tbCon_T_02.ScriptaDoubleVeld = false;
			this.tbCon_T_02.ScriptaHelpNummer = 0;
			this.tbCon_T_02.ScriptaTextDUT = null;
			this.tbCon_T_02.ScriptaTextENG = null;
			this.tbCon_T_02.ScriptaTextGER = null;
			this.tbCon_T_02.ScriptaTijdVeld = false;
			this.tbCon_T_02.ScriptaToolTipENG = null;
			this.tbCon_T_02.ScriptaVeld = false;
			this.tbCon_T_02.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_02.TabIndex = 9;
			this.tbCon_T_02.TabStop = false;
			this.tbCon_T_02.Tag = "Maandag";
			this.tbCon_T_02.TextOld = null;
			this.tbCon_T_02.Leave += new System.EventHandler(this.tbCon_T_02_Leave);

			this.scriptaLabel4.AutoSize = true;
			this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
			this.scriptaLabel4.Location = new System.Drawing.Point(103, 174);
			this.scriptaLabel4.Name = "scriptaLabel4";
			this.scriptaLabel4.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel4.ScriptaTextDUT = null;
			this.scriptaLabel4.ScriptaTextENG = null;
			this.scriptaLabel4.ScriptaTextGER = null;
			this.scriptaLabel4.ScriptaToolTipENG = null;
			this.scriptaLabel4.ScriptaVeld = false;
			this.scriptaLabel4.Size = new System.Drawing.Size(23, 13);
			this.scriptaLabel4.TabIndex = 8;
			this.scriptaLabel4.Text = "MA";

			this.tbCon_T_03.ContextHelpID = "tbCon_T_03";
			this.tbCon_T_03.Location = new System.Drawing.Point(145, 190);
			this.tbCon_T_03.Name = "tbCon_T_03";
			this.tbCon_T_03.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_03.ScriptaAutoTextVeld = true;
			this.tbCon_T_03.ScriptaDatumTijdVeld = false;
			this.tbCon_T_03.ScriptaDatumVeld = false;
			this.tbCon_T_03.ScriptaDbType = null;
			this.tbCon_T_03.ScriptaDoubleVeld = false;
			this.tbCon_T_03.ScriptaHelpNummer = 0;
			this.tbCon_T_03.ScriptaTextDUT = null;
			this.tbCon_T_03.ScriptaTextENG = null;
			this.tbCon_T_03.ScriptaTextGER = null;
			this.tbCon_T_03.ScriptaTijdVeld = false;
			this.tbCon_T_03.ScriptaToolTipENG = null;
			this.tbCon_T_03.ScriptaVeld = false;
			this.tbCon_T_03.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_03.TabIndex = 11;
			this.tbCon_T_03.TabStop = false;
			this.tbCon_T_03.Tag = "Dinsdag";
			this.tbCon_T_03.TextOld = null;
			this.tbCon_T_03.Leave += new System.EventHandler(this.tbCon_T_03_Leave);

			this.scriptaLabel5.AutoSize = true;
			this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
			this.scriptaLabel5.Location = new System.Drawing.Point(150, 174);
			this.scriptaLabel5.Name = "scriptaLabel5";
			this.scriptaLabel5.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel5.ScriptaTextDUT = null;
			this.scriptaLabel5.ScriptaTextENG = null;
			this.scriptaLabel5.ScriptaTextGER = null;
			this.scriptaLabel5.ScriptaToolTipENG = null;
			this.scriptaLabel5.ScriptaVeld = false;
			this.scriptaLabel5.Size = new System.Drawing.Size(18, 13);
			this.scriptaLabel5.TabIndex = 10;
			this.scriptaLabel5.Text = "DI";

			this.tbCon_T_04.ContextHelpID = "tbCon_T_04";
			this.tbCon_T_04.Location = new System.Drawing.Point(192, 190);
			this.tbCon_T_04.Name = "tbCon_T_04";
			this.tbCon_T_04.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_04.ScriptaAutoTextVeld = true;
			this.tbCon_T_04.ScriptaDatumTijdVeld = false;
			this.tbCon_T_04.ScriptaDatumVeld = false;
			this.tbCon_T_04.ScriptaDbType = null;
			this.tbCon_T_04.ScriptaDoubleVeld = false;
			this.tbCon_T_04.ScriptaHelpNummer = 0;
			this.tbCon_T_04.ScriptaTextDUT = null;
			this.tbCon_T_04.ScriptaTextENG = null;
			this.tbCon_T_04.ScriptaTextGER = null;
			this.tbCon_T_04.ScriptaTijdVeld = false;
			this.tbCon_T_04.ScriptaToolTipENG = null;
			this.tbCon_T_04.ScriptaVeld = false;
			this.tbCon_T_04.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_04.TabIndex = 13;
			this.tbCon_T_04.TabStop = false;
			this.tbCon_T_04.Tag = "Woensdag";
			this.tbCon_T_04.TextOld = null;
			this.tbCon_T_04.Leave += new System.EventHandler(this.tbCon_T_04_Leave);

			this.scriptaLabel6.AutoSize = true;
			this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
			this.scriptaLabel6.Location = new System.Drawing.Point(197, 174);
			this.scriptaLabel6.Name = "scriptaLabel6";
			this.scriptaLabel6.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel6.ScriptaTextDUT = null;
			this.scriptaLabel6.ScriptaTextENG = null;
			this.scriptaLabel6.ScriptaTextGER = null;
			this.scriptaLabel6.ScriptaToolTipENG = null;
			this.scriptaLabel6.ScriptaVeld = false;
			this.scriptaLabel6.Size = new System.Drawing.Size(26, 13);
			this.scriptaLabel6.TabIndex = 12;
			this.scriptaLabel6.Text = "WO";

			this.tbCon_T_Tot.ContextHelpID = "tbCon_T_Tot";
			this.tbCon_T_Tot.Location = new System.Drawing.Point(427, 190);
			this.tbCon_T_Tot.Name = "tbCon_T_Tot";
			this.tbCon_T_Tot.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_Tot.ScriptaAutoTextVeld = true;
			this.tbCon_T_Tot.ScriptaDatumTijdVeld = false;
			this.tbCon_T_Tot.ScriptaDatumVeld = false;
			this.tbCon_T_Tot.ScriptaDbType = null;
			this.tbCon_T_Tot.ScriptaDoubleVeld = false;
			this.tbCon_T_Tot.ScriptaHelpNummer = 0;
			this.tbCon_T_Tot.ScriptaTextDUT = null;
			this.tbCon_T_Tot.ScriptaTextENG = null;
			this.tbCon_T_Tot.ScriptaTextGER = null;
			this.tbCon_T_Tot.ScriptaTijdVeld = false;
			this.tbCon_T_Tot.ScriptaToolTipENG = null;
			this.tbCon_T_Tot.ScriptaVeld = false;
			this.tbCon_T_Tot.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_Tot.TabIndex = 23;
			this.tbCon_T_Tot.TabStop = false;
			this.tbCon_T_Tot.TextOld = null;

			this.scriptaLabel7.AutoSize = true;
			this.scriptaLabel7.ContextHelpID = "scriptaLabel7";
			this.scriptaLabel7.Location = new System.Drawing.Point(432, 174);
			this.scriptaLabel7.Name = "scriptaLabel7";
			this.scriptaLabel7.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel7.ScriptaTextDUT = null;
			this.scriptaLabel7.ScriptaTextENG = null;
			this.scriptaLabel7.ScriptaTextGER = null;
			this.scriptaLabel7.ScriptaToolTipENG = null;
			this.scriptaLabel7.ScriptaVeld = false;
			this.scriptaLabel7.Size = new System.Drawing.Size(23, 13);
			this.scriptaLabel7.TabIndex = 22;
			this.scriptaLabel7.Text = "Tot";

			this.tbCon_T_07.ContextHelpID = "tbCon_T_07";
			this.tbCon_T_07.Location = new System.Drawing.Point(334, 190);
			this.tbCon_T_07.Name = "tbCon_T_07";
			this.tbCon_T_07.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_07.ScriptaAutoTextVeld = true;
			this.tbCon_T_07.ScriptaDatumTijdVeld = false;
			this.tbCon_T_07.ScriptaDatumVeld = false;
			this.tbCon_T_07.ScriptaDbType = null;
			this.tbCon_T_07.ScriptaDoubleVeld = false;
			this.tbCon_T_07.ScriptaHelpNummer = 0;
			this.tbCon_T_07.ScriptaTextDUT = null;
			this.tbCon_T_07.ScriptaTextENG = null;
			this.tbCon_T_07.ScriptaTextGER = null;
			this.tbCon_T_07.ScriptaTijdVeld = false;
			this.tbCon_T_07.ScriptaToolTipENG = null;
			this.tbCon_T_07.ScriptaVeld = false;
			this.tbCon_T_07.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_07.TabIndex = 19;
			this.tbCon_T_07.TabStop = false;
			this.tbCon_T_07.Tag = "Zaterdag";
			this.tbCon_T_07.TextOld = null;
			this.tbCon_T_07.Leave += new System.EventHandler(this.tbCon_T_07_Leave);

			this.scriptaLabel8.AutoSize = true;
			this.scriptaLabel8.ContextHelpID = "scriptaLabel8";
			this.scriptaLabel8.Location = new System.Drawing.Point(339, 174);
			this.scriptaLabel8.Name = "scriptaLabel8";
			this.scriptaLabel8.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel8.ScriptaTextDUT = null;
			this.scriptaLabel8.ScriptaTextENG = null;
			this.scriptaLabel8.ScriptaTextGER = null;
			this.scriptaLabel8.ScriptaToolTipENG = null;
			this.scriptaLabel8.ScriptaVeld = false;
			this.scriptaLabel8.Size = new System.Drawing.Size(21, 13);
			this.scriptaLabel8.TabIndex = 18;
			this.scriptaLabel8.Text = "ZA";

			this.tbCon_T_06.ContextHelpID = "tbCon_T_06";
			this.tbCon_T_06.Location = new System.Drawing.Point(287, 190);
			this.tbCon_T_06.Name = "tbCon_T_06";
			this.tbCon_T_06.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_06.ScriptaAutoTextVeld = true;
			this.tbCon_T_06.ScriptaDatumTijdVeld = false;
			this.tbCon_T_06.ScriptaDatumVeld = false;
			this.tbCon_T_06.ScriptaDbType = null;
			this.tbCon_T_06.ScriptaDoubleVeld = false;
			this.tbCon_T_06.ScriptaHelpNummer = 0;
			this.tbCon_T_06.ScriptaTextDUT = null;
			this.tbCon_T_06.ScriptaTextENG = null;
			this.tbCon_T_06.ScriptaTextGER = null;
			this.tbCon_T_06.ScriptaTijdVeld = false;
			this.tbCon_T_06.ScriptaToolTipENG = null;
			this.tbCon_T_06.ScriptaVeld = false;
			this.tbCon_T_06.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_06.TabIndex = 17;
			this.tbCon_T_06.TabStop = false;
			this.tbCon_T_06.Tag = "Vrijdag";
			this.tbCon_T_06.TextOld = null;
			this.tbCon_T_06.Leave += new System.EventHandler(this.tbCon_T_06_Leave);

			this.scriptaLabel9.AutoSize = true;
			this.scriptaLabel9.ContextHelpID = "scriptaLabel9";
			this.scriptaLabel9.Location = new System.Drawing.Point(292, 174);
			this.scriptaLabel9.Name = "scriptaLabel9";
			this.scriptaLabel9.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel9.ScriptaTextDUT = null;
			this.scriptaLabel9.ScriptaTextENG = null;
			this.scriptaLabel9.ScriptaTextGER = null;
			this.scriptaLabel9.ScriptaToolTipENG = null;
			this.scriptaLabel9.ScriptaVeld = false;
			this.scriptaLabel9.Size = new System.Drawing.Size(22, 13);
			this.scriptaLabel9.TabIndex = 16;
			this.scriptaLabel9.Text = "VR";

			this.tbCon_T_05.ContextHelpID = "tbCon_T_05";
			this.tbCon_T_05.Location = new System.Drawing.Point(240, 190);
			this.tbCon_T_05.Name = "tbCon_T_05";
			this.tbCon_T_05.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_05.ScriptaAutoTextVeld = true;
			this.tbCon_T_05.ScriptaDatumTijdVeld = false;
			this.tbCon_T_05.ScriptaDatumVeld = false;
			this.tbCon_T_05.ScriptaDbType = null;
			this.tbCon_T_05.ScriptaDoubleVeld = false;
			this.tbCon_T_05.ScriptaHelpNummer = 0;
			this.tbCon_T_05.ScriptaTextDUT = null;
			this.tbCon_T_05.ScriptaTextENG = null;
			this.tbCon_T_05.ScriptaTextGER = null;
			this.tbCon_T_05.ScriptaTijdVeld = false;
			this.tbCon_T_05.ScriptaToolTipENG = null;
			this.tbCon_T_05.ScriptaVeld = false;
			this.tbCon_T_05.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_05.TabIndex = 15;
			this.tbCon_T_05.TabStop = false;
			this.tbCon_T_05.Tag = "Donderdag";
			this.tbCon_T_05.TextOld = null;
			this.tbCon_T_05.Leave += new System.EventHandler(this.tbCon_T_05_Leave);

			this.scriptaLabel10.AutoSize = true;
			this.scriptaLabel10.ContextHelpID = "scriptaLabel10";
			this.scriptaLabel10.Location = new System.Drawing.Point(245, 174);
			this.scriptaLabel10.Name = "scriptaLabel10";
			this.scriptaLabel10.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel10.ScriptaTextDUT = null;
			this.scriptaLabel10.ScriptaTextENG = null;
			this.scriptaLabel10.ScriptaTextGER = null;
			this.scriptaLabel10.ScriptaToolTipENG = null;
			this.scriptaLabel10.ScriptaVeld = false;
			this.scriptaLabel10.Size = new System.Drawing.Size(23, 13);
			this.scriptaLabel10.TabIndex = 14;
			this.scriptaLabel10.Text = "DO";

			this.tbCon_T_Decl.ContextHelpID = "tbCon_T_Decl";
			this.tbCon_T_Decl.Location = new System.Drawing.Point(474, 190);
			this.tbCon_T_Decl.Name = "tbCon_T_Decl";
			this.tbCon_T_Decl.ScriptaAnalyeseerVeld = true;
			this.tbCon_T_Decl.ScriptaAutoTextVeld = true;
			this.tbCon_T_Decl.ScriptaDatumTijdVeld = false;
			this.tbCon_T_Decl.ScriptaDatumVeld = false;
			this.tbCon_T_Decl.ScriptaDbType = null;
			this.tbCon_T_Decl.ScriptaDoubleVeld = false;
			this.tbCon_T_Decl.ScriptaHelpNummer = 0;
			this.tbCon_T_Decl.ScriptaTextDUT = null;
			this.tbCon_T_Decl.ScriptaTextENG = null;
			this.tbCon_T_Decl.ScriptaTextGER = null;
			this.tbCon_T_Decl.ScriptaTijdVeld = false;
			this.tbCon_T_Decl.ScriptaToolTipENG = null;
			this.tbCon_T_Decl.ScriptaVeld = false;
			this.tbCon_T_Decl.Size = new System.Drawing.Size(41, 20);
			this.tbCon_T_Decl.TabIndex = 25;
			this.tbCon_T_Decl.TabStop = false;
			this.tbCon_T_Decl.Tag = "Declarabel";
			this.tbCon_T_Decl.TextOld = null;

			this.scriptaLabel11.AutoSize = true;
			this.scriptaLabel11.ContextHelpID = "scriptaLabel11";
			this.scriptaLabel11.Location = new System.Drawing.Point(479, 174);
			this.scriptaLabel11.Name = "scriptaLabel11";
			this.scriptaLabel11.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel11.ScriptaTextDUT = null;
			this.scriptaLabel11.ScriptaTextENG = null;
			this.scriptaLabel11.ScriptaTextGER = null;
			this.scriptaLabel11.ScriptaToolTipENG = null;
			this.scriptaLabel11.ScriptaVeld = false;
			this.scriptaLabel11.Size = new System.Drawing.Size(29, 13);
			this.scriptaLabel11.TabIndex = 24;
			this.scriptaLabel11.Text = "Decl";

			this.knAddEmployeeTime.ContextHelpID = "FrmBelvoBexBasisMaint.knAddEmployeeTime";
			this.knAddEmployeeTime.Location = new System.Drawing.Point(558, 188);
			this.knAddEmployeeTime.Name = "knAddEmployeeTime";
			this.knAddEmployeeTime.pubBijbehorendeTextBox = null;
			this.knAddEmployeeTime.ScriptaTextDUT = null;
			this.knAddEmployeeTime.ScriptaTextENG = null;
			this.knAddEmployeeTime.ScriptaTextGER = null;
			this.knAddEmployeeTime.ScriptaToolTipENG = null;
			this.knAddEmployeeTime.ScriptaVeld = false;
			this.knAddEmployeeTime.Size = new System.Drawing.Size(75, 23);
			this.knAddEmployeeTime.TabIndex = 26;
			this.knAddEmployeeTime.TabStop = false;
			this.knAddEmployeeTime.Text = "Voeg toe";
			this.ttScripta.SetToolTip(this.knAddEmployeeTime, "Voeg deze contracttijdregel toe");
			this.knAddEmployeeTime.UseVisualStyleBackColor = true;
			this.knAddEmployeeTime.Click += new System.EventHandler(this.knAddEmployeeTime_Click);

			this.scriptaLabel12.AutoSize = true;
			this.scriptaLabel12.ContextHelpID = "scriptaLabel12";
			this.scriptaLabel12.Location = new System.Drawing.Point(230, 23);
			this.scriptaLabel12.Name = "scriptaLabel12";
			this.scriptaLabel12.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel12.ScriptaTextDUT = null;
			this.scriptaLabel12.ScriptaTextENG = null;
			this.scriptaLabel12.ScriptaTextGER = null;
			this.scriptaLabel12.ScriptaToolTipENG = null;
			this.scriptaLabel12.ScriptaVeld = false;
			this.scriptaLabel12.Size = new System.Drawing.Size(32, 13);
			this.scriptaLabel12.TabIndex = 0;
			this.scriptaLabel12.Text = "Code";

			this.tbEmp_Nr.ContextHelpID = "tbEmp_Nr";
			this.tbEmp_Nr.Location = new System.Drawing.Point(329, 21);
			this.tbEmp_Nr.Name = "tbEmp_Nr";
			this.tbEmp_Nr.ReadOnly = true;
			this.tbEmp_Nr.ScriptaAnalyeseerVeld = true;
			this.tbEmp_Nr.ScriptaAutoTextVeld = true;
			this.tbEmp_Nr.ScriptaDatumTijdVeld = false;
			this.tbEmp_Nr.ScriptaDatumVeld = false;
			this.tbEmp_Nr.ScriptaDbType = null;
			this.tbEmp_Nr.ScriptaDoubleVeld = false;
			this.tbEmp_Nr.ScriptaHelpNummer = 0;
			this.tbEmp_Nr.ScriptaTextDUT = null;
			this.tbEmp_Nr.ScriptaTextENG = null;
			this.tbEmp_Nr.ScriptaTextGER = null;
			this.tbEmp_Nr.ScriptaTijdVeld = false;
			this.tbEmp_Nr.ScriptaToolTipENG = null;
			this.tbEmp_Nr.ScriptaVeld = false;
			this.tbEmp_Nr.Size = new System.Drawing.Size(64, 20);
			this.tbEmp_Nr.TabIndex = 1;
			this.tbEmp_Nr.TextOld = null;
			this.tbEmp_Nr.Validated += new System.EventHandler(this.tbEmp_Nr_Validated);

			this.tbAd_Name.ContextHelpID = "tbAd_Name";
			this.tbAd_Name.Location = new System.Drawing.Point(329, 47);
			this.tbAd_Name.Name = "tbAd_Name";
			this.tbAd_Name.ScriptaAnalyeseerVeld = true;
			this.tbAd_Name.ScriptaAutoTextVeld = true;
			this.tbAd_Name.ScriptaDatumTijdVeld = false;
			this.tbAd_Name.ScriptaDatumVeld = false;
			this.tbAd_Name.ScriptaDbType = null;
			this.tbAd_Name.ScriptaDoubleVeld = false;
			this.tbAd_Name.ScriptaHelpNummer = 0;
			this.tbAd_Name.ScriptaTextDUT = null;
			this.tbAd_Name.ScriptaTextENG = null;
			this.tbAd_Name.ScriptaTextGER = null;
			this.tbAd_Name.ScriptaTijdVeld = false;
			this.tbAd_Name.ScriptaToolTipENG = null;
			this.tbAd_Name.ScriptaVeld = false;
			this.tbAd_Name.Size = new System.Drawing.Size(274, 20);
			this.tbAd_Name.TabIndex = 3;
			this.tbAd_Name.TextOld = null;

			this.scriptaLabel13.AutoSize = true;
			this.scriptaLabel13.ContextHelpID = "scriptaLabel13";
			this.scriptaLabel13.Location = new System.Drawing.Point(230, 49);
			this.scriptaLabel13.Name = "scriptaLabel13";
			this.scriptaLabel13.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel13.ScriptaTextDUT = null;
			this.scriptaLabel13.ScriptaTextENG = null;
			this.scriptaLabel13.ScriptaTextGER = null;
			this.scriptaLabel13.ScriptaToolTipENG = null;
			this.scriptaLabel13.ScriptaVeld = false;
			this.scriptaLabel13.Size = new System.Drawing.Size(35, 13);
			this.scriptaLabel13.TabIndex = 2;
			this.scriptaLabel13.Text = "Naam";

			this.scriptaLabel14.AutoSize = true;
			this.scriptaLabel14.ContextHelpID = "scriptaLabel14";
			this.scriptaLabel14.Location = new System.Drawing.Point(230, 101);
			this.scriptaLabel14.Name = "scriptaLabel14";
			this.scriptaLabel14.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel14.ScriptaTextDUT = null;
			this.scriptaLabel14.ScriptaTextENG = null;
			this.scriptaLabel14.ScriptaTextGER = null;
			this.scriptaLabel14.ScriptaToolTipENG = null;
			this.scriptaLabel14.ScriptaVeld = false;
			this.scriptaLabel14.Size = new System.Drawing.Size(49, 13);
			this.scriptaLabel14.TabIndex = 4;
			this.scriptaLabel14.Text = "Datum in";

			this.tbDateIn.ContextHelpID = "scriptaTextBox1";
			this.tbDateIn.Location = new System.Drawing.Point(329, 98);
			this.tbDateIn.Name = "tbDateIn";
			this.tbDateIn.ScriptaAnalyeseerVeld = true;
			this.tbDateIn.ScriptaAutoTextVeld = true;
			this.tbDateIn.ScriptaDatumTijdVeld = false;
			this.tbDateIn.ScriptaDatumVeld = false;
			this.tbDateIn.ScriptaDbType = null;
			this.tbDateIn.ScriptaDoubleVeld = false;
			this.tbDateIn.ScriptaHelpNummer = 0;
			this.tbDateIn.ScriptaTextDUT = null;
			this.tbDateIn.ScriptaTextENG = null;
			this.tbDateIn.ScriptaTextGER = null;
			this.tbDateIn.ScriptaTijdVeld = false;
			this.tbDateIn.ScriptaToolTipENG = null;
			this.tbDateIn.ScriptaVeld = false;
			this.tbDateIn.Size = new System.Drawing.Size(92, 20);
			this.tbDateIn.TabIndex = 5;
			this.tbDateIn.TextOld = null;
			this.ttScripta.SetToolTip(this.tbDateIn, "Louter informatieve waarde");

			this.tbDateOut.ContextHelpID = "scriptaTextBox1";
			this.tbDateOut.Location = new System.Drawing.Point(517, 98);
			this.tbDateOut.Name = "tbDateOut";
			this.tbDateOut.ScriptaAnalyeseerVeld = true;
			this.tbDateOut.ScriptaAutoTextVeld = true;
			this.tbDateOut.ScriptaDatumTijdVeld = false;
			this.tbDateOut.ScriptaDatumVeld = false;
			this.tbDateOut.ScriptaDbType = null;
			this.tbDateOut.ScriptaDoubleVeld = false;
			this.tbDateOut.ScriptaHelpNummer = 0;
			this.tbDateOut.ScriptaTextDUT = null;
			this.tbDateOut.ScriptaTextENG = null;
			this.tbDateOut.ScriptaTextGER = null;
			this.tbDateOut.ScriptaTijdVeld = false;
			this.tbDateOut.ScriptaToolTipENG = null;
			this.tbDateOut.ScriptaVeld = false;
			this.tbDateOut.Size = new System.Drawing.Size(87, 20);
			this.tbDateOut.TabIndex = 32;
			this.tbDateOut.TabStop = false;
			this.tbDateOut.TextOld = null;
			this.ttScripta.SetToolTip(this.tbDateOut, "Louter informatieve waarde");

			this.scriptaLabel15.AutoSize = true;
			this.scriptaLabel15.ContextHelpID = "scriptaLabel14";
			this.scriptaLabel15.Location = new System.Drawing.Point(456, 101);
			this.scriptaLabel15.Name = "scriptaLabel15";
			this.scriptaLabel15.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel15.ScriptaTextDUT = null;
			this.scriptaLabel15.ScriptaTextENG = null;
			this.scriptaLabel15.ScriptaTextGER = null;
			this.scriptaLabel15.ScriptaToolTipENG = null;
			this.scriptaLabel15.ScriptaVeld = false;
			this.scriptaLabel15.Size = new System.Drawing.Size(52, 13);
			this.scriptaLabel15.TabIndex = 31;
			this.scriptaLabel15.Text = "Datum uit";

			this.tbGeslacht.ContextHelpID = "scriptaTextBox1";
			this.tbGeslacht.Location = new System.Drawing.Point(329, 124);
			this.tbGeslacht.Name = "tbGeslacht";
			this.tbGeslacht.ScriptaAnalyeseerVeld = true;
			this.tbGeslacht.ScriptaAutoTextVeld = true;
			this.tbGeslacht.ScriptaDatumTijdVeld = false;
			this.tbGeslacht.ScriptaDatumVeld = false;
			this.tbGeslacht.ScriptaDbType = null;
			this.tbGeslacht.ScriptaDoubleVeld = false;
			this.tbGeslacht.ScriptaHelpNummer = 0;
			this.tbGeslacht.ScriptaTextDUT = null;
			this.tbGeslacht.ScriptaTextENG = null;
			this.tbGeslacht.ScriptaTextGER = null;
			this.tbGeslacht.ScriptaTijdVeld = false;
			this.tbGeslacht.ScriptaToolTipENG = null;
			this.tbGeslacht.ScriptaVeld = false;
			this.tbGeslacht.Size = new System.Drawing.Size(92, 20);
			this.tbGeslacht.TabIndex = 7;
			this.tbGeslacht.TextOld = null;

			this.scriptaLabel16.AutoSize = true;
			this.scriptaLabel16.ContextHelpID = "scriptaLabel14";
			this.scriptaLabel16.Location = new System.Drawing.Point(230, 127);
			this.scriptaLabel16.Name = "scriptaLabel16";
			this.scriptaLabel16.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel16.ScriptaTextDUT = null;
			this.scriptaLabel16.ScriptaTextENG = null;
			this.scriptaLabel16.ScriptaTextGER = null;
			this.scriptaLabel16.ScriptaToolTipENG = null;
			this.scriptaLabel16.ScriptaVeld = false;
			this.scriptaLabel16.Size = new System.Drawing.Size(49, 13);
			this.scriptaLabel16.TabIndex = 6;
			this.scriptaLabel16.Text = "Geslacht";

			this.cbActief.Adjustable = false;
			this.cbActief.AutoSize = true;
			this.cbActief.Checked = true;
			this.cbActief.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbActief.ContextHelpID = "cbActief";
			this.cbActief.Location = new System.Drawing.Point(517, 127);
			this.cbActief.Name = "cbActief";
			this.cbActief.ScriptaBevoegdheidNummer = 0;
			this.cbActief.ScriptaIDInt = 0;
			this.cbActief.ScriptaTextDUT = null;
			this.cbActief.ScriptaTextENG = null;
			this.cbActief.ScriptaTextGER = null;
			this.cbActief.ScriptaToolTipENG = null;
			this.cbActief.ScriptaVeld = false;
			this.cbActief.Size = new System.Drawing.Size(53, 17);
			this.cbActief.TabIndex = 35;
			this.cbActief.TabStop = false;
			this.cbActief.Text = "Actief";
			this.ttScripta.SetToolTip(this.cbActief, "Alleen actieve medewerkers worden getoond");
			this.cbActief.UseVisualStyleBackColor = true;

			this.knDateInKalender.ContextHelpID = "FrmBelvoBexBasisMaint.knDateInKalender";
			this.knDateInKalender.Location = new System.Drawing.Point(427, 96);
			this.knDateInKalender.Name = "knDateInKalender";
			this.knDateInKalender.pubBijbehorendeTextBox = null;
			this.knDateInKalender.ScriptaTextDUT = null;
			this.knDateInKalender.ScriptaTextENG = null;
			this.knDateInKalender.ScriptaTextGER = null;
			this.knDateInKalender.ScriptaToolTipENG = null;
			this.knDateInKalender.ScriptaVeld = false;
			this.knDateInKalender.Size = new System.Drawing.Size(27, 23);
			this.knDateInKalender.TabIndex = 36;
			this.knDateInKalender.TabStop = false;
			this.knDateInKalender.Text = "...";
			this.ttScripta.SetToolTip(this.knDateInKalender, "Selecteer de datum in met een kalender");
			this.knDateInKalender.UseVisualStyleBackColor = true;
			this.knDateInKalender.Click += new System.EventHandler(this.knDateInKalender_Click);

			this.knDateOutKalender.ContextHelpID = "FrmBelvoBexBasisMaint.knDateInKalender";
			this.knDateOutKalender.Location = new System.Drawing.Point(610, 96);
			this.knDateOutKalender.Name = "knDateOutKalender";
			this.knDateOutKalender.pubBijbehorendeTextBox = null;
			this.knDateOutKalender.ScriptaTextDUT = null;
			this.knDateOutKalender.ScriptaTextENG = null;
			this.knDateOutKalender.ScriptaTextGER = null;
			this.knDateOutKalender.ScriptaToolTipENG = null;
			this.knDateOutKalender.ScriptaVeld = false;
			this.knDateOutKalender.Size = new System.Drawing.Size(27, 23);
			this.knDateOutKalender.TabIndex = 37;
			this.knDateOutKalender.TabStop = false;
			this.knDateOutKalender.Text = "...";
			this.ttScripta.SetToolTip(this.knDateOutKalender, "Selecteer de datum uit dienst met een kalender");
			this.knDateOutKalender.UseVisualStyleBackColor = true;
			this.knDateOutKalender.Click += new System.EventHandler(this.knDateOutKalender_Click);

			this.dgvUurTarieven.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUurTarieven.ContextHelpID = "dgvUurTarieven";
			this.dgvUurTarieven.Location = new System.Drawing.Point(678, 27);
			this.dgvUurTarieven.Name = "dgvUurTarieven";
			this.dgvUurTarieven.RowHeadersWidth = 51;
			this.dgvUurTarieven.ScriptaVeld = false;
			this.dgvUurTarieven.Size = new System.Drawing.Size(474, 183);
			this.dgvUurTarieven.TabIndex = 38;

			this.scriptaLabel17.AutoSize = true;
			this.scriptaLabel17.ContextHelpID = "scriptaLabel17";
			this.scriptaLabel17.Location = new System.Drawing.Point(679, 0);
			this.scriptaLabel17.Name = "scriptaLabel17";
			this.scriptaLabel17.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel17.ScriptaTextDUT = null;
			this.scriptaLabel17.ScriptaTextENG = null;
			this.scriptaLabel17.ScriptaTextGER = null;
			this.scriptaLabel17.ScriptaToolTipENG = null;
			this.scriptaLabel17.ScriptaVeld = false;
			this.scriptaLabel17.Size = new System.Drawing.Size(62, 13);
			this.scriptaLabel17.TabIndex = 39;
			this.scriptaLabel17.Text = "Uurtarieven";

			this.dgvEmployeeLeave.AllowUserToAddRows = false;
			this.dgvEmployeeLeave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEmployeeLeave.ContextHelpID = "scriptaDataGridView1";
			this.dgvEmployeeLeave.Location = new System.Drawing.Point(847, 251);
			this.dgvEmployeeLeave.Name = "dgvEmployeeLeave";
			this.dgvEmployeeLeave.RowHeadersWidth = 51;
			this.dgvEmployeeLeave.ScriptaVeld = false;
			this.dgvEmployeeLeave.Size = new System.Drawing.Size(305, 150);
			this.dgvEmployeeLeave.TabIndex = 40;
			this.dgvEmployeeLeave.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployeeLeave_CellClick);

			this.scriptaLabel18.AutoSize = true;
			this.scriptaLabel18.ContextHelpID = "scriptaLabel18";
			this.scriptaLabel18.Location = new System.Drawing.Point(844, 227);
			this.scriptaLabel18.Name = "scriptaLabel18";
			this.scriptaLabel18.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel18.ScriptaTextDUT = null;
			this.scriptaLabel18.ScriptaTextENG = null;
			this.scriptaLabel18.ScriptaTextGER = null;
			this.scriptaLabel18.ScriptaToolTipENG = null;
			this.scriptaLabel18.ScriptaVeld = false;
			this.scriptaLabel18.Size = new System.Drawing.Size(34, 13);
			this.scriptaLabel18.TabIndex = 41;
			this.scriptaLabel18.Text = "Verlof";

			this.knNieuwVerlofregel.ContextHelpID = "FrmBelvoBexBasisMaint.knNieuwVerlofjaar";
			this.knNieuwVerlofregel.Location = new System.Drawing.Point(1077, 216);
			this.knNieuwVerlofregel.Name = "knNieuwVerlofregel";
			this.knNieuwVerlofregel.pubBijbehorendeTextBox = null;
			this.knNieuwVerlofregel.ScriptaTextDUT = null;
			this.knNieuwVerlofregel.ScriptaTextENG = null;
			this.knNieuwVerlofregel.ScriptaTextGER = null;
			this.knNieuwVerlofregel.ScriptaToolTipENG = null;
			this.knNieuwVerlofregel.ScriptaVeld = false;
			this.knNieuwVerlofregel.Size = new System.Drawing.Size(75, 23);
			this.knNieuwVerlofregel.TabIndex = 42;
			this.knNieuwVerlofregel.Text = "Nieuw";
			this.ttScripta.SetToolTip(this.knNieuwVerlofregel, "Voeg een verlofregel voor deze medewerker toe");
			this.knNieuwVerlofregel.UseVisualStyleBackColor = true;
			this.knNieuwVerlofregel.Click += new System.EventHandler(this.knNieuwVerlofregel_Click);

			this.gbUurtarievenActief.Controls.Add(this.rbAlles);
			this.gbUurtarievenActief.Controls.Add(this.rbActief);
			this.gbUurtarievenActief.Location = new System.Drawing.Point(952, 0);
			this.gbUurtarievenActief.Name = "gbUurtarievenActief";
			this.gbUurtarievenActief.Size = new System.Drawing.Size(200, 21);
			this.gbUurtarievenActief.TabIndex = 43;
			this.gbUurtarievenActief.TabStop = false;
			this.gbUurtarievenActief.Text = "Uurtarieven";

			this.rbAlles.AutoSize = true;
			this.rbAlles.Location = new System.Drawing.Point(123, 4);
			this.rbAlles.Name = "rbAlles";
			this.rbAlles.Size = new System.Drawing.Size(47, 17);
			this.rbAlles.TabIndex = 1;
			this.rbAlles.Text = "Alles";
			this.rbAlles.UseVisualStyleBackColor = true;

			this.rbActief.AutoSize = true;
			this.rbActief.Checked = true;
			this.rbActief.Location = new System.Drawing.Point(70, 5);
			this.rbActief.Name = "rbActief";
			this.rbActief.Size = new System.Drawing.Size(52, 17);
			this.rbActief.TabIndex = 0;
			this.rbActief.TabStop = true;
			this.rbActief.Text = "Actief";
			this.rbActief.UseVisualStyleBackColor = true;
			this.rbActief.CheckedChanged += new System.EventHandler(this.rbActief_CheckedChanged);

			this.knNieuwUurtarief.ContextHelpID = "FrmBelvoBexBasisMaint.knNieuwUurtarief";
			this.knNieuwUurtarief.Location = new System.Drawing.Point(868, 2);
			this.knNieuwUurtarief.Name = "knNieuwUurtarief";
			this.knNieuwUurtarief.pubBijbehorendeTextBox = null;
			this.knNieuwUurtarief.ScriptaTextDUT = null;
			this.knNieuwUurtarief.ScriptaTextENG = null;
			this.knNieuwUurtarief.ScriptaTextGER = null;
			this.knNieuwUurtarief.ScriptaToolTipENG = null;
			this.knNieuwUurtarief.ScriptaVeld = false;
			this.knNieuwUurtarief.Size = new System.Drawing.Size(75, 23);
			this.knNieuwUurtarief.TabIndex = 44;
			this.knNieuwUurtarief.Text = "Nieuw";
			this.ttScripta.SetToolTip(this.knNieuwUurtarief, "Voer een nieuw uurtarief in voor deze medewerker");
			this.knNieuwUurtarief.UseVisualStyleBackColor = true;
			this.knNieuwUurtarief.Click += new System.EventHandler(this.knNieuwUurtarief_Click);

			this.scriptaLabel19.AutoSize = true;
			this.scriptaLabel19.ContextHelpID = "scriptaLabel19";
			this.scriptaLabel19.Location = new System.Drawing.Point(230, 75);
			this.scriptaLabel19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.scriptaLabel19.Name = "scriptaLabel19";
			this.scriptaLabel19.ScriptaDatum = new System.DateTime(0L);
			this.scriptaLabel19.ScriptaTextDUT = null;
			this.scriptaLabel19.ScriptaTextENG = null;
			this.scriptaLabel19.ScriptaTextGER = null;
			this.scriptaLabel19.ScriptaToolTipENG = null;
			this.scriptaLabel19.ScriptaVeld = false;
			this.scriptaLabel19.Size = new System.Drawing.Size(32, 13);
			this.scriptaLabel19.TabIndex = 45;
			this.scriptaLabel19.Text = "Email";

			this.tbEmpEmail.ContextHelpID = "tbEmpEmail";
			this.tbEmpEmail.Location = new System.Drawing.Point(329, 72);
			this.tbEmpEmail.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.tbEmpEmail.Name = "tbEmpEmail";
			this.tbEmpEmail.ScriptaAnalyeseerVeld = true;
			this.tbEmpEmail.ScriptaAutoTextVeld = true;
			this.tbEmpEmail.ScriptaDatumTijdVeld = false;
			this.tbEmpEmail.ScriptaDatumVeld = false;
			this.tbEmpEmail.ScriptaDbType = null;
			this.tbEmpEmail.ScriptaDoubleVeld = false;
			this.tbEmpEmail.ScriptaHelpNummer = 0;
			this.tbEmpEmail.ScriptaTextDUT = null;
			this.tbEmpEmail.ScriptaTextENG = null;
			this.tbEmpEmail.ScriptaTextGER = null;
			this.tbEmpEmail.ScriptaTijdVeld = false;
			this.tbEmpEmail.ScriptaToolTipENG = null;
			this.tbEmpEmail.ScriptaVeld = false;
			this.tbEmpEmail.Size = new System.Drawing.Size(274, 20);
			this.tbEmpEmail.TabIndex = 46;
			this.tbEmpEmail.TextOld = null;
			this.ttScripta.SetToolTip(this.tbEmpEmail, "Ten behoeve van Teams beheer");

			this.knHelpNieuwVerlof.ContextHelpID = "FrmBelvoBexBasisMaint.knHelpNieuwVerlof";
			this.knHelpNieuwVerlof.Location = new System.Drawing.Point(1043, 216);
			this.knHelpNieuwVerlof.Name = "knHelpNieuwVerlof";
			this.knHelpNieuwVerlof.pubBijbehorendeTextBox = null;
			this.knHelpNieuwVerlof.ScriptaTextDUT = null;
			this.knHelpNieuwVerlof.ScriptaTextENG = null;
			this.knHelpNieuwVerlof.ScriptaTextGER = null;
			this.knHelpNieuwVerlof.ScriptaToolTipENG = null;
			this.knHelpNieuwVerlof.ScriptaVeld = false;
			this.knHelpNieuwVerlof.Size = new System.Drawing.Size(28, 23);
			this.knHelpNieuwVerlof.TabIndex = 47;
			this.knHelpNieuwVerlof.Text = "?";
			this.ttScripta.SetToolTip(this.knHelpNieuwVerlof, "\"Maak een nieuw verlofjaar aan via Beheer->Medewerkers->Verlof\"");
			this.knHelpNieuwVerlof.UseVisualStyleBackColor = true;
			this.knHelpNieuwVerlof.Click += new System.EventHandler(this.knHelpNieuwVerlof_Click);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1191, 424);
			this.Controls.Add(this.knHelpNieuwVerlof);
			this.Controls.Add(this.tbEmpEmail);
			this.Controls.Add(this.scriptaLabel19);
			this.Controls.Add(this.knNieuwUurtarief);
			this.Controls.Add(this.gbUurtarievenActief);
			this.Controls.Add(this.knNieuwVerlofregel);
			this.Controls.Add(this.scriptaLabel18);
			this.Controls.Add(this.dgvEmployeeLeave);
			this.Controls.Add(this.scriptaLabel17);
			this.Controls.Add(this.dgvUurTarieven);
			this.Controls.Add(this.knDateOutKalender);
			this.Controls.Add(this.knDateInKalender);
			this.Controls.Add(this.cbActief);
			this.Controls.Add(this.tbGeslacht);
			this.Controls.Add(this.scriptaLabel16);
			this.Controls.Add(this.tbDateOut);
			this.Controls.Add(this.scriptaLabel15);
			this.Controls.Add(this.tbDateIn);
			this.Controls.Add(this.scriptaLabel14);
			this.Controls.Add(this.tbAd_Name);
			this.Controls.Add(this.scriptaLabel13);
			this.Controls.Add(this.tbEmp_Nr);
			this.Controls.Add(this.scriptaLabel12);
			this.Controls.Add(this.knAddEmployeeTime);
			this.Controls.Add(this.tbCon_T_Decl);
			this.Controls.Add(this.scriptaLabel11);
			this.Controls.Add(this.tbCon_T_Tot);
			this.Controls.Add(this.scriptaLabel7);
			this.Controls.Add(this.tbCon_T_07);
			this.Controls.Add(this.scriptaLabel8);
			this.Controls.Add(this.tbCon_T_06);
			this.Controls.Add(this.scriptaLabel9);
			this.Controls.Add(this.tbCon_T_05);
			this.Controls.Add(this.scriptaLabel10);
			this.Controls.Add(this.tbCon_T_04);
			this.Controls.Add(this.scriptaLabel6);
			this.Controls.Add(this.tbCon_T_03);
			this.Controls.Add(this.scriptaLabel5);
			this.Controls.Add(this.tbCon_T_02);
			this.Controls.Add(this.scriptaLabel4);
			this.Controls.Add(this.tbCon_T_01);
			this.Controls.Add(this.scriptaLabel3);
			this.Controls.Add(this.dgvEmployeeTime);
			this.Controls.Add(this.scriptaLabel1);
			this.Controls.Add(this.tbIngangsDatum);
			this.Controls.Add(this.scriptaLabel2);
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.Name = "FrmBelvoBexEmployeeMaint";
			this.Text = "FrmBelvoBexEmployeeMaint";
			this.Load += new System.EventHandler(this.FrmBelvoBexEmployeeMaint_Load);
			this.Shown += new System.EventHandler(this.FrmBelvoBexEmployeeMaint_Shown);
			this.Controls.SetChildIndex(this.scriptaLabel2, 0);
			this.Controls.SetChildIndex(this.tbIngangsDatum, 0);
			this.Controls.SetChildIndex(this.scriptaLabel1, 0);
			this.Controls.SetChildIndex(this.dgvEmployeeTime, 0);
			this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
			this.Controls.SetChildIndex(this.knScriptaSluit, 0);
			this.Controls.SetChildIndex(this.scriptaLabel3, 0);
			this.Controls.SetChildIndex(this.tbCon_T_01, 0);
			this.Controls.SetChildIndex(this.scriptaLabel4, 0);
			this.Controls.SetChildIndex(this.tbCon_T_02, 0);
			this.Controls.SetChildIndex(this.scriptaLabel5, 0);
			this.Controls.SetChildIndex(this.tbCon_T_03, 0);
			this.Controls.SetChildIndex(this.scriptaLabel6, 0);
			this.Controls.SetChildIndex(this.tbCon_T_04, 0);
			this.Controls.SetChildIndex(this.scriptaLabel10, 0);
			this.Controls.SetChildIndex(this.tbCon_T_05, 0);
			this.Controls.SetChildIndex(this.scriptaLabel9, 0);
			this.Controls.SetChildIndex(this.tbCon_T_06, 0);
			this.Controls.SetChildIndex(this.scriptaLabel8, 0);
			this.Controls.SetChildIndex(this.tbCon_T_07, 0);
			this.Controls.SetChildIndex(this.scriptaLabel7, 0);
			this.Controls.SetChildIndex(this.tbCon_T_Tot, 0);
			this.Controls.SetChildIndex(this.scriptaLabel11, 0);
			this.Controls.SetChildIndex(this.tbCon_T_Decl, 0);
			this.Controls.SetChildIndex(this.knAddEmployeeTime, 0);
			this.Controls.SetChildIndex(this.scriptaLabel12, 0);
			this.Controls.SetChildIndex(this.tbEmp_Nr, 0);
			this.Controls.SetChildIndex(this.scriptaLabel13, 0);
			this.Controls.SetChildIndex(this.tbAd_Name, 0);
			this.Controls.SetChildIndex(this.scriptaLabel14, 0);
			this.Controls.SetChildIndex(this.tbDateIn, 0);
			this.Controls.SetChildIndex(this.scriptaLabel15, 0);
			this.Controls.SetChildIndex(this.tbDateOut, 0);
			this.Controls.SetChildIndex(this.scriptaLabel16, 0);
			this.Controls.SetChildIndex(this.tbGeslacht, 0);
			this.Controls.SetChildIndex(this.cbActief, 0);
			this.Controls.SetChildIndex(this.knDateInKalender, 0);
			this.Controls.SetChildIndex(this.knDateOutKalender, 0);
			this.Controls.SetChildIndex(this.dgvUurTarieven, 0);
			this.Controls.SetChildIndex(this.scriptaLabel17, 0);
			this.Controls.SetChildIndex(this.dgvEmployeeLeave, 0);
			this.Controls.SetChildIndex(this.scriptaLabel18, 0);
			this.Controls.SetChildIndex(this.knNieuwVerlofregel, 0);
			this.Controls.SetChildIndex(this.gbUurtarievenActief, 0);
			this.Controls.SetChildIndex(this.knNieuwUurtarief, 0);
			this.Controls.SetChildIndex(this.scriptaLabel19, 0);
			this.Controls.SetChildIndex(this.tbEmpEmail, 0);
			this.Controls.SetChildIndex(this.knHelpNieuwVerlof, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvUurTarieven)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeLeave)).EndInit();
			this.gbUurtarievenActief.ResumeLayout(false);
			this.gbUurtarievenActief.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
