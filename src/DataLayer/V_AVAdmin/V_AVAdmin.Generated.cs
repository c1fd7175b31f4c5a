/*
 * Keeps one record of a V_AVAdmin table in memory and moves it between a MySQL table, a shared
 * static cache and the fields of a ScriptaForm. Reads go through the static cache filled by
 * pubdtV_AVAdmin, and LaadDataRegels copies the row that matches pubAVAdminID into the properties.
 * Writes load the properties from the form, run an insert or update, then clear and reload the
 * cache so later reads see the change. Which properties map to which form controls comes from the
 * form-field definitions returned by FormulierVelden. pubAVAdminID must be set before loading or
 * saving.
 */
namespace BelvoBex.DataLayer.V_AVAdmin
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Forms;
	using System.Data;
	using ScriptaUtil;
	using System.Threading.Tasks;
	using static ScriptaUtil.Formulieren;

	public class V_AVAdmin // Class
	{

		/// <summary>
		/// Form-field definitions cached per instance by LaadDataToFormSync; it is refetched while
		/// it still has no rows.
		/// </summary>
		DataTable dtFormulierVelden = new DataTable(); // Aanmaken datatable dtFormulierVelden


		private string prvAVAdminCode = "";
		/// <summary>
		/// A new instance counts as active until a row is loaded.
		/// </summary>
		private bool prvAVAdminActief = true;
		private string prvAVAdminNaam = "";


		/// <summary>
		/// Filters the form-field definitions to the rows for this form and this table, e.g. a form
		/// named frmA gives "FormVeldFormulier = 'frmA'  and  FormVeldTabel = 'V_AVAdmin'".
		/// </summary>
		public async static Task<DataTable> FormulierVelden(ScriptaForm Formulier)
		{
			try
			{
				DataTable dtFV = await dtFormulierVeldenAsync();
				DataRow[] drArray = dtFV.Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = '" + "V_AVAdmin" + "'");

				// CopyToDataTable throws when no rows match, so a form without definitions ends in
				// the catch below.
				return drArray.CopyToDataTable();
			}
			catch
			{
				ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Adviesbureau", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
				// Callers treat null as "no field definitions" and stop.
				return null;
			}
		}

		public bool pubNewV_AVAdmin = false;

		/// <summary>
		/// Toegang tot alle velden van dit stamgegeven
		/// </summary>

		private int prvAVAdminID;

		public int pubAVAdminID
		{
			get
			{
				return prvAVAdminID;

			}
			set
			{
				prvAVAdminID = value;
			}
		}

		public int pubSQLAVAdminID { get; set; }
		public int pubSQLMinAVAdminID { get; set; }
		public int pubSQLMaxAVAdminID { get; set; }
		public string pubAVAdminCode
		{
			get
			{
				return prvAVAdminCode;

			}
			set
			{
				prvAVAdminCode = value;
			}
		}

		public string pubSQLAVAdminCode { get; set; }
		public bool pubAVAdminActief
		{
			get
			{
				return prvAVAdminActief;

			}
			set
			{
				prvAVAdminActief = value;
			}
		}

		public bool pubSQLAVAdminActief { get; set; }
        private DateTime prvAVAdminLastChangeDate;

        public DateTime pubAVAdminLastChangeDate
		{
			get
			{
				return prvAVAdminLastChangeDate;

			}
			set
			{
				prvAVAdminLastChangeDate = value;
			}
		}

		public DateTime pubSQLAVAdminLastChangeDate { get; set; }
		public DateTime pubSQLMinAVAdminLastChangeDate { get; set; }
		public DateTime pubSQLMaxAVAdminLastChangeDate { get; set; }
		public bool pubAVAdminHuidig
		{
			get
			{
				return prvAVAdminHuidig;

			}
			set
			{
				prvAVAdminHuidig = value;
			}
		}

		public bool pubSQLAVAdminHuidig { get; set; }
		private bool prvAVAdminHuidig;

		public int pubAVAdminJaar
		{
			get
			{
				return prvAVAdminJaar;

			}
			set
			{
				prvAVAdminJaar = value;
			}
		}

		public int pubSQLAVAdminJaar { get; set; }
		public int pubSQLMinAVAdminJaar { get; set; }
		public int pubSQLMaxAVAdminJaar { get; set; }
		private int prvAVAdminJaar;

		public string pubAVAdminNaam
		{
			get
			{
				return prvAVAdminNaam;

			}
			set
			{
				prvAVAdminNaam = value;
			}
		}

		public string pubSQLAVAdminNaam { get; set; }



		/// <summary>
		/// Alle stamgegevens van V_AVAdmin worden eenmalig ingelezen in een datatable
		/// </summary>
		public async static Task<DataTable> pubdtV_AVAdmin(bool RefreshDataTable = false)
		{
			// The table is read from the database only while the cache has no columns.
			// SaveDataGenerated forces a reload by first replacing the cache with a new empty
			// table.
			if (_dtV_AVAdmin.Columns.Count == 0)
			{
				// Rows come back sorted by AVAdminCode, and every instance shares the result.
				_dtV_AVAdmin = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "V_AVAdmin order by AVAdminCode", "", "Terug", false);
				CheckdtV_AVAdmin(_dtV_AVAdmin);
			}
			return _dtV_AVAdmin;
		}

		// Laadt de velden uit de datatable in de properties
		private async Task<bool> LaadDataGenerated()
		{
			await Task.Delay(1);

			// An ID of -1 counts as unset. The warning goes only to Scripta staff, and not for a
			// record marked as new.
			if (pubAVAdminID == -1)
			{
				if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewV_AVAdmin) ScriptaMessageBoxNew.Show("pubAVAdminID is niet gezet, data niet geladen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
				return false;
			}

			DataTable dtV_AVAdmin = await pubdtV_AVAdmin(false);

			string SelectString = "AVAdminID = " + pubAVAdminID.ToString();
			// AVAdminID is the key, so at most one row is expected. Only the first row is copied
			// into the properties.
			DataRow[] drArray = dtV_AVAdmin.Select(SelectString);

			DataTable dtV_AVAdmin4V_AVAdmin = new DataTable();
			// GetUpperBound(0) is -1 for an empty array, which would make CopyToDataTable throw.
			if (drArray.GetUpperBound(0) != -1)
			{
				dtV_AVAdmin4V_AVAdmin = drArray.CopyToDataTable();
			}


			if (dtV_AVAdmin4V_AVAdmin.Rows.Count == 0)
			{
				if (ScriptaUtil.Program.ScriptaMedewerker) ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor AVAdminID " + pubAVAdminID.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
				return false;
			}
			else
			{
				// Laad V_AVAdmin-data in properties:
				LaadDataRegels(dtV_AVAdmin4V_AVAdmin);
			}

			return true;
		}

		/// <summary>
		/// Each column is read in its own try block, so a missing or unconvertible column leaves
		/// that property unchanged while the others still load.
		/// </summary>
		private void LaadDataRegels(DataTable pubdtV_AVAdmin)
		{
			try
			{
				pubAVAdminID = ScriptaConvertToInt32(pubdtV_AVAdmin.Rows[0]["AVAdminID"].ToString());
			}
			catch { }
			try
			{
				pubAVAdminCode = (string)pubdtV_AVAdmin.Rows[0]["AVAdminCode"].ToString();
			}
			catch { }
			try
			{
				// Reset first, so a value that cannot be converted leaves the flag false instead
				// of keeping the old value.
				pubAVAdminActief = false;
				try
				{
					pubAVAdminActief = Convert.ToBoolean(pubdtV_AVAdmin.Rows[0]["AVAdminActief"]);
				}
				catch { }
			}
			catch { }
			try
			{
				// An empty date cell becomes DateTime's default value. This date is later used by
				// the check for changes made by someone else.
				if (pubdtV_AVAdmin.Rows[0]["AVAdminLastChangeDate"].ToString() == "")
				{
					pubAVAdminLastChangeDate = new DateTime();
				}
				else
				{
					try
					{
						pubAVAdminLastChangeDate = Convert.ToDateTime(pubdtV_AVAdmin.Rows[0]["AVAdminLastChangeDate"]);
					}
					catch { }
				}
			}
			catch { }
			try
			{
				pubAVAdminHuidig = false;
				try
				{
					pubAVAdminHuidig = Convert.ToBoolean(pubdtV_AVAdmin.Rows[0]["AVAdminHuidig"]);
				}
				catch { }
			}
			catch { }
			try
			{
				pubAVAdminJaar = ScriptaConvertToInt32(pubdtV_AVAdmin.Rows[0]["AVAdminJaar"].ToString());
			}
			catch { }
			try
			{
				pubAVAdminNaam = (string)pubdtV_AVAdmin.Rows[0]["AVAdminNaam"].ToString();
			}
			catch { }
		}

		async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
		{
			// Er wordt 1 record ingelezen deze komt in de properties van het object V_AVAdmin
			pubAVAdminID = RegelNummer; // RegelnummerPrimairyKey in mySQL tabel

			// LAAD DATA V_AVAdmin (module)
			try
			{
				await LaadData();
			}
			catch (Exception ex)
			{
				// A load exception stops the method only when the message is shown. Otherwise it
				// goes on and writes the current properties to the form.
				if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
				{
					ScriptaMessageBoxNew.Show("Voorbeeld Adviesbureau mededeling:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
					return false;
				} 
			}


			// Zet formulierelementen op het formulier met de gegevens van de V_AVAdmin-dataset (vastgelegd in het datalaagformulier FormulierVelden)

			DataTable dtFV = await FormulierVelden(Formulier);

			if (dtFV == null || dtFV.Rows.Count == 0)
			{
				ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in V_AVAdmin, waarschuw Voorbeeld Adviesbureau", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
				return false;
			}
			// The result depends on whether the properties could be written to the form controls.
			return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFV, this);
		}

		private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
		{
			// Records with an ID of 0 or less skip the check for changes made elsewhere and go
			// straight to saving.
			if (pubAVAdminID > 0)
			{
				// Check of het record niet inmiddels door iemand anders is gewijzigd
				if (! await ScriptaUtil.DataLayer.DataLayersUtil.CheckLastChangeDate(pubAVAdminID, "AVAdminID", pubAVAdminLastChangeDate, ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "V_AVAdmin", "AVAdmin"))
				{
					ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + "\r\nLaad de gegevens opnieuw en voer de wijzigingen opnieuw door", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
					return false;
				}
			}
			DataTable dtFV = await FormulierVelden(frmFormulier);
			if (dtFV == null)
			{
				return false;
			}
			// The form values overwrite the properties here, so SaveData stores what the user
			// entered.
			if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFV, this))
			{
				return false;
			}
			bool BewarenGelukt = false;
			try
			{
				// Any exception from saving is swallowed and reported as a failed save.
				BewarenGelukt = await SaveData(); // Save V_AVAdmin... update lastchangedate
			}
			catch { }

			try
			{
				ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFV, this); // Om LastChangeDateFormat te tonen op formulier
			}
			catch { }
			return BewarenGelukt;
		}

		// Bewaart V_AVAdmin in de mySQL-tabel
		private async Task<bool> SaveDataGenerated()
		{
			// The new timestamp goes into both the SQL statement and the property. The next save
			// compares against this value, so the same instance can save again.
			pubAVAdminLastChangeDate = DateTime.Now;

			// By default a row is inserted, and a duplicate key falls back to updating every
			// column. This statement is used only when pubAVAdminID is below 0.
			string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "V_AVAdmin(AVAdminCode, AVAdminActief, AVAdminLastChangeDate, AVAdminHuidig, AVAdminJaar, AVAdminNaam)" +
			                     " values (\"" + MaakSqlTekst(pubAVAdminCode) + "\", " + pubAVAdminActief.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdminLastChangeDate) + ", " + pubAVAdminHuidig.ToString() + ", " + pubAVAdminJaar.ToString() + ", \"" + MaakSqlTekst(pubAVAdminNaam) + "\") " + 
								 			 " on duplicate key update AVAdminCode =  \"" + MaakSqlTekst(pubAVAdminCode) + "\", AVAdminActief =  " + pubAVAdminActief.ToString() + ", AVAdminLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdminLastChangeDate) + ", AVAdminHuidig =  " + pubAVAdminHuidig.ToString() + ", AVAdminJaar =  " + pubAVAdminJaar.ToString() + ", AVAdminNaam =  \"" + MaakSqlTekst(pubAVAdminNaam) + "\""; // Op duplicaat primary key in tabel

			// Any ID of 0 or above turns the statement into an UPDATE of that row. For example, ID
			// 5 ends in "where AVAdminID = 5".
			if (pubAVAdminID > -1)
			{ // Update bestaande regel
                sqlInsert = "Update " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "V_AVAdmin set AVAdminCode =  \"" + MaakSqlTekst(pubAVAdminCode) + "\", AVAdminActief =  " + pubAVAdminActief.ToString() + ", AVAdminLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdminLastChangeDate) + ", AVAdminHuidig =  " + pubAVAdminHuidig.ToString() + ", AVAdminJaar =  " + pubAVAdminJaar.ToString() + ", AVAdminNaam =  \"" + MaakSqlTekst(pubAVAdminNaam) + "\"";
				sqlInsert += " where AVAdminID = " + pubAVAdminID.ToString();
			}
			try
			{
				await ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
			}
			catch
			{
				if (ScriptaUtil.Program.ScriptaMedewerker)
				{
					ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
				}
				else
				{
					ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Adviesbureau, bewaren niet gelukt (onjuiste sql instructie)", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
				}
				return false;
			}

			// Update stamgegeven V_AVAdmin
			_dtV_AVAdmin = new DataTable();
			// Reloads the shared cache right away, so other instances see the saved values.
			await pubdtV_AVAdmin(true);

			return true;

		}

		// Maakt een tekstwaarde veilig voor gebruik tussen dubbele aanhalingstekens in mySQL
		private static string MaakSqlTekst(string Waarde)
		{
			// Doubles backslashes and turns double quotes into single quotes, so the value stays
			// inside the surrounding double quotes. For example, a"b\c becomes a'b\\c. A null
			// value throws.
			return Waarde.Replace("\\", "\\\\").Replace("\"", "'");
		}

		/// <summary>
		/// Reads the table fresh each time and does not use or update the static cache.
		/// </summary>
		public async Task<DataTable> DataLayerDataTable() // Returns datatable with records from the underlying database table of the datalayer.
		{
			string SqlSelect = "Select * from MA" + ScriptaUtil.Program.VestigingString + "V_AVAdmin";
			return await ScriptaMySql.dtAlgemeenAsync(SqlSelect, "", "Terug", false);
		}

		/// <summary>
		/// Shared by every instance and filled lazily by pubdtV_AVAdmin.
		/// </summary>
		private static DataTable _dtV_AVAdmin = new DataTable();
		private DataTable _dtV_AVAdminActief = new DataTable();
		private DataTable pubdtFormulierVelden = new DataTable();

		public async Task<DataTable> dtV_AVAdminActief(bool RefreshDataTable = false)
		{
			// Rebuilt when empty or when RefreshDataTable is true. It is built from the shared
			// cache, so it reflects the cached data, not a fresh database read.
			if (_dtV_AVAdminActief.Columns.Count == 0 || RefreshDataTable)
			{
				// Maak de subdatatable uit de volledige datatable
				DataRow[] drArray = (await pubdtV_AVAdmin()).Select("AVAdminActief = " + "true");
				if (drArray.GetUpperBound(0) > -1)
				{
					_dtV_AVAdminActief = drArray.CopyToDataTable();
				}
				else
				{
					_dtV_AVAdminActief = await pubdtV_AVAdmin();
				}
			}
			return _dtV_AVAdminActief;
		}


		private static void CheckdtV_AVAdmin(DataTable dtV_AVAdmin)
		{
			// Hier kunnen situaties gecontroleerd worden na het inlezen van de tabel....
		}


		/// <summary>
		/// Extern aanroepbare interface elimineert de werkelijke procedurenamen 
		/// </summary>
		public async Task<bool> SaveData()
		{
			return await SaveDataGenerated();
		}

		public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
		{
			return await SaveDataFromFormGenerated(frmSave);
		}

		public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
		{
			return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
		}

		public async Task<bool> LaadData()
		{
			return await LaadDataGenerated();
		}

		private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier) // Verouderd !
		{


			// Loads into this same instance and fills its form.
			return await LaadDataToFormSync(this, Formulier);
		}

		/// <summary>
		/// The data is loaded into the passed-in instance, while the field definitions come from
		/// this instance's cache.
		/// </summary>
		public async Task<bool> LaadDataToFormSync(V_AVAdmin V_AVAdminDossier, ScriptaForm Formulier) // Vul een formulier met gegevens uit de datalaag.
		{


			if (dtFormulierVelden.Rows.Count == 0)
			{
				// A null result is stored as an empty table, so the next call tries again.
				dtFormulierVelden = await FormulierVelden(Formulier) ?? new DataTable();
			}


			await V_AVAdminDossier.LaadDataGenerated(); // Wacht op resultaat

			//
			// Schrijf de globale data vanuit properties uit de mySQL-datatabel (V_AVAdmin-dataset) naar formuliervelden
			//
			return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, V_AVAdminDossier);

		}
	}
}
