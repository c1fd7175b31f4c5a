/*
 * Loads one UrenSamenvattingen row by its number into typed properties, copies those properties
 * onto a form, reads edited values back from a form, and writes them with an insert-or-update
 * statement. The table name is always Program.ApplicatiePrefix plus Program.VestigingString plus
 * UrenSamenvattingen. For loading, the number must be set first, and LaadDataToForm does that
 * before it calls LaadData. For saving, SaveDataFromForm fills the properties from the form's
 * field definitions before SaveData runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
		
namespace BelvoBex.DataLayer
{
	public class UrenSamenvattingen
	{
		/// <summary>
		/// Holds the result of the last load, replaced even when that load finds no rows.
		/// </summary>
		public System.Data.DataTable pubdtUrenSamenvattingen = new System.Data.DataTable();

		public int pubUrenSamenvattingenNummer { get; set; }
		public int pubSQLUrenSamenvattingenNummer { get; set; }
		public int pubSQLMinUrenSamenvattingenNummer { get; set; }
		public int pubSQLMaxUrenSamenvattingenNummer { get; set; }

		public string pubUrenProjectSelectie { get; set; }
		public string pubSQLUrenProjectSelectie { get; set; }
		public string pubUrenSamenvattingAdministratie { get; set; }
		public string pubSQLUrenSamenvattingAdministratie { get; set; }
		public string pubUrenSamenvattingComputer { get; set; }
		public string pubSQLUrenSamenvattingComputer { get; set; }
		public DateTime pubUrenSamenvattingDatum { get; set; }
		public DateTime pubSQLUrenSamenvattingDatum { get; set; }
		public DateTime pubSQLMinUrenSamenvattingDatum { get; set; }
		public DateTime pubSQLMaxUrenSamenvattingDatum { get; set; }
		public DateTime pubUrenSamenvattingenStarttijd { get; set; }
		public DateTime pubSQLUrenSamenvattingenStarttijd { get; set; }
		public DateTime pubSQLMinUrenSamenvattingenStarttijd { get; set; }
		public DateTime pubSQLMaxUrenSamenvattingenStarttijd { get; set; }
		public string pubUrenSamenvattingGebruiker { get; set; }
		public string pubSQLUrenSamenvattingGebruiker { get; set; }
		public int pubUrenSamenvattingPeriode { get; set; }
		public int pubSQLUrenSamenvattingPeriode { get; set; }
		public int pubSQLMinUrenSamenvattingPeriode { get; set; }
		public int pubSQLMaxUrenSamenvattingPeriode { get; set; }
		
		private async Task<bool> LaadDataGenerated()
		{
			
			// Only -1 counts as unset. Any other value, including the default 0, goes on to the
			// query.
			if (pubUrenSamenvattingenNummer == -1)
			{
				// Only Scripta staff see the reason; other users just get false.
				if (Program.ScriptaMedewerker == true)
				{
					ScriptaMessageBoxNew.Show("pubUrenSamenvattingenNummer is niet gezet, data niet geladen");
				}
				return false;
			}
			
			DataTable dt;
			// The number is an int, so it is added to the SQL as plain digits without quoting.
			dt = await ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix + Program.VestigingString+ "UrenSamenvattingen where UrenSamenvattingenNummer = " + pubUrenSamenvattingenNummer.ToString());
			pubdtUrenSamenvattingen = dt;

			if(pubdtUrenSamenvattingen.Rows.Count == 0)
			{
					if (Program.ScriptaMedewerker == true)
					{
						ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor UrenSamenvattingenNummer " + pubUrenSamenvattingenNummer.ToString());
					}
				return false;
			}
			
	    		// Only the first row is read. The key is read back from the row, so it matches the
	    		// stored value.
	    		pubUrenSamenvattingenNummer = Convert.ToInt32(pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingenNummer"]);
			pubUrenProjectSelectie = pubdtUrenSamenvattingen.Rows[0]["UrenProjectSelectie"].ToString();
			pubUrenSamenvattingAdministratie = pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingAdministratie"].ToString();
			pubUrenSamenvattingComputer = pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingComputer"].ToString();
			// A NULL column gives an empty string here, so the date property keeps whatever value
			// it had from an earlier load or assignment.
			if (pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingDatum"].ToString() != "")
			{pubUrenSamenvattingDatum = Convert.ToDateTime(pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingDatum"]);}
			if (pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingenStarttijd"].ToString() != "")
			{pubUrenSamenvattingenStarttijd = Convert.ToDateTime(pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingenStarttijd"]);}
			pubUrenSamenvattingGebruiker = pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingGebruiker"].ToString();
			// This line has no empty check like the dates. A NULL period makes Convert.ToInt32
			// throw instead of giving 0.
			pubUrenSamenvattingPeriode = Convert.ToInt32(pubdtUrenSamenvattingen.Rows[0]["UrenSamenvattingPeriode"]);
			return true;
		}

		private async Task<bool> LaadDataToFormGenerated(Form Formulier, int RegelNummer)
		{
			// The key must be set before LaadData, because the load query filters on it.
			pubUrenSamenvattingenNummer = RegelNummer;
			if (await LaadData() == false)
			{
				return false;
			}

			DataTable dt;
			
			// Looks up which form controls map to which UrenSamenvattingen properties for this
			// form name.
			dt = await Formulieren.ZoekFormulierVelden(Formulier.Name, "UrenSamenvattingen");
			if (dt.Rows.Count == 0)
			{
				// Unlike the load messages, this one is shown to every user.
				ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + "Waarschuw Kelmora Advies");
				return false;
			}
			else
			{
				// The form is filled from the properties loaded above, and the helper's result
				// becomes this method's result.
				return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dt, this);
			}
		}

		/// <summary>
		/// Returns every row of the table with no filter, without touching this instance's
		/// properties.
		/// </summary>
		public async Task<DataTable> DataLayerDataTable()
		{
			DataTable dt;
			dt = await ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "UrenSamenvattingen");
			return dt;
			
		}


	  private async Task<bool> SaveDataFromFormGenerated(Form frmFormulier)
	  {

	  		DataTable dt;
	

	    dt = await Formulieren.ZoekFormulierVelden(frmFormulier.Name, "UrenSamenvattingen");
	    if (dt.Rows.Count == 0)
	    {
	      ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + frmFormulier.Name + "Waarschuw Kelmora Advies");
	      return false;
	    }

	    // The form values must be copied into the properties first, because SaveData builds its
	    // statement only from the properties. A false result stops the save before any SQL runs.
	    if (ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dt, this) == false)
	    {
	      return false;
	    }
	    
	    return await SaveData();
	   }


		/// <summary>
		/// Turns null into an empty string, then doubles each backslash and each single quote for a
		/// MySQL string literal. For example, O'Br\en becomes O''Br\\en.
		/// </summary>
		private static string SqlTekst(string waarde)
		{
			return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
		}

		private async Task<bool> SaveDataGenerated() 
		{
			ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now);
			// The row is inserted, or, if the key already exists, every column is overwritten with
			// the same values. Date values go in unquoted, as MaakMySqlDatumTijd returns them.
			// Text values pass through SqlTekst inside single quotes.
			await ScriptaMySql.RunSQLAsync("Insert into " + Program.ApplicatiePrefix + Program.VestigingString+ "UrenSamenvattingen(UrenSamenvattingenNummer, UrenProjectSelectie, UrenSamenvattingAdministratie, UrenSamenvattingComputer, UrenSamenvattingDatum, UrenSamenvattingenStarttijd, UrenSamenvattingGebruiker, UrenSamenvattingPeriode) values (" + pubUrenSamenvattingenNummer.ToString() + ", '" + SqlTekst(pubUrenProjectSelectie) + "', '" + SqlTekst(pubUrenSamenvattingAdministratie) + "', '" + SqlTekst(pubUrenSamenvattingComputer) + "', " + ScriptaMySql.MaakMySqlDatumTijd(pubUrenSamenvattingDatum) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubUrenSamenvattingenStarttijd) + ", '" + SqlTekst(pubUrenSamenvattingGebruiker) + "', " + pubUrenSamenvattingPeriode.ToString() + ") on duplicate key update UrenSamenvattingenNummer =  " + pubUrenSamenvattingenNummer.ToString() + ", UrenProjectSelectie =  '" + SqlTekst(pubUrenProjectSelectie) + "', UrenSamenvattingAdministratie =  '" + SqlTekst(pubUrenSamenvattingAdministratie) + "', UrenSamenvattingComputer =  '" + SqlTekst(pubUrenSamenvattingComputer) + "', UrenSamenvattingDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubUrenSamenvattingDatum) + ", UrenSamenvattingenStarttijd =  " + ScriptaMySql.MaakMySqlDatumTijd(pubUrenSamenvattingenStarttijd) + ", UrenSamenvattingGebruiker =  '" + SqlTekst(pubUrenSamenvattingGebruiker) + "', UrenSamenvattingPeriode =  " + pubUrenSamenvattingPeriode.ToString());
			// The result is true once the statement call returns. No affected-row count is
			// checked.
			return true;
		}

	        /// <summary>
	        /// The public entry points below only forward to the matching private methods, so the
	        /// calling order rules above apply through them.
	        /// </summary>
	        public async Task<bool> SaveData()
	        {
	            return await this.SaveDataGenerated();
	        }
	        public async Task<bool> SaveDataFromForm(Form frmSave)
	        {
	            return await this.SaveDataFromFormGenerated(frmSave);
	        }
		/// <summary>
		/// IntPrimaryKey becomes pubUrenSamenvattingenNummer before the load.
		/// </summary>
		public async Task<bool> LaadDataToForm(Form frmLaad, int IntPrimaryKey)
		{
			return await this.LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
		}

		public async Task<bool> LaadData()
		{
			return await LaadDataGenerated();
		}
	}

}
