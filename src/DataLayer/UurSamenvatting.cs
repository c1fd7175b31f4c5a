/*
 * Maps one row of a per-branch UurSamenvatting table onto an object with one property per column,
 * and moves that data between the database, the object and a Windows Form. LaadData reads the row
 * whose UurSamenvattingNummer matches the current property into the properties. SaveData writes
 * every property back in a single insert-or-update statement, first giving a new record a number
 * and user, machine and time stamps. LaadDataToForm and SaveDataFromForm add a step that copies
 * the properties to or from form controls, using field mappings looked up by form name. Table
 * names are built from Program settings at each call, so those settings must be in place before
 * any database method runs.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.DataLayer
{
	/// <summary>
	/// Each column is held in a private field behind a pub property; the pubSQL, pubSQLMin and
	/// pubSQLMax properties are separate auto-properties and are never filled by loading or saving.
	/// </summary>
	public class UurSamenvatting
	{
		/// <summary>
		/// Only read by LaadDataGenerated, where true suppresses the developer warning when the
		/// number is -1, so a record being created can call LaadData quietly.
		/// </summary>
		public bool pubNewUurSamenvatting;
		/// <summary>
		/// Replaced by the query result on each load that gets past the -1 check, even when that
		/// result has no rows.
		/// </summary>
		public DataTable pubdtUurSamenvatting = new DataTable();
		
		private double prvKMAantal;
		private double prvKMAantalGefactureerd;
		private double prvKMAantalVervallen;
		private double prvKMTarief;
		private bool prvOpnieuwBerekend;
		private double prvUurAantal;
		private double prvUurAantalGefactureerd;
		private double prvUurAantalVervallen;
		private string prvUurComputer = "";
		private DateTime prvUurDatum;
		private string prvUurGebruiker = "";
		private bool prvUurGecontroleerd;
		private bool prvUurGefactureerdAutomatisch;
		private int prvUurJaar;
		private string prvUurMedewerker = "";
		private int prvUurPeriode;
		private string prvUurProject = "";
		/// <summary>
		/// Starts true so a new, unloaded instance is saved as active; loading sets it false first
		/// and then reads the column.
		/// </summary>
		private bool prvUurSamenvattingActief = true;
		/// <summary>
		/// Backing field for the record key: 0 tells SaveData to assign a new number, -1 makes
		/// LaadDataGenerated refuse to query.
		/// </summary>
		private int prvUurSamenvattingNummer;
		private int prvUurSoort;
		private double prvUurTarief;

		public double pubKMAantal
		{
			get
			{
				return prvKMAantal;
			}

			set
			{
				prvKMAantal = value;
			}
		}

		public double pubSQLKMAantal { get; set; }
		public double pubSQLMinKMAantal { get; set; }
		public double pubSQLMaxKMAantal { get; set; }

		public double pubKMAantalGefactureerd
		{
			get
			{
				return prvKMAantalGefactureerd;
			}

			set
			{
				prvKMAantalGefactureerd = value;
			}
		}

		public double pubSQLKMAantalGefactureerd { get; set; }
		public double pubSQLMinKMAantalGefactureerd { get; set; }
		public double pubSQLMaxKMAantalGefactureerd { get; set; }

		public double pubKMAantalVervallen
		{
			get
			{
				return prvKMAantalVervallen;
			}

			set
			{
				prvKMAantalVervallen = value;
			}
		}

		public double pubSQLKMAantalVervallen { get; set; }
		public double pubSQLMinKMAantalVervallen { get; set; }
		public double pubSQLMaxKMAantalVervallen { get; set; }

		public double pubKMTarief
		{
			get
			{
				return prvKMTarief;
			}

			set
			{
				prvKMTarief = value;
			}
		}

		public double pubSQLKMTarief { get; set; }
		public double pubSQLMinKMTarief { get; set; }
		public double pubSQLMaxKMTarief { get; set; }

		public bool pubOpnieuwBerekend
		{
			get
			{
				return prvOpnieuwBerekend;
			}

			set
			{
				prvOpnieuwBerekend = value;
			}
		}

		public bool pubSQLOpnieuwBerekend { get; set; }

		public double pubUurAantal
		{
			get
			{
				return prvUurAantal;
			}

			set
			{
				prvUurAantal = value;
			}
		}

		public double pubSQLUurAantal { get; set; }
		public double pubSQLMinUurAantal { get; set; }
		public double pubSQLMaxUurAantal { get; set; }

		public double pubUurAantalGefactureerd
		{
			get
			{
				return prvUurAantalGefactureerd;
			}

			set
			{
				prvUurAantalGefactureerd = value;
			}
		}

		public double pubSQLUurAantalGefactureerd { get; set; }
		public double pubSQLMinUurAantalGefactureerd { get; set; }
		public double pubSQLMaxUurAantalGefactureerd { get; set; }

		public double pubUurAantalVervallen
		{
			get
			{
				return prvUurAantalVervallen;
			}

			set
			{
				prvUurAantalVervallen = value;
			}
		}

		public double pubSQLUurAantalVervallen { get; set; }
		public double pubSQLMinUurAantalVervallen { get; set; }
		public double pubSQLMaxUurAantalVervallen { get; set; }

		public string pubUurComputer
		{
			get
			{
				return prvUurComputer;
			}

			set
			{
				prvUurComputer = value;
			}
		}

		public string pubSQLUurComputer { get; set; }

		public DateTime pubUurDatum
		{
			get
			{
				return prvUurDatum;
			}

			set
			{
				prvUurDatum = value;
			}
		}

		public DateTime pubSQLUurDatum { get; set; }
		public DateTime pubSQLMinUurDatum { get; set; }
		public DateTime pubSQLMaxUurDatum { get; set; }

		public string pubUurGebruiker
		{
			get
			{
				return prvUurGebruiker;
			}

			set
			{
				prvUurGebruiker = value;
			}
		}

		public string pubSQLUurGebruiker { get; set; }

		public bool pubUurGecontroleerd
		{
			get
			{
				return prvUurGecontroleerd;
			}

			set
			{
				prvUurGecontroleerd = value;
			}
		}

		public bool pubSQLUurGecontroleerd { get; set; }

		public bool pubUurGefactureerdAutomatisch
		{
			get
			{
				return prvUurGefactureerdAutomatisch;
			}

			set
			{
				prvUurGefactureerdAutomatisch = value;
			}
		}

		public bool pubSQLUurGefactureerdAutomatisch { get; set; }

		public int pubUurJaar
		{
			get
			{
				return prvUurJaar;
			}

			set
			{
				prvUurJaar = value;
			}
		}

		public int pubSQLUurJaar { get; set; }
		public int pubSQLMinUurJaar { get; set; }
		public int pubSQLMaxUurJaar { get; set; }

		public string pubUurMedewerker
		{
			get
			{
				return prvUurMedewerker;
			}

			set
			{
				prvUurMedewerker = value;
			}
		}

		public string pubSQLUurMedewerker { get; set; }

		public int pubUurPeriode
		{
			get
			{
				return prvUurPeriode;
			}

			set
			{
				prvUurPeriode = value;
			}
		}

		public int pubSQLUurPeriode { get; set; }
		public int pubSQLMinUurPeriode { get; set; }
		public int pubSQLMaxUurPeriode { get; set; }

		public string pubUurProject
		{
			get
			{
				return prvUurProject;
			}

			set
			{
				prvUurProject = value;
			}
		}

		public string pubSQLUurProject { get; set; }

		public bool pubUurSamenvattingActief
		{
			get
			{
				return prvUurSamenvattingActief;
			}

			set
			{
				prvUurSamenvattingActief = value;
			}
		}

		public bool pubSQLUurSamenvattingActief { get; set; }

		public int pubUurSamenvattingNummer
		{
			get
			{
				return prvUurSamenvattingNummer;
			}

			set
			{
				prvUurSamenvattingNummer = value;
			}
		}

		public int pubSQLUurSamenvattingNummer { get; set; }
		public int pubSQLMinUurSamenvattingNummer { get; set; }
		public int pubSQLMaxUurSamenvattingNummer { get; set; }

		public int pubUurSoort
		{
			get
			{
				return prvUurSoort;
			}

			set
			{
				prvUurSoort = value;
			}
		}

		public int pubSQLUurSoort { get; set; }
		public int pubSQLMinUurSoort { get; set; }
		public int pubSQLMaxUurSoort { get; set; }

		public double pubUurTarief
		{
			get
			{
				return prvUurTarief;
			}

			set
			{
				prvUurTarief = value;
			}
		}

		public double pubSQLUurTarief { get; set; }
		public double pubSQLMinUurTarief { get; set; }
		public double pubSQLMaxUurTarief { get; set; }
		
		private async Task<bool> LaadDataGenerated()
		{
			await Task.Delay(1);			
			// Only -1 is rejected here; a key of 0 still runs the query, and when no row matches
			// it ends in the no-data branch below.
			if (pubUurSamenvattingNummer == -1)
			{
				if (Program.ScriptaMedewerker == true && pubNewUurSamenvatting == false)
				{
					ScriptaMessageBoxNew.Show("pubUurSamenvattingNummer is niet gezet, data niet geladen");
				}
				return false;
			}

			DataTable dt;
			// The key is concatenated into the SQL as an int, so the text can only contain digits
			// and a minus sign.
			dt = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "UurSamenvatting where UurSamenvattingNummer = " + pubUurSamenvattingNummer.ToString());
			pubdtUurSamenvatting = dt;

			// An empty result returns false before any property is touched, so the object keeps
			// whatever values it had before the call.
			if(pubdtUurSamenvatting.Rows.Count == 0)
			{
				if (Program.ScriptaMedewerker == true)
				{
					ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor UurSamenvattingNummer " + pubUurSamenvattingNummer.ToString());
				}
				return false;
			}

			pubKMAantal = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("KMAantal") ? 0 : pubdtUurSamenvatting.Rows[0]["KMAantal"]);
			pubKMAantalGefactureerd = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("KMAantalGefactureerd") ? 0 : pubdtUurSamenvatting.Rows[0]["KMAantalGefactureerd"]);
			pubKMAantalVervallen = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("KMAantalVervallen") ? 0 : pubdtUurSamenvatting.Rows[0]["KMAantalVervallen"]);
			pubKMTarief = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("KMTarief") ? 0 : pubdtUurSamenvatting.Rows[0]["KMTarief"]);
			// Boolean columns are reset to false first, and conversion errors are swallowed, so a
			// null or unreadable value leaves false rather than the previous value.
			pubOpnieuwBerekend = false;
			try
			{
				pubOpnieuwBerekend = Convert.ToBoolean(pubdtUurSamenvatting.Rows[0]["OpnieuwBerekend"]);
			}
			catch
			{ }
			pubUurAantal = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("UurAantal") ? 0 : pubdtUurSamenvatting.Rows[0]["UurAantal"]);
			pubUurAantalGefactureerd = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("UurAantalGefactureerd") ? 0 : pubdtUurSamenvatting.Rows[0]["UurAantalGefactureerd"]);
			pubUurAantalVervallen = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("UurAantalVervallen") ? 0 : pubdtUurSamenvatting.Rows[0]["UurAantalVervallen"]);
			pubUurComputer = pubdtUurSamenvatting.Rows[0]["UurComputer"].ToString();
			// DBNull.ToString() is empty, so a null date skips the assignment and pubUurDatum
			// keeps its earlier value; an unparsable date is also ignored.
			if (pubdtUurSamenvatting.Rows[0]["UurDatum"].ToString() != "")
			{
				try
				{
					pubUurDatum = Convert.ToDateTime(pubdtUurSamenvatting.Rows[0]["UurDatum"]);
				}
				catch
				{ }
			}
			pubUurGebruiker = pubdtUurSamenvatting.Rows[0]["UurGebruiker"].ToString();
			pubUurGecontroleerd = false;
			try
			{
				pubUurGecontroleerd = Convert.ToBoolean(pubdtUurSamenvatting.Rows[0]["UurGecontroleerd"]);
			}
			catch
			{ }
			pubUurGefactureerdAutomatisch = false;
			try
			{
				pubUurGefactureerdAutomatisch = Convert.ToBoolean(pubdtUurSamenvatting.Rows[0]["UurGefactureerdAutomatisch"]);
			}
			catch
			{ }
			// Prefixing "0" turns an empty or null column into "0" instead of an empty string; for
			// example, a stored 7 becomes "07" and converts to 7.
			pubUurJaar = Formulieren.ScriptaConvertToInt32("0" + pubdtUurSamenvatting.Rows[0]["UurJaar"].ToString(), 0);

			pubUurMedewerker = pubdtUurSamenvatting.Rows[0]["UurMedewerker"].ToString();
			pubUurPeriode = Formulieren.ScriptaConvertToInt32("0" + pubdtUurSamenvatting.Rows[0]["UurPeriode"].ToString(), 0);

			pubUurProject = pubdtUurSamenvatting.Rows[0]["UurProject"].ToString();
			// Set false before the read, so a null or unconvertible column overrides the true
			// default of a new instance.
			pubUurSamenvattingActief = false;
			try
			{
				pubUurSamenvattingActief = Convert.ToBoolean(pubdtUurSamenvatting.Rows[0]["UurSamenvattingActief"]);
			}
			catch
			{ }
			// The key is re-read from the row, so after a successful load it matches the stored
			// value.
			pubUurSamenvattingNummer = Formulieren.ScriptaConvertToInt32("0" + pubdtUurSamenvatting.Rows[0]["UurSamenvattingNummer"].ToString(), 0);
			pubUurSoort = Formulieren.ScriptaConvertToInt32("0" + pubdtUurSamenvatting.Rows[0]["UurSoort"].ToString(), 0);
			pubUurTarief = Convert.ToDouble(pubdtUurSamenvatting.Rows[0].IsNull("UurTarief") ? 0 : pubdtUurSamenvatting.Rows[0]["UurTarief"]);
			return true;
		}

		private async Task<bool> LaadDataToFormGenerated(Form Formulier, int RegelNummer)
		{
			// The row number becomes the key before loading; the result of LaadData is not
			// checked, so the form is still filled from whatever state the properties have if
			// loading fails.
			pubUurSamenvattingNummer = RegelNummer;
			await LaadData();

			DataTable dt;
			
			// Field definitions are looked up by form name and the table name; with none defined
			// the form is left untouched and false is returned.
			dt = await ScriptaUtil.Formulieren.ZoekFormulierVelden(Formulier.Name, "UurSamenvatting");
			if (dt.Rows.Count == 0)
			{
				ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + "Waarschuw Kelmora Advies");
				return false;
			}
			else
			{
				// The return value of the property-to-form copy becomes the result of the whole
				// load.
				return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dt, this);
			}
		}

		public async Task<DataTable> DataLayerDataTable()
		{
			DataTable dt;
			// Returns every row of the branch table with no key filter; the table name starts with
			// the literal "MA" and not with Program.ApplicatiePrefix as the other queries do.
			dt = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "UurSamenvatting");
			return dt;
			
		}


	  private async Task<bool> SaveDataFromFormGenerated(Form frmFormulier)
	  {

	  		DataTable FormulierVelden;
	

	    // Same mapping lookup as in loading, so both directions use the same field definitions for
	    // a form.
	    FormulierVelden = await Formulieren.ZoekFormulierVelden(frmFormulier.Name, "UurSamenvatting");
	    if (FormulierVelden.Rows.Count == 0)
	    {
	      ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + frmFormulier.Name + "Waarschuw Kelmora Advies");
	      return false;
	    }

	    // If the form values cannot be copied into the properties, nothing is saved and false is
	    // returned.
	    if (ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, FormulierVelden, this) == false)
	    {
	      return false;
	    }
	    
	    // SaveData may assign a new key and stamps, so the properties are written back to the form
	    // afterwards to show those values.
	    bool IsSaved = await SaveData();

	    try
	    {
	    	// Any error while writing back is swallowed; the result still reflects only whether
	    	// the save succeeded.
	    	ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, FormulierVelden, this);     
	    }
	    catch
	    {
	    }
	    
	    return IsSaved;
	
	   }


	  

		private async Task<bool> SaveDataGenerated() 
		{
			ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now);
			// One upsert statement: inserts the row, or updates every column when the key already
			// exists. Doubles use the invariant culture so the decimal separator is a dot; under a
			// Dutch culture 12.5 would print as "12,5" and split into two values. Bools print as
			// True or False. Strings are wrapped in double quotes, with backslashes doubled and
			// double quotes turned into single quotes, so a\b"c is sent as a\\b'c.
			string sqlInsert = "Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "UurSamenvatting(KMAantal, KMAantalGefactureerd, KMAantalVervallen, KMTarief, OpnieuwBerekend, UurAantal, UurAantalGefactureerd, UurAantalVervallen, UurComputer, UurDatum, UurGebruiker, UurGecontroleerd, UurGefactureerdAutomatisch, UurJaar, UurMedewerker, UurPeriode, UurProject, UurSamenvattingActief, UurSamenvattingNummer, UurSoort, UurTarief) values (" + pubKMAantal.ToString(CultureInfo.InvariantCulture) + ", " + pubKMAantalGefactureerd.ToString(CultureInfo.InvariantCulture) + ", " + pubKMAantalVervallen.ToString(CultureInfo.InvariantCulture) + ", " + pubKMTarief.ToString(CultureInfo.InvariantCulture) + ", " + pubOpnieuwBerekend.ToString() + ", " + pubUurAantal.ToString(CultureInfo.InvariantCulture) + ", " + pubUurAantalGefactureerd.ToString(CultureInfo.InvariantCulture) + ", " + pubUurAantalVervallen.ToString(CultureInfo.InvariantCulture) + ", \"" + pubUurComputer.Replace("\\", "\\\\").Replace("\"", "'") + "\", " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubUurDatum) + ", \"" + pubUurGebruiker.Replace("\\", "\\\\").Replace("\"", "'") + "\", " + pubUurGecontroleerd.ToString() + ", " + pubUurGefactureerdAutomatisch.ToString() + ", " + pubUurJaar.ToString() + ", \"" + pubUurMedewerker.Replace("\\", "\\\\").Replace("\"", "'") + "\", " + pubUurPeriode.ToString() + ", \"" + pubUurProject.Replace("\\", "\\\\").Replace("\"", "'") + "\", " + pubUurSamenvattingActief.ToString() + ", " + pubUurSamenvattingNummer.ToString() + ", " + pubUurSoort.ToString() + ", " + pubUurTarief.ToString(CultureInfo.InvariantCulture) + ") on duplicate key update KMAantal =  " + pubKMAantal.ToString(CultureInfo.InvariantCulture) + ", KMAantalGefactureerd =  " + pubKMAantalGefactureerd.ToString(CultureInfo.InvariantCulture) + ", KMAantalVervallen =  " + pubKMAantalVervallen.ToString(CultureInfo.InvariantCulture) + ", KMTarief =  " + pubKMTarief.ToString(CultureInfo.InvariantCulture) + ", OpnieuwBerekend =  " + pubOpnieuwBerekend.ToString() + ", UurAantal =  " + pubUurAantal.ToString(CultureInfo.InvariantCulture) + ", UurAantalGefactureerd =  " + pubUurAantalGefactureerd.ToString(CultureInfo.InvariantCulture) + ", UurAantalVervallen =  " + pubUurAantalVervallen.ToString(CultureInfo.InvariantCulture) + ", UurComputer =  \"" + pubUurComputer.Replace("\\", "\\\\").Replace("\"", "'") + "\", UurDatum =  " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubUurDatum) + ", UurGebruiker =  \"" + pubUurGebruiker.Replace("\\", "\\\\").Replace("\"", "'") + "\", UurGecontroleerd =  " + pubUurGecontroleerd.ToString() + ", UurGefactureerdAutomatisch =  " + pubUurGefactureerdAutomatisch.ToString() + ", UurJaar =  " + pubUurJaar.ToString() + ", UurMedewerker =  \"" + pubUurMedewerker.Replace("\\", "\\\\").Replace("\"", "'") + "\", UurPeriode =  " + pubUurPeriode.ToString() + ", UurProject =  \"" + pubUurProject.Replace("\\", "\\\\").Replace("\"", "'") + "\", UurSamenvattingActief =  " + pubUurSamenvattingActief.ToString() + ", UurSamenvattingNummer =  " + pubUurSamenvattingNummer.ToString() + ", UurSoort =  " + pubUurSoort.ToString() + ", UurTarief =  " + pubUurTarief.ToString(CultureInfo.InvariantCulture);
			try
			{
				// Any exception from running the statement is caught; the message shows the full
				// SQL only to Scripta staff users, and everyone else gets a generic save-failed
				// notice.
				await ScriptaUtil.ScriptaMySql.RunSQLAsync(sqlInsert);
			}
			catch
			{
				if (Program.ScriptaMedewerker == true)
				{
					ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
				}
				else
				{
					ScriptaMessageBoxNew.Show("Waarschuw Kelmora Advies, bewaren niet gelukt (onjuiste sql instructie)");
				}
				return false;
			}
			return true;
		}

		public async Task<bool> SaveData()
		{
			// A key of 0 marks a record that was never saved: it gets a number from the system
			// table by name, plus the current user, machine name and time. Records that already
			// have a key keep the stamps they were loaded with.
			if (pubUurSamenvattingNummer == 0)
			{
				pubUurSamenvattingNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UurSamenvattingNummer");
				pubUurGebruiker = Program.Gebruiker;
				pubUurComputer = System.Environment.MachineName;
				pubUurDatum = System.DateTime.Now;
			}

			// Saving always goes through the upsert, so calling SaveData twice on the same object
			// updates the row created by the first call.
			return await this.SaveDataGenerated();
		}
	    /// <summary>
	    /// Public entry point: reads the mapped form fields into the properties, saves, then writes
	    /// the properties back to the form.
	    /// </summary>
	    public async Task<bool> SaveDataFromForm(Form frmSave)
	    {
	        return await this.SaveDataFromFormGenerated(frmSave);
	    }
		/// <summary>
		/// Public entry point: loads the record with the given key and copies it onto the form's
		/// mapped fields.
		/// </summary>
		public async Task<bool> LaadDataToForm(Form frmLaad, int IntPrimaryKey)
		{
			return await this.LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
		}

		/// <summary>
		/// Public entry point for loading by the current pubUurSamenvattingNummer; it returns false
		/// when the key is -1 or no row matches.
		/// </summary>
		public async Task<bool> LaadData()
		{
			return await LaadDataGenerated();
		}
	}
}
