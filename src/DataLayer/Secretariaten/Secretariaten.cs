/*
 * Maps one row of the Secretariaten table onto properties and moves it between a shared, lazily
 * loaded DataTable, MySQL and form controls. Loading filters the static cache pubdtSecretariaten
 * by pubSecretariatenID and copies the first matching row into the properties through
 * LaadDataRegels. Form methods take this form's field definitions from
 * Formulieren.dtFormulierVelden and let DataLayersUtil copy values between controls and
 * properties. SaveData fills in a missing ID and log fields, then SaveDataGenerated writes one
 * insert-or-update statement and empties the cache so the next read reloads it. Set
 * pubSecretariatenID before loading; -1 means no record.
 */
using ScriptaUtil;
using ScriptaUtil.DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.DataLayer.Secretariaten
{
	/// <summary>
	/// Each column has a pub property backed by a prv field; the pubSQL properties, including the
	/// Min and Max variants, are separate auto-properties with no link to those fields.
	/// </summary>
	public class Secretariaten
	{
		// dubbele encapsulatie maken zowel public als sql versies

		#region Optionele Velden
		// - Optionele Velden ingeval beide species niet noodzakelijk
		public bool pubNewSecretariaten;

		// - Optionele Velden ingeval beide species niet noodzakelijk
		#endregion

		#region Form Velden
		public DataTable FormulierVelden (ScriptaForm Formulier)
		{
			try
			{
				#region Begin Laad Velden uit Basis tabel FormulierVelden
				// CopyToDataTable throws when no definition row matches, so a form without
				// definitions lands in the catch and gets null, not an empty table.
				return (Formulieren.dtFormulierVelden.Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'Secretariaten'").CopyToDataTable());
				#endregion // Einde Laad Velden uit Basis tabel FormulierVelden
			}
			catch
			{
				ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Support");
				return null;
			}
		}
		#endregion // Form Velden

		#region Properties van de tabel Secretariaten
		private int prvSecretariatenID;
		private DateTime prvSecretariatenLastChangeDate;
		/// <summary>
		/// A new object starts active, with empty strings rather than null; SaveData relies on this
		/// when it tests the log fields against "", and SqlTekst calls Replace on every string.
		/// </summary>
		private bool prvSecretariatenActief = true;
		private string prvSecretariatenCode = "";
		private string prvSecretariatenLogAantekening = "";
		private string prvSecretariatenLogComputer = "";
		private DateTime prvSecretariatenLogDatum;
		private string prvSecretariatenLogGebruiker = "";
		private string prvSecretariatenNaam = "";

		public bool pubSecretariatenActief { get { return prvSecretariatenActief; } set { prvSecretariatenActief = value; } }
		public bool pubSQLSecretariatenActief { get; set; }
		public string pubSecretariatenCode { get { return prvSecretariatenCode; } set { prvSecretariatenCode = value; } }
		public string pubSQLSecretariatenCode { get; set; }
		public int pubSecretariatenID { get { return prvSecretariatenID; } set { prvSecretariatenID = value; } }
		public int pubSQLSecretariatenID { get; set; }
		public int pubSQLMinSecretariatenID { get; set; }
		public int pubSQLMaxSecretariatenID { get; set; }
		public DateTime pubSecretariatenLastChangeDate { get { return prvSecretariatenLastChangeDate; } set { prvSecretariatenLastChangeDate = value; } }
		public DateTime pubSQLSecretariatenLastChangeDate { get; set; }
		public DateTime pubSQLMinSecretariatenLastChangeDate { get; set; }
		public DateTime pubSQLMaxSecretariatenLastChangeDate { get; set; }
		public string pubSecretariatenLogAantekening { get { return prvSecretariatenLogAantekening; } set { prvSecretariatenLogAantekening = value; } }
		public string pubSQLSecretariatenLogAantekening { get; set; }
		public string pubSecretariatenLogComputer { get { return prvSecretariatenLogComputer; } set { prvSecretariatenLogComputer = value; } }
		public string pubSQLSecretariatenLogComputer { get; set; }
		public DateTime pubSecretariatenLogDatum { get { return prvSecretariatenLogDatum; } set { prvSecretariatenLogDatum = value; } }
		public DateTime pubSQLSecretariatenLogDatum { get; set; }
		public DateTime pubSQLMinSecretariatenLogDatum { get; set; }
		public DateTime pubSQLMaxSecretariatenLogDatum { get; set; }
		public string pubSecretariatenLogGebruiker { get { return prvSecretariatenLogGebruiker; } set { prvSecretariatenLogGebruiker = value; } }
		public string pubSQLSecretariatenLogGebruiker { get; set; }
		public string pubSecretariatenNaam { get { return prvSecretariatenNaam; } set { prvSecretariatenNaam = value; } }
		public string pubSQLSecretariatenNaam { get; set; }
		#endregion // Properties van de tabel Secretariaten
		#region XMLCommment pubdtSecretariaten
		/// <summary>
		/// _dtSecretariaten wordt toegewezen als de if niet gelezen kan worden, dan SQL database compleet gelezen
		/// alleen lezen wanneer er aan een van de optionele velden gerefereerd wordt
		/// </summary>
		#endregion // XMLCommment pubdtSecretariaten
		private static DataTable _dtSecretariaten = new DataTable();
		/// <summary>
		/// Static, so every instance shares one copy. A table with no columns marks "not loaded":
		/// the getter then reads all rows ordered by code, and assigning new DataTable() forces a
		/// reload on the next read.
		/// </summary>
		public static DataTable pubdtSecretariaten
		{
			get
			{
				if (_dtSecretariaten.Columns.Count == 0)
				{
					_dtSecretariaten = ScriptaMySql.dtAlgemeen("Select * from MA" + Program.VestigingString + "Secretariaten order by SecretariatenCode", "", "", true);
				}
				return _dtSecretariaten;
			}
			set
			{
				_dtSecretariaten = value;
			}
		}

		#region LaadData
		#region Data Laden Generated
		/// <summary>
		/// Synchronous twin of LaadDataGenerated. The -1 check skips the lookup; the warning
		/// appears only for ScriptaMedewerker users and is suppressed for objects flagged
		/// pubNewSecretariaten. Any other ID, including the default 0, goes on to the filter.
		/// </summary>
		bool LaadDataGeneratedSync()
		{
			if (pubSecretariatenID == -1)
			{
				if (Program.ScriptaMedewerker && pubNewSecretariaten == false)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("pubSecretariatenID is niet gezet, data niet geladen");
				}
				return false;
			}

			// For ID 7 the filter is "SecretariatenID = 7"; it runs against the cache, not the
			// database.
			string Filter = "SecretariatenID = " + pubSecretariatenID.ToString();

			DataRow[] drSecretariaten = pubdtSecretariaten.Select(Filter);

			DataTable dtSecretariaten = new DataTable();

			// GetUpperBound(0) is -1 for an empty array, so CopyToDataTable runs only when a row
			// matched, avoiding its exception on empty input.
			if (drSecretariaten.GetUpperBound(0) != -1)
				dtSecretariaten = drSecretariaten.CopyToDataTable();

			if (dtSecretariaten.Rows.Count == 0)
			{
				if (Program.ScriptaMedewerker == true)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor SecretariatenID " + pubSecretariatenID.ToString());
				}
				return false;
			}

			LaadDataRegels(dtSecretariaten);

			return true;
		}

		/// <summary>
		/// The one-millisecond delay makes the method yield before any work; the rest repeats the
		/// lookup in LaadDataGeneratedSync.
		/// </summary>
		async Task<bool> LaadDataGenerated()
		{
			await Task.Delay(1);

			if (pubSecretariatenID == -1)
			{
				if (Program.ScriptaMedewerker && pubNewSecretariaten == false)
				{
					ScriptaMessageBoxNew.Show("pubSecretariatenID is niet gezet, data niet geladen");
				}
				return false;
			}

			string Filter = "SecretariatenID = " + pubSecretariatenID.ToString();

			DataRow[] drSecretariaten = pubdtSecretariaten.Select(Filter);

			DataTable dtSecretariaten = new DataTable();

			if (drSecretariaten.GetUpperBound(0) != -1)
				dtSecretariaten = drSecretariaten.CopyToDataTable();

			if (dtSecretariaten.Rows.Count == 0)
			{
				if (Program.ScriptaMedewerker == true)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor SecretariatenID " + pubSecretariatenID.ToString());
				}
				return false;
			}

			LaadDataRegels(dtSecretariaten);

			return true;
		}
		#endregion

		#region Data Laden Regels
		/// <summary>
		/// The parameter hides the static property of the same name, so only the passed table is
		/// read, and only its first row. Each column has its own try, so a missing column or bad
		/// value leaves that property as it was.
		/// </summary>
		void LaadDataRegels(DataTable pubdtSecretariaten)
		{
			#region Laad Regelvelden
			#region Tabel veld SecretariatenActief
			// Actief is cleared first, so a failed conversion leaves it false instead of keeping
			// the earlier value.
			try { pubSecretariatenActief = false; } catch { }
			try
			{
				pubSecretariatenActief = Convert.ToBoolean(pubdtSecretariaten.Rows[0]["SecretariatenActief"]);
			}
			catch { }
			#endregion // Einde Tabel veld SecretariatenActief

			#region Tabel veld SecretariatenCode
			try { pubSecretariatenCode = pubdtSecretariaten.Rows[0]["SecretariatenCode"].ToString(); } catch { }
			#endregion // Einde Tabel veld SecretariatenCode

			#region Primary Key SecretariatenID
			try { pubSecretariatenID = Formulieren.ScriptaConvertToInt32(pubdtSecretariaten.Rows[0]["SecretariatenID"].ToString()); } catch { }
			#endregion // Einde Tabel veld SecretariatenID

			#region Tabel veld SecretariatenLastChangeDate
			// A database null gives "" from ToString, which resets the date to DateTime's default;
			// a non-empty value that cannot be converted keeps the earlier date.
			try { if (pubdtSecretariaten.Rows[0]["SecretariatenLastChangeDate"].ToString() != "") { try { pubSecretariatenLastChangeDate = Convert.ToDateTime(pubdtSecretariaten.Rows[0]["SecretariatenLastChangeDate"]); } catch { } } else { pubSecretariatenLastChangeDate = new DateTime(); } } catch { }
			#endregion // Einde Tabel veld SecretariatenLastChangeDate

			#region Tabel veld SecretariatenLogAantekening
			try { pubSecretariatenLogAantekening = pubdtSecretariaten.Rows[0]["SecretariatenLogAantekening"].ToString(); } catch { }
			#endregion // Einde Tabel veld SecretariatenLogAantekening

			#region Tabel veld SecretariatenLogComputer
			try { pubSecretariatenLogComputer = pubdtSecretariaten.Rows[0]["SecretariatenLogComputer"].ToString(); } catch { }
			#endregion // Einde Tabel veld SecretariatenLogComputer

			#region Tabel veld SecretariatenLogDatum
			try { if (pubdtSecretariaten.Rows[0]["SecretariatenLogDatum"].ToString() != "") { try { pubSecretariatenLogDatum = Convert.ToDateTime(pubdtSecretariaten.Rows[0]["SecretariatenLogDatum"]); } catch { } } else { pubSecretariatenLogDatum = new DateTime(); } } catch { }
			#endregion // Einde Tabel veld SecretariatenLogDatum

			#region Tabel veld SecretariatenLogGebruiker
			try { pubSecretariatenLogGebruiker = pubdtSecretariaten.Rows[0]["SecretariatenLogGebruiker"].ToString(); } catch { }
			#endregion // Einde Tabel veld SecretariatenLogGebruiker

			#region Tabel veld SecretariatenNaam
			try { pubSecretariatenNaam = pubdtSecretariaten.Rows[0]["SecretariatenNaam"].ToString(); } catch { }
			#endregion // Einde Tabel veld SecretariatenNaam
			#endregion // Einde Laad Regelvelden
		}
		#endregion // Laden Data Regels
		#region Laad Formulier Velden

		/// <summary>
		/// The bool from LaadData is not checked, so the form is filled even when no row was found,
		/// using whatever the properties held.
		/// </summary>
		async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
		{
			#region Laad Data
			pubSecretariatenID = RegelNummer;

			await LaadData();
			#endregion // Einde Laad Data

			DataTable dtFormulierVelden = FormulierVelden(Formulier);

			if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
			{
				ScriptaUtil.ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Support");
				return false;
			}

			return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
		}
		#endregion // Einde Laad Formulier Velden
		#endregion // Einde LaadData

		#region DataLayerDataTable
		/// <summary>
		/// Queries the database directly, without ordering and without touching the static cache.
		/// </summary>
		public async Task<DataTable> DataLayerDataTable()
		{
			return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Secretariaten", "", "Terug", false);
		}
		#endregion //DataLayerOverlay

		#region SaveData
		/// <summary>
		/// Order matters: form into properties, save, then properties back to the form, so the ID,
		/// log fields and LastChangeDate set during the save show on the form. A failure while
		/// writing back is ignored; the result is the save's result.
		/// </summary>
		async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
		{
			#region Load Velden

			DataTable dtFormulierVelden = FormulierVelden(frmFormulier);

			if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
			{
				return false;
			}

			if (!DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, (Object)this))
			{
				return false;
			}
			#endregion // Einde Load Velden

			#region Save Data
			bool boolSaveData = await SaveData();
			#endregion // Einde Save Data

			try
			{
				#region Schrijf Waarden
				DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
				#endregion // Einde Schrijf waarden
			}
			catch { }
			return boolSaveData;
		}

		/// <summary>
		/// Values are wrapped in double quotes in the statement, so backslashes are doubled and
		/// double quotes become single quotes; a"b\c becomes a'b\\c. A null string would throw.
		/// </summary>
		static string SqlTekst(string waarde)
		{
			return waarde.Replace("\\", "\\\\").Replace("\"", "'");
		}

		async Task<bool> SaveDataGenerated()
		{

			#region Haal oude VESTIGINGNaamLastChangeDate op

			// Reads the current database row by ID. If its LastChangeDate is later than the one
			// loaded into this object, the row is passed to DataLayersUtil.CheckCurrentRecord. Any
			// error here, such as a null date, is ignored.
			DataTable dtOld = ScriptaMySql.dtAlgemeen("Select * from " + Program.ApplicatiePrefix + Program.VestigingString + 
				"Secretariaten where SecretariatenID = " + pubSecretariatenID.ToString(), "", "", true);

			try
			{
				if (dtOld.Rows.Count > 0 && Convert.ToDateTime(dtOld.Rows[0]["SecretariatenLastChangeDate"]) > pubSecretariatenLastChangeDate)
				{
					DataLayersUtil.CheckCurrentRecord(this, dtOld, "Secretariaten");
				}
			}
			catch { }
			#endregion //Haal oude SecretariatenLastChangeDate op

			#region Bepaal LastChangeDate
			// Set only after the comparison above, which needs the date as it was when the row was
			// loaded.
			pubSecretariatenLastChangeDate = DateTime.Now;
			#endregion // Bepaal LastChangeDate

			#region SQL Instructie Opbouw
			ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now);

			// MySQL's insert ... on duplicate key update inserts a new ID or overwrites the row
			// with the same key. bool.ToString gives True or False, which MySQL reads as boolean
			// literals; dates go through MaakMySqlDatumTijd.
			string sqlInsert = "Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "Secretariaten(SecretariatenActief, SecretariatenCode, SecretariatenID, SecretariatenLastChangeDate, SecretariatenLogAantekening, SecretariatenLogComputer, SecretariatenLogDatum, SecretariatenLogGebruiker, SecretariatenNaam) values (" +
				pubSecretariatenActief.ToString() +
				", \"" + SqlTekst(pubSecretariatenCode) + "\"" +
				", " + pubSecretariatenID.ToString() +
				", " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubSecretariatenLastChangeDate) +
				", \"" + SqlTekst(pubSecretariatenLogAantekening) + "\"" +
				", \"" + SqlTekst(pubSecretariatenLogComputer) + "\"" +
				", " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubSecretariatenLogDatum) +
				", \"" + SqlTekst(pubSecretariatenLogGebruiker) + "\"" +
				", \"" + SqlTekst(pubSecretariatenNaam) + "\"" +
				") " +
				" on duplicate key update " +
				"SecretariatenActief =  " + pubSecretariatenActief.ToString() +
				", SecretariatenCode =  \"" + SqlTekst(pubSecretariatenCode) + "\"" +
				", SecretariatenID =  " + pubSecretariatenID.ToString() +
				", SecretariatenLastChangeDate =  " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubSecretariatenLastChangeDate) +
				", SecretariatenLogAantekening =  \"" + SqlTekst(pubSecretariatenLogAantekening) + "\"" +
				", SecretariatenLogComputer =  \"" + SqlTekst(pubSecretariatenLogComputer) + "\"" +
				", SecretariatenLogDatum =  " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubSecretariatenLogDatum) +
				", SecretariatenLogGebruiker =  \"" + SqlTekst(pubSecretariatenLogGebruiker) + "\"" +
				", SecretariatenNaam =  \"" + SqlTekst(pubSecretariatenNaam) + "\"";
			#endregion // Einde SQL Instructie Opbouw

			#region SQL Instructie Uitvoer
			// On failure, ScriptaMedewerker users see the full statement and others a general
			// message. False is returned and the cache is left as it was.
			try
			{
				#region SQL Instructie Uitvoeren
				await ScriptaUtil.ScriptaMySql.RunSQLAsync(sqlInsert);
				#endregion // Einde SQL Instructie Uitvoeren
			}
			catch
			{
				#region Catch
				if (Program.ScriptaMedewerker)
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
				}
				else
				{
					ScriptaUtil.ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Support, bewaren niet gelukt (onjuiste sql instructie)");
				}
				#endregion // Catch
				return false;
			}
			#endregion // Einde SQL Instructie Uitvoer

			#region DataTable Reset
			// Emptying the cache makes the next read of pubdtSecretariaten reload, including this
			// change. dtSecretariatenActief keeps its own earlier copy.
			pubdtSecretariaten = new DataTable();
			#endregion // Einde DataTable Reset
			return true;
		}
		#endregion // Save Data

		#region Data Load Generated
		#region DataTable dtSecretariatenActief Variabelen en Properties

		private static DataTable _dtSecretariatenActief = new DataTable();
		/// <summary>
		/// Built from pubdtSecretariaten on first read, using the same empty-columns marker. When
		/// no row is active, it falls back to the whole table, inactive rows included.
		/// </summary>
		public static DataTable dtSecretariatenActief
		{
			get
			{
				if (_dtSecretariatenActief.Columns.Count == 0)
				{
					DataRow[] drTemp = pubdtSecretariaten.Select("SecretariatenActief = true");
					if (drTemp.GetUpperBound(0) > -1)
					{
						_dtSecretariatenActief = drTemp.CopyToDataTable();
					}
					else
					{
						_dtSecretariatenActief = pubdtSecretariaten;
					}
				}
				return _dtSecretariatenActief;
			}
			set
			{
				_dtSecretariatenActief = value;
			}
		}
		#endregion // Select Waarde Property

		#endregion // Einde Data Load Generated

		/// <summary>
		/// An ID below 1 counts as new and gets the next number from the system table for this
		/// Vestiging. The log fields are filled only when empty, so a loaded record keeps its first
		/// user, machine and date across later saves.
		/// </summary>
		public async Task<bool> SaveData()
		{
			#region Bepaal Unieke ID
			if (pubSecretariatenID<1)
			{
				pubSecretariatenID = await SysteemTabel.HaalSysteemTabelIntOpNaamAsync(Program.Vestiging, "SecretariatenID", 1);
			}
			#endregion // Einde Bepaal Unieke ID

			#region Bepaal LogGebruiker
			if (pubSecretariatenLogGebruiker == "")
			{
				pubSecretariatenLogGebruiker = Program.Gebruiker;
			}
			#endregion // Einde Bepaal Unieke ID

			#region Bepaal LogComputer
			if (pubSecretariatenLogComputer == "")
			{
				pubSecretariatenLogComputer = System.Environment.MachineName;
			}
			#endregion // Einde Bepaal LogComputer

			#region Bepaal LogDatum
			if (pubSecretariatenLogDatum == new DateTime())
			{
				pubSecretariatenLogDatum = System.DateTime.Now;
			}
			#endregion Bepaal LogDatum
			return await SaveDataGenerated();
		}
		/// <summary>
		/// Public entry for saving from a form; all the work is in SaveDataFromFormGenerated.
		/// </summary>
		public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
		{
			#region PropertiesFromFormulier
			return await SaveDataFromFormGenerated(frmSave);
			#endregion // PropertiesFromFormulier
		}
		#region Laad Formulier Velden

		/// <summary>
		/// Public entry; the given key becomes pubSecretariatenID before loading.
		/// </summary>
		public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
		{
			#region Laad Formulier Generated
			return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
			#endregion // Einde Laad Formulier Generated
		}
		#endregion // Einde Laad Formulier

		#region DataTable dtFormulierVelden Declaraties
		/// <summary>
		/// Starts empty so the first synchronous load fetches the field definitions; after that
		/// they are reused for every form passed in.
		/// </summary>
		private DataTable dtFormulierVelden = new DataTable();
		DataTable pubdtFormulierVelden = new DataTable();
		#endregion // Einde DataTable dtFormulierVelden Declaraties

		#region LaadData in Public Properties
		/// <summary>
		/// Public entry for filling the properties from the cache by pubSecretariatenID.
		/// </summary>
		public async Task<bool> LaadData()
		{
			#region Laad Data Generated
			return await LaadDataGenerated();
			#endregion // Einde Laad Data Generated
		}
		#endregion // Einde Laad Data in Public Properties
		#region LaadDataToForm Synchroon
		/// <summary>
		/// Runs the synchronous load against this same object.
		/// </summary>
		bool LaadDataToFormSync(ScriptaForm Formulier)
		{
			Secretariaten SecretariatenDossier = this;

			return LaadDataToFormSync(SecretariatenDossier, Formulier);
		}

		/// <summary>
		/// Loads into the given dossier and writes it to the form without checking whether a row
		/// was found.
		/// </summary>
		public bool LaadDataToFormSync(Secretariaten SecretariatenDossier, ScriptaForm Formulier)
		{
			#region DataTable Velden met Namen geladen
			if (dtFormulierVelden.Rows.Count == 0)
			{
				dtFormulierVelden = FormulierVelden(Formulier);
			}
			#endregion // Einde DataTable Velden met Namen geladen
			SecretariatenDossier.LaadDataGeneratedSync();
			return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, SecretariatenDossier);
		}
		#endregion // LaadDataToForm Synchroon

	}
}
