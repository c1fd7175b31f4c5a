/*
 * Loads, displays and saves rows of the StatusProjectStatus table in MySQL, with one instance
 * holding one status row in its pub properties. Reads go through a static table cache that all
 * instances share. LaadDataGenerated picks the row matching pubStatusID from that cache and copies
 * its columns into the properties, and the form methods then push those values to a ScriptaForm
 * using per-form field definitions. Saving runs the other way: an optimistic last-change-date
 * check, then form values into properties, a varchar length check, then an Update or Insert
 * statement, and finally a cache reload. pubStatusID must be set before loading, and -1 in it
 * marks a row that is not yet stored.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ScriptaUtil;
using ScriptaMySql = ScriptaUtil.ScriptaMySql;
using DataLayersUtil = ScriptaUtil.DataLayer.DataLayersUtil;
using System.Threading.Tasks;
using System.Linq;
using Formulieren = ScriptaUtil.Formulieren;

namespace BelvoBex.DataLayer.StatusProjectStatus
{
  public class StatusProjectStatus
  {
    /// <summary>
    /// Gets the field definitions that link this form's controls to StatusProjectStatus columns. It
    /// filters the shared form-field table by form name and table name. CopyToDataTable throws when
    /// no rows match, so a form without definitions ends in the catch, which shows a message and
    /// returns null.
    /// </summary>
    public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
    {
      try
      {
        return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'" + " " + " and  FormVeldTabel = 'StatusProjectStatus'").CopyToDataTable<DataRow>();
      }
      catch
      {
        ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Softwarebureau", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

        return null;
      }
    }
    /// <summary>
    /// Only read in LaadDataGenerated, where true suppresses the staff message about an unset
    /// pubStatusID.
    /// </summary>
    public bool pubNewStatusProjectStatus;

    private bool prvStatusActief = true;
    /// <summary>
    /// Starts as true for a new object, but LaadDataRegels sets it to false before reading the
    /// column, so a failed conversion loads as false.
    /// </summary>
    public bool pubStatusActief
    {
      get
      {
        return prvStatusActief;
      }
      set
      {
        prvStatusActief = value;
      }
    }
    public bool pubSQLStatusActief { get; set; } = false;


    private String prvStatusCode = "";
    public String pubStatusCode
    {
      get
      {
        return prvStatusCode;
      }
      set
      {
        prvStatusCode = value;
      }
    }
    public String pubSQLStatusCode { get; set; } = "";


    private int prvStatusID;
    /// <summary>
    /// LaadDataGenerated treats -1 as "not set" and loads nothing. SaveDataGenerated treats -1 as a
    /// new row and builds an Insert, while any value from 0 up builds an Update.
    /// </summary>
    public int pubStatusID
    {
      get
      {
        return prvStatusID;
      }
      set
      {
        prvStatusID = value;
      }
    }
    public int pubSQLStatusID { get; set; } = 0;
    public int pubSQLMinStatusID { get; set; } = 0;
    public int pubSQLMaxStatusID { get; set; } = 0;

    private DateTime prvStatusLastChangeDate;
    public DateTime pubStatusLastChangeDate
    {
      get
      {
        return prvStatusLastChangeDate;
      }
      set
      {
        prvStatusLastChangeDate = value;
      }
    }
    public DateTime pubSQLStatusLastChangeDate { get; set; } = Convert.ToDateTime(MinMySQLDateTime.MinMySQLDateTime);
    public DateTime pubSQLMinStatusLastChangeDate { get; set; } = Convert.ToDateTime(MinMySQLDateTime.MinMySQLDateTime);
    public DateTime pubSQLMaxStatusLastChangeDate { get; set; } = Convert.ToDateTime(MinMySQLDateTime.MinMySQLDateTime);


    private String prvStatusOmschrijving = "";
    public String pubStatusOmschrijving
    {
      get
      {
        return prvStatusOmschrijving;
      }
      set
      {
        prvStatusOmschrijving = value;
      }
    }
    public String pubSQLStatusOmschrijving { get; set; } = "";


    private String prvStatusToelichting = "";
    public String pubStatusToelichting
    {
      get
      {
        return prvStatusToelichting;
      }
      set
      {
        prvStatusToelichting = value;
      }
    }
    public String pubSQLStatusToelichting { get; set; } = "";

    /// <summary>
    /// Filled by FormulierVelden in SaveDataFromFormGenerated or LaadDataToFormSync.
    /// SaveDataGenerated loops over it for the length check, so while it is still empty that check
    /// does nothing.
    /// </summary>
    private DataTable dtFormulierVelden = new DataTable();
    /// <summary>
    /// Static, so one copy of the table is shared by every instance; having no columns means it has
    /// not been loaded yet.
    /// </summary>
    private static DataTable _dtStatusProjectStatus = new DataTable();

    /// <summary>
    /// Returns the cached table and only queries the database, ordered by StatusCode, when nothing
    /// is loaded yet or RefreshDataTable is true.
    /// </summary>
    public static async Task<DataTable> pubdtStatusProjectStatus(Boolean RefreshDataTable = false)
    {
      if (_dtStatusProjectStatus.Columns.Count==0 || RefreshDataTable)
      {
        _dtStatusProjectStatus = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "StatusProjectStatus order by StatusCode", "", "Terug", false);
        CheckdtStatusProjectStatus(_dtStatusProjectStatus);
      }
      return _dtStatusProjectStatus;
    }

    private DataTable _dtStatusProjectStatusActief = new DataTable();
    public async Task<DataTable> dtStatusProjectStatusActief(Boolean RefreshDataTable = false)
    {
      await Task.Delay(1);

      return _dtStatusProjectStatusActief;
    }

    private async Task<Boolean> LaadDataGenerated()
    {
      await Task.Delay(1);
      // -1 means no row was chosen. Staff users get a message unless the object is flagged as new;
      // the method then returns false without touching the properties.
      if (pubStatusID == -1)
      {
        if (ScriptaUtil.Program.ScriptaMedewerker && pubNewStatusProjectStatus == false)
        {
          ScriptaMessageBoxNew.Show("pubStatusID is niet gezet, data niet geladen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        return false;
      }
      // The filter holds a bare integer, so it matches StatusID numerically in the cached table,
      // with no database round trip.
      String SelectString = "StatusID = " + pubStatusID.ToString();

      DataRow[] drStatusProjectStatus = (await pubdtStatusProjectStatus()).Select(SelectString);

      DataTable dtStamgegeven = new DataTable();

      // GetUpperBound(0) is -1 for an empty array. The check avoids CopyToDataTable, which throws
      // on an empty sequence, and leaves dtStamgegeven empty so the next test reports the missing
      // row.
      if (drStatusProjectStatus.GetUpperBound(0) != -1)
      {
        dtStamgegeven = drStatusProjectStatus.CopyToDataTable<DataRow>();
      }


      if (dtStamgegeven.Rows.Count == 0)
      {
        if (ScriptaUtil.Program.ScriptaMedewerker)
        {
          ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor StatusID " + pubStatusID.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        return false;
      }

      LaadDataRegels(dtStamgegeven);

      return true;
    }
    /// <summary>
    /// Copies the first row's columns into the properties. Each column has its own try, so a
    /// missing column or a bad value keeps that property's earlier value and the remaining columns
    /// still load.
    /// </summary>
    private void LaadDataRegels(DataTable pubdtStatusProjectStatus)
    {

      try
      {
        pubStatusActief = false;
        try
        {
          pubStatusActief = Convert.ToBoolean(pubdtStatusProjectStatus.Rows[0]["StatusActief"]);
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
        pubStatusCode = pubdtStatusProjectStatus.Rows[0]["StatusCode"].ToString();
      }
      catch
      {

      }
      try
      {
        // A value that cannot be read as an integer falls back to 0 through the second argument.
        pubStatusID = Formulieren.ScriptaConvertToInt32(pubdtStatusProjectStatus.Rows[0]["StatusID"].ToString(), 0);
      }
      catch
      {

      }
      try
      {
        // An empty value (as DBNull gives) sets the date to DateTime's default. A value that does
        // not convert keeps the date already held.
        if (pubdtStatusProjectStatus.Rows[0]["StatusLastChangeDate"].ToString() != "")
        {
          try
          {
            pubStatusLastChangeDate = Convert.ToDateTime(pubdtStatusProjectStatus.Rows[0]["StatusLastChangeDate"]);
          }
          catch
          {

          }
        }
        else
        {
          pubStatusLastChangeDate = new DateTime();
        }
      }
      catch
      {

      }
      try
      {
        pubStatusOmschrijving = pubdtStatusProjectStatus.Rows[0]["StatusOmschrijving"].ToString();
      }
      catch
      {

      }
      try
      {
        pubStatusToelichting = pubdtStatusProjectStatus.Rows[0]["StatusToelichting"].ToString();
      }
      catch
      {

      }
    }

    private async Task<Boolean> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
    {
      // Set before LaadData because LaadDataGenerated finds the row by pubStatusID.
      pubStatusID = RegelNummer;

      try
      {
        await LaadData();
      }
      catch (Exception ex)
      {
        // For users who are neither staff nor in debug mode, the exception is ignored and the
        // method goes on to fill the form with whatever the properties hold.
        if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
        {
          ScriptaMessageBoxNew.Show("Voorbeeld Softwarebureau mededeling:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
          return false;
        }

      }




      DataTable dtFormulierVelden = await FormulierVelden(Formulier);

      // Null comes from FormulierVelden's catch. An empty table means no fields to write, and both
      // cases stop here with a message.
      if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
      {
        ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in StatusProjectStatus, waarschuw Voorbeeld Softwarebureau", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        return false;
      }

      return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
    }

    /// <summary>
    /// Reads the whole table straight from the database, unordered and without using or updating
    /// the shared cache.
    /// </summary>
    public async Task<DataTable> DataLayerDataTable()
    {
      return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "StatusProjectStatus", "", "Terug", false);
    }

    DataTable pubdtFormulierVelden = new DataTable();

    private async Task<Boolean> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
    {
      // The concurrency check runs only for stored rows (ID above 0). It compares the last change
      // date read at load time with the one in the database, and refuses the save if another
      // instance has saved since.
      if (pubStatusID > 0)
      {
        Boolean CheckLastChangeDateSucceeded = await DataLayersUtil.CheckLastChangeDate(pubStatusID, "StatusID", pubStatusLastChangeDate, ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProjectStatus", "Status");

        if (CheckLastChangeDateSucceeded == false)
        {
          ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + "\r\nLaad de gegevens opnieuw en voer de wijzigingen opnieuw door", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

          return false;
        }
      }

      // Kept in the instance field because SaveDataGenerated uses these definitions for its length
      // check.
      dtFormulierVelden = await FormulierVelden(frmFormulier);
      if (dtFormulierVelden == null)
      {
        return false;
      }

      if (DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this) == false)
      {
        return false;
      }

      // Both warnings are only messages; the save still goes ahead with ID 0, which builds an
      // Update on StatusID 0.
      if (pubStatusID == 0)
      {
        ScriptaMessageBoxNew.Show("ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        ScriptaMessageBoxNew.Show("Zet code stop!", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
      }

      Boolean BewarenGelukt = false;

      // Any exception from SaveData is swallowed and leaves BewarenGelukt false.
      try
      {
        BewarenGelukt = await SaveData();
      }
      catch
      {

      }

      try
      {
        // Writes the properties back to the form after the save attempt, so changes made during
        // the save, such as the new last change date, show on screen.
        DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
      }
      catch
      {

      }

      return BewarenGelukt;

    }

    public async Task<Boolean> SaveData()
    {
      return await SaveDataGenerated();
    }
    public async Task<Boolean> SaveDataFromForm(ScriptaForm frmSave)
    {
      return await SaveDataFromFormGenerated(frmSave);
    }

    public async Task<Boolean> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
    {
      return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
    }
    public async Task<Boolean> LaadData()
    {
      return await LaadDataGenerated();
    }

    private static String MySqlTekst(String Waarde)
    {
      // Doubles backslashes and turns double quotes into single quotes, so the value cannot end
      // the double-quoted literal it is placed in. For example, a"b\c becomes a'b\\c.
      return Waarde.Replace("\\", "\\\\").Replace("\"", "'");
    }

    private async Task<Boolean> SaveDataGenerated()
    {
      // For MySql
      string strAddValues = "";

      // Stamped before the SQL is built, so the row and this object hold the same last change
      // date.
      pubStatusLastChangeDate = DateTime.Now;
      // The DESCRIBE result is cached in DescribeTables and fetched only while it has no columns.
      // It supplies the column types for the length check.
      if (DescribeTables.dtDescribeStatusProjectStatus.Columns.Count == 0)
      {
        DescribeTables.dtDescribeStatusProjectStatus = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProjectStatus", "", "Terug", false);
      }

      System.Reflection.PropertyInfo[] properties;
      properties = this.GetType().GetProperties();

      // For each form field of this table that exists as a column, the matching property is found
      // by its "pub" prefix plus the column name.
      for (int i = 0; i <= dtFormulierVelden.Rows.Count - 1; i++)
      {
        if (dtFormulierVelden.Rows[i]["FormVeldTabel"].ToString() == "StatusProjectStatus")
        {
          string strFilter = "Field = '" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString() + "'";
          DataRow[] drDescribe = DescribeTables.dtDescribeStatusProjectStatus.Select(strFilter);
          if (drDescribe.GetUpperBound(0) > -1)
          {
            int p = -1;
            for (int j = 0; j <= properties.GetUpperBound(0); j++)
            {
              if (properties[j].Name == "pub" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString())
              {
                p = j;
                break;
              }
            }


            // lengtecheck


            string MySqlFieldType = drDescribe[0]["Type"].ToString();
            if (MySqlFieldType.Contains("varchar"))
            {
              // Reads the length out of the type text. For "varchar(50)", the last ")" is at index
              // 10, so Substring(8, 2) gives "50".
              int MySQLFieldLength = Convert.ToInt32(MySqlFieldType.Substring(8, MySqlFieldType.LastIndexOf(")") - 8));
              string TestString = properties[p].GetValue(this).ToString();
              // A too-long value stops the whole save before any SQL runs, and the message shows
              // the value and both lengths.
              if (TestString.Length > MySQLFieldLength)
              {
                ScriptaMessageBoxNew.Show("Ingevulde waarde " + TestString + " is " + TestString.Length.ToString() + ", de maximaal toegestane lengte is " + MySQLFieldLength.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return false;
              }
            }
          }
        }
      }

      // For MySql
      strAddValues = "Insert into " 
        + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString 
        + "StatusProjectStatus(StatusActief, StatusCode, StatusLastChangeDate, StatusOmschrijving, StatusToelichting) values (" 
        + pubStatusActief.ToString() + ", \"" 
        + MySqlTekst(pubStatusCode) + "\", " 
        + ScriptaMySql.MaakMySqlDatumTijd(pubStatusLastChangeDate, true) + ", \"" 
        + MySqlTekst(pubStatusOmschrijving) + "\", \"" 
        + MySqlTekst(pubStatusToelichting) + "\")  on duplicate key update StatusActief =  " 
        + pubStatusActief.ToString() + ", StatusCode =  \"" 
        + MySqlTekst(pubStatusCode) + "\", StatusLastChangeDate =  " 
        + ScriptaMySql.MaakMySqlDatumTijd(pubStatusLastChangeDate, true) + ", StatusOmschrijving =  \"" 
        + MySqlTekst(pubStatusOmschrijving) + "\", StatusToelichting =  \"" 
        + MySqlTekst(pubStatusToelichting) + "\"";

      // The Insert built above, with its on-duplicate-key clause, is only kept when the ID is
      // below 0. Any other ID replaces it with an Update of the same five columns for that
      // StatusID. Booleans go in as True/False, which MySQL reads as boolean literals.
      if (pubStatusID > -1)
      {
        strAddValues = "Update "
          + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString
          + "StatusProjectStatus set "
          + "StatusActief =  " + pubStatusActief.ToString() + ", "
          + "StatusCode =  \"" + MySqlTekst(pubStatusCode) + "\", "
          + "StatusLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusLastChangeDate, true) + ", "
          + "StatusOmschrijving =  \"" + MySqlTekst(pubStatusOmschrijving) + "\", "
          + "StatusToelichting =  \"" + MySqlTekst(pubStatusToelichting) + "\"";

        strAddValues = strAddValues + " where StatusID = " + pubStatusID.ToString();
      }

      try
      {
        // On failure, staff users see the full SQL text and others a generic message, and the
        // method returns false without refreshing the cache.
        await ScriptaMySql.RunSQLAsync(strAddValues, "", true, true, "Aanroepende functie niet ingesteld");
      }
      catch
      {
        if (ScriptaUtil.Program.ScriptaMedewerker)
        {
          ScriptaMessageBoxNew.Show("Onjuiste SQL: " + strAddValues, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        else
        {
          ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Softwarebureau, bewaren niet gelukt (onjuiste sql instructie)", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        return false;
      }

      // Clears the shared cache and reloads it, so every instance sees the saved row.
      _dtStatusProjectStatus = new DataTable();
      await pubdtStatusProjectStatus(true);

      return true;
    }

    private async Task<Boolean> LaadDataToFormSync(ScriptaForm Formulier)
    {
      // Loads into this same object by passing itself to the public overload.
      return await LaadDataToFormSync(this, Formulier);

    }
    /// <summary>
    /// Loads the given object's row and writes it to the form, but takes the field definitions from
    /// this instance's cache. It fetches them only when that cache is empty, and writes the form
    /// even if loading the row fails.
    /// </summary>
    public async Task<Boolean> LaadDataToFormSync(StatusProjectStatus StatusProjectStatusDossier, ScriptaForm Formulier)
    {
      if (dtFormulierVelden.Rows.Count == 0)
      {
        dtFormulierVelden = await FormulierVelden(Formulier);
      }
      await StatusProjectStatusDossier.LaadDataGenerated();

      return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, StatusProjectStatusDossier);
    }

    private static async void CheckdtStatusProjectStatus(DataTable dtStatusProjectStatus)
    {
      await Task.Delay(1);
    }
  }



}
