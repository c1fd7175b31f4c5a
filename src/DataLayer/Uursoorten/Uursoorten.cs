/*
 * Holds one Uursoorten row, keyed by UursoortNummer, in pub properties and moves it between the
 * database, a static cache and a ScriptaForm. The static pubdtUursoorten cache is filled by one
 * query ordered on UursoortCode and emptied after each successful save. Loading filters the cache
 * to one number, and LaadDataRegels copies the first matching row field by field. Form transfers
 * use the field definitions that FormulierVelden selects for the form. Saving assigns a number
 * when none is set, fills in user and computer, and upserts the row; the form path then writes the
 * properties back to the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ScriptaUtil.DataLayer;

namespace BelvoBex.DataLayer.Uursoorten
{
	public class Uursoorten
	{


		/// <summary>
		/// When true, a missing number is expected, and the not-set message is suppressed during
		/// loading.
		/// </summary>
		public bool pubNewUursoorten;
		private bool prvUursoortActief;
		private string prvUursoortCode = "";
		private string prvUursoortComputer = "";
		private System.DateTime prvUursoortDatum;
		/// <summary>
		/// Declarabel and Werkuur start as true for a new instance. LaadDataRegels, however, resets
		/// them to false before converting, so a failed conversion leaves them false.
		/// </summary>
		private bool prvUursoortDeclarabel = true;
		private string prvUursoortDefaultDescription = "";
		private string prvUursoortGebruiker = "";
		private int prvUursoortNummer;
		private string prvUursoortOmschrijving = "";
		private int prvUursoortProductGroepNummer;
		private bool prvUursoortWerkuur = true;
		private bool prvUursoortSaldo;

		/// <summary>
		/// Cached per instance by LaadDataToFormSync. The async form methods fetch a fresh copy
		/// through FormulierVelden on every call instead.
		/// </summary>
		DataTable dtFormulierVelden = new DataTable();
		DataTable pubdtFormulierVelden = new DataTable();

		/// <summary>
		/// CopyToDataTable throws when no definition matches this form name and the table name
		/// Uursoorten. The catch turns that into a message and a null result, which callers check
		/// for.
		/// </summary>
		public DataTable FormulierVelden(ScriptaUtil.ScriptaForm Formulier)
		{
			try
			{
				return ScriptaUtil.Formulieren.dtFormulierVelden.Select("FormVeldFormulier = '" + Formulier.Name + @"'  and  FormVeldTabel = 'Uursoorten'").CopyToDataTable();
			}
			catch
			{
				ScriptaUtil.ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Vendelo Advies");
				return null;
			}
		}

		public bool pubUursoortActief
		{
			get
			{
				return prvUursoortActief;
			}
			set
			{
				prvUursoortActief = value;
			}
		}

		public bool pubSQLUursoortActief { get; set; }
		public string pubUursoortCode
		{
			get
			{
				return prvUursoortCode;
			}
			set
			{
				prvUursoortCode = value;
			}
		}

		public string pubSQLUursoortCode { get; set; }
		public string pubUursoortComputer
		{
			get
			{
				return prvUursoortComputer;
			}
			set
			{
				prvUursoortComputer = value;
			}
		}

		public string pubSQLUursoortComputer { get; set; }
		public System.DateTime pubUursoortDatum
		{
			get
			{
				return prvUursoortDatum;
			}
			set
			{
				prvUursoortDatum = value;
			}
		}

		public System.DateTime pubSQLUursoortDatum { get; set; }
		public System.DateTime pubSQLMinUursoortDatum { get; set; }
		public System.DateTime pubSQLMaxUursoortDatum { get; set; }
		public bool pubUursoortDeclarabel
		{
			get
			{
				return prvUursoortDeclarabel;
			}
			set
			{
				prvUursoortDeclarabel = value;
			}
		}

		public bool pubSQLUursoortDeclarabel { get; set; }
		public string pubUursoortDefaultDescription
		{
			get
			{
				return prvUursoortDefaultDescription;
			}
			set
			{
				prvUursoortDefaultDescription = value;
			}
		}

		public string pubSQLUursoortDefaultDescription { get; set; }
		public string pubUursoortGebruiker
		{
			get
			{
				return prvUursoortGebruiker;
			}
			set
			{
				prvUursoortGebruiker = value;
			}
		}

		public string pubSQLUursoortGebruiker { get; set; }
		public int pubUursoortNummer
		{
			get
			{
				return prvUursoortNummer;
			}
			set
			{
				prvUursoortNummer = value;
			}
		}

		public int pubSQLUursoortNummer { get; set; }
		public int pubSQLMinUursoortNummer { get; set; }
		public int pubSQLMaxUursoortNummer { get; set; }
		public string pubUursoortOmschrijving
		{
			get
			{
				return prvUursoortOmschrijving;
			}
			set
			{
				prvUursoortOmschrijving = value;
			}
		}

		public string pubSQLUursoortOmschrijving { get; set; }
		public int pubUursoortProductGroepNummer
		{
			get
			{
				return prvUursoortProductGroepNummer;
			}
			set
			{
				prvUursoortProductGroepNummer = value;
			}
		}

		public int pubSQLUursoortProductGroepNummer { get; set; }
		public int pubSQLMinUursoortProductGroepNummer { get; set; }
		public int pubSQLMaxUursoortProductGroepNummer { get; set; }
		public bool pubUursoortWerkuur
		{
			get
			{
				return prvUursoortWerkuur;
			}
			set
			{
				prvUursoortWerkuur = value;
			}
		}

		public bool pubSQLUursoortWerkuur { get; set; }
		public bool pubUursoortSaldo
		{
			get
			{
				return prvUursoortSaldo;
			}
			set
			{
				prvUursoortSaldo = value;
			}
		}

		public bool pubSQLUursoortSaldo { get; set; }
		/// <summary>
		/// Shared by all instances. A table without columns means not loaded, and the save path
		/// relies on this by assigning a new empty table so the next read queries again.
		/// </summary>
		static DataTable _dtUursoorten = new DataTable();
		public static DataTable pubdtUursoorten
		{
			get
			{
				if (_dtUursoorten.Columns.Count == 0)
				{
					_dtUursoorten = ScriptaUtil.ScriptaMySql.dtAlgemeen("Select * from MA" + ScriptaUtil.Program.VestigingString + "Uursoorten order by UursoortCode");
				}

				return _dtUursoorten;
			}
			set
			{
				_dtUursoorten = value;
			}
		}

		/// <summary>
		/// Synchronous twin of LaadDataGenerated with the same checks and results, used by
		/// LaadDataToFormSync.
		/// </summary>
		private bool LaadDataGeneratedSync()
		{

			if (pubUursoortNummer == -1)
			{
				if (ScriptaUtil.Program.ScriptaMedewerker && pubNewUursoorten == false)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("pubUursoortNummer is niet gezet, data niet geladen");
				}

				return false;
			}
			DataTable pubdtUursoorten = Uursoorten.pubdtUursoorten; // a local, so the shared static cache is not replaced by the selection below
			string mySelectQuery = "UursoortNummer = " + pubUursoortNummer;
			var mySelectRows = pubdtUursoorten.Select(mySelectQuery);
			// No match gives an empty array, and CopyToDataTable cannot copy zero rows, so Clone
			// yields an empty table with the same columns, which the row check below then rejects.
			if (mySelectRows.GetUpperBound(0) == -1)
			{
				pubdtUursoorten = pubdtUursoorten.Clone();
			}
			else
			{
				pubdtUursoorten = mySelectRows.CopyToDataTable();
			}
			;
			if (pubdtUursoorten.Rows.Count == 0)
			{
				if (ScriptaUtil.Program.ScriptaMedewerker)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor UursoortNummer " + pubUursoortNummer);
				}

				return false;
			}

			LaadDataRegels(pubdtUursoorten);
			return true;
		}

		private async System.Threading.Tasks.Task<bool> LaadDataGenerated()
		{
			await System.Threading.Tasks.Task.Delay(1);
			// Only -1 counts as unset. The initial value 0 goes on to the lookup and usually ends
			// with the no-data message.
			if (pubUursoortNummer == -1)
			{
				if (ScriptaUtil.Program.ScriptaMedewerker && pubNewUursoorten == false)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("pubUursoortNummer is niet gezet, data niet geladen");
				}

				return false;
			}
			DataTable pubdtUursoorten = Uursoorten.pubdtUursoorten; // a local, so the shared static cache is not replaced by the selection below
			string mySelectQuery = "UursoortNummer = " + pubUursoortNummer;
			var mySelectRows = pubdtUursoorten.Select(mySelectQuery);
			if (mySelectRows.GetUpperBound(0) == -1)
			{
				pubdtUursoorten = pubdtUursoorten.Clone();
			}
			else
			{
				pubdtUursoorten = mySelectRows.CopyToDataTable();
			}
			;
			if (pubdtUursoorten.Rows.Count == 0)
			{
				if (ScriptaUtil.Program.ScriptaMedewerker)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor UursoortNummer " + pubUursoortNummer);
				}

				return false;
			}

			LaadDataRegels(pubdtUursoorten);
			return true;
		}

		/// <summary>
		/// Copies the first row into the properties. Each column has its own try, so a missing
		/// column or a value that fails to convert skips only that property. Strings and numbers
		/// then keep their previous values, while the booleans, reset to false first, end up false.
		/// </summary>
		private void LaadDataRegels(DataTable pubdtUursoorten)
		{
			try
			{
				pubUursoortActief = false;

				try
				{
					pubUursoortActief = Convert.ToBoolean(pubdtUursoorten.Rows[0]["UursoortActief"]);
				}
				catch
				{
				}
			}
			catch
			{
			}

			try
			{
				pubUursoortCode = pubdtUursoorten.Rows[0]["UursoortCode"].ToString();
			}
			catch
			{
			}

			try
			{
				pubUursoortComputer = pubdtUursoorten.Rows[0]["UursoortComputer"].ToString();
			}
			catch
			{
			}

			try
			{
				// DBNull gives an empty string, which resets the date to its default. A non-empty
				// value that fails to convert leaves the previous date in place.
				if (pubdtUursoorten.Rows[0]["UursoortDatum"].ToString() != "")
				{
					try
					{
						pubUursoortDatum = Convert.ToDateTime(pubdtUursoorten.Rows[0]["UursoortDatum"]);
					}
					catch
					{
					}
				}
				else
				{
					pubUursoortDatum = default;
				}
			}
			catch
			{
			}

			try
			{
				pubUursoortDeclarabel = false;

				try
				{
					pubUursoortDeclarabel = Convert.ToBoolean(pubdtUursoorten.Rows[0]["UursoortDeclarabel"]);
				}
				catch
				{
				}
			}
			catch
			{
			}

			try
			{
				pubUursoortDefaultDescription = pubdtUursoorten.Rows[0]["UursoortDefaultDescription"].ToString();
			}
			catch
			{
			}

			try
			{
				pubUursoortGebruiker = pubdtUursoorten.Rows[0]["UursoortGebruiker"].ToString();
			}
			catch
			{
			}

			try
			{
				pubUursoortNummer = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtUursoorten.Rows[0]["UursoortNummer"].ToString(), 0);
			}
			catch
			{
			}

			try
			{
				pubUursoortOmschrijving = pubdtUursoorten.Rows[0]["UursoortOmschrijving"].ToString();
			}
			catch
			{
			}

			try
			{
				pubUursoortProductGroepNummer = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtUursoorten.Rows[0]["UursoortProductGroepNummer"].ToString(), 0);
			}
			catch
			{
			}

			try
			{
				pubUursoortWerkuur = false;

				try
				{
					pubUursoortWerkuur = Convert.ToBoolean(pubdtUursoorten.Rows[0]["UursoortWerkuur"]);
				}
				catch
				{
				}
			}
			catch
			{
			}

			try
			{
				pubUursoortSaldo = false;

				try
				{
					pubUursoortSaldo = Convert.ToBoolean(pubdtUursoorten.Rows[0]["UursoortSaldo"]);
				}
				catch
				{
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets the number before loading. The load result is ignored, so a missing row still
		/// writes the current property values to the form.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> LaadDataToFormGenerated(ScriptaUtil.ScriptaForm Formulier, int RegelNummer)
		{
			pubUursoortNummer = RegelNummer;
			await LaadData();
			DataTable dtFormulierVelden = FormulierVelden(Formulier);
			// The null case also covers FormulierVelden's catch, which has already shown its own
			// message, so a form without definitions produces two messages.
			if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
			{
				ScriptaUtil.ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Vendelo Advies");
				return false;
			}

			return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
		}

		//Placeholder BeforeDatatableReturn - Gebruik geen ' in de SQL instructies

		public async System.Threading.Tasks.Task<DataTable> DataLayerDataTable()
		{
			// Reads the whole table straight from the database, bypassing the static cache and
			// leaving it unchanged.
			return await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync(@"Select * from MA" + ScriptaUtil.Program.VestigingString + "Uursoorten");
		}

		private async System.Threading.Tasks.Task<bool> SaveDataFromFormGenerated(ScriptaUtil.ScriptaForm frmFormulier)
		{
			DataTable dtFormulierVelden = FormulierVelden(frmFormulier);
			if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
			{
				// No message of its own here, because FormulierVelden has already reported the
				// null case.
				return false;
			}

			if (ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this) == false)
			{
				return false;
			}

			// The save result is kept and returned after the form refresh below, so that refresh
			// cannot change the outcome.
			var SaveData1 = await SaveData();
			;
			try
			{
				// Writes the properties back so that values set during saving, such as a newly
				// assigned number, user and computer, appear on the form. Errors here are ignored.
				ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
			}
			catch
			{
			}

			return SaveData1;
		}

		//Placeholder BeforeSaveData

		private static string SqlTekst(string Tekst)
		{
			// Doubles backslashes and turns double quotes into single quotes so the text fits
			// inside the double-quoted SQL literals. For example, the text a"b\c becomes a'b\\c.
			return Tekst.Replace(@"\", @"\\").Replace(@"""", "'");
		}

		private async System.Threading.Tasks.Task<bool> SaveDataGenerated()
		{
			ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now);     //1
			// One upsert: a new key inserts and an existing key updates every column. Booleans
			// concatenate as True or False, which MySQL accepts as boolean literals.
			string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "Uursoorten" + "(UursoortActief, UursoortCode, UursoortComputer, UursoortDatum, UursoortDeclarabel, UursoortDefaultDescription, UursoortGebruiker, UursoortNummer, UursoortOmschrijving, UursoortProductGroepNummer, UursoortWerkuur, UursoortSaldo) values (" + pubUursoortActief + ", \"" + SqlTekst(pubUursoortCode) + "\", \"" + SqlTekst(pubUursoortComputer) + "\", " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubUursoortDatum) + ", " + pubUursoortDeclarabel + ", \"" + SqlTekst(pubUursoortDefaultDescription) + "\", \"" + SqlTekst(pubUursoortGebruiker) + "\", " + pubUursoortNummer + ", \"" + SqlTekst(pubUursoortOmschrijving) + "\", " + pubUursoortProductGroepNummer + ", " + pubUursoortWerkuur + ", " + pubUursoortSaldo + ")  on duplicate key update UursoortActief =  " + pubUursoortActief + ", UursoortCode =  \"" + SqlTekst(pubUursoortCode) + "\", UursoortComputer =  \"" + SqlTekst(pubUursoortComputer) + "\", UursoortDatum =  " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubUursoortDatum) + ", UursoortDeclarabel =  " + pubUursoortDeclarabel + ", UursoortDefaultDescription =  \"" + SqlTekst(pubUursoortDefaultDescription) + "\", UursoortGebruiker =  \"" + SqlTekst(pubUursoortGebruiker) + "\", UursoortNummer =  " + pubUursoortNummer + ", UursoortOmschrijving =  \"" + SqlTekst(pubUursoortOmschrijving) + "\", UursoortProductGroepNummer =  " + pubUursoortProductGroepNummer + ", UursoortWerkuur =  " + pubUursoortWerkuur + ", UursoortSaldo =  " + pubUursoortSaldo;
			try
			{
				await ScriptaUtil.ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
			}
			catch
			{
				// Staff users see the full SQL text, and others get a general message. In both
				// cases the cache is left as it was and false is returned.
				if (ScriptaUtil.Program.ScriptaMedewerker)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
				}
				else
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Waarschuw Vendelo Advies, bewaren niet gelukt (onjuiste sql instructie)");
				}
				return false;
			}

			// Emptying the cache makes the next read of pubdtUursoorten query the table again, so
			// later lookups include the saved row.
			_dtUursoorten = new DataTable();
			return true;
		}

		static DataTable _dtUursoortenActief = new DataTable();
		/// <summary>
		/// Built lazily from pubdtUursoorten and kept until replaced through the setter. When no
		/// row is active it refers to the whole pubdtUursoorten table, because CopyToDataTable
		/// cannot copy zero rows. A save resets _dtUursoorten but not this table.
		/// </summary>
		public static DataTable dtUursoortenActief
		{
			get
			{
				if (_dtUursoortenActief.Columns.Count == 0)
				{
					var SelectionRows = pubdtUursoorten.Select("UursoortActief = true");
					if (SelectionRows.GetUpperBound(0) > -1)
					{
						_dtUursoortenActief = SelectionRows.CopyToDataTable();
					}
					else
					{
						_dtUursoortenActief = pubdtUursoorten;
					}
				}

				return _dtUursoortenActief;
			}
			set
			{
				_dtUursoortenActief = value;
			}
		}     //Placeholder GetSomDataTable

		/// <summary>
		/// A number below 1 marks a new row, so a number is first fetched by name from the system
		/// table for the current Vestiging. Empty user and computer become the current user and
		/// machine name. The date is not filled in here, so an unset date is saved as DateTime's
		/// default.
		/// </summary>
		public async System.Threading.Tasks.Task<bool> SaveData()
		{
			//Placeholder BeforeSaveData
			if (pubUursoortNummer < 1)
			{
				pubUursoortNummer = await ScriptaUtil.SysteemTabel.HaalSysteemTabelIntOpNaamAsync(ScriptaUtil.Program.Vestiging, "UursoortNummer");
			}

			if (pubUursoortGebruiker == "")
			{
				pubUursoortGebruiker = ScriptaUtil.Program.Gebruiker;
			}

			if (pubUursoortComputer == "")
			{
				pubUursoortComputer = Environment.MachineName;
			}

			return await SaveDataGenerated();
		}

		/// <summary>
		/// The public methods forward to the generated methods with the same arguments and return
		/// their results.
		/// </summary>
		public async System.Threading.Tasks.Task<bool> SaveDataFromForm(ScriptaUtil.ScriptaForm frmSave)
		{
			return await SaveDataFromFormGenerated(frmSave);
		}

		public async System.Threading.Tasks.Task<bool> LaadDataToForm(ScriptaUtil.ScriptaForm frmLaad, int IntPrimaryKey)
		{
			return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
		}

		public async System.Threading.Tasks.Task<bool> LaadData()
		{
			return await LaadDataGenerated();
		}

		/// <summary>
		/// Passes this instance to the public overload, so the same object is both loaded and
		/// written to the form.
		/// </summary>
		private bool LaadDataToFormSync(ScriptaUtil.ScriptaForm Formulier)
		{
			Uursoorten UursoortenDossier = this;
			return LaadDataToFormSync(UursoortenDossier, Formulier);
		}

		/// <summary>
		/// Loads UursoortenDossier synchronously and writes its properties to the form. The field
		/// definitions are stored in this instance's dtFormulierVelden and fetched only while it
		/// has no rows, so a later call for another form reuses the first form's definitions.
		/// </summary>
		public bool LaadDataToFormSync(Uursoorten UursoortenDossier, ScriptaUtil.ScriptaForm Formulier)
		{

			{
				var withBlock = UursoortenDossier;
				if (dtFormulierVelden.Rows.Count == 0)
				{
					dtFormulierVelden = FormulierVelden(Formulier);
				}
				// The load result is ignored, so a missing row still writes the dossier's current
				// properties to the form.
				withBlock.LaadDataGeneratedSync();
				return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, UursoortenDossier);
			}
		}

	}
}
