using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using ScriptaUtil;
using ScriptaUtil.DataLayer;
using ScriptaUtil.BankBetalingen;


namespace BelvoBex.DataLayer.FactuurAantekeningHistorie
{
  /// <summary>
  /// Holds one row of FactuurAantekeningHistorie in the pub properties. The pubSQL properties are
  /// separate auto-properties, and no code here copies values between them and the pub properties.
  /// Instances are normally obtained through FactuurAantekeningHistorieDossier, which caches them.
  /// </summary>
  public class FactuurAantekeningHistorie 
  {
    /// <summary>
    /// Process-wide cache of loaded instances, looked up by pubFactuurAantekeningID. Entries stay
    /// until FactuurAantekeningHistorieDossierWissen removes them, and Find returns only the first
    /// match.
    /// </summary>
    public static List<FactuurAantekeningHistorie> FactuurAantekeningHistorieDossiers = new List<FactuurAantekeningHistorie>();
    #region public bools
    /// <summary>
    /// In the code shown, this flag only suppresses the "ID not set" message in LaadDataGenerated.
    /// It has no effect on how the record is saved.
    /// </summary>
    public bool pubNewFactuurAantekeningHistorie = false;
    #endregion

    #region variables
    // Private variables
    private int prvFactuurAantekeningID;
    private string prvFactuurAantekeningLogComputer = "";
    private string prvFactuurAantekeningLogGebruiker = "";
    private string prvFactuurAantekeningLogAantekening = "";
    private string prvFactuurAantekeningLogProgramVersion = "";
    private System.DateTime prvFactuurAantekeningLogDatum;
    private bool prvFactuurAantekeningActief = true;
    private System.DateTime prvFactuurAantekeningLastChangeDate;
    private int prvFactuurAantekeningPeriode;
    private string prvFactuurAantekeningProjectNummer = "";
    private string prvFactuurAantekeningProjectLeider = "";
    private string prvFactuurAantekeningAantekening = "";
    private bool prvFactuurAantekeningGezien = false;

    #region public datatables
    public DataTable pubdtFactuurAantekeningHistorie = new DataTable();
    #endregion

    // Private datatables
    DataTable dtFormulierVelden = new DataTable();
    DataTable pubdtFormulierVelden = new DataTable();

    #endregion

    #region properties
    // Properties
    #region generated

    /// <summary>
    /// Het sleuteldata element van de tabel FactuurAantekeningHistorie FactuurAantekeningHistorie. Het sleuteldata element is ook in de code te benaderen als FactuurAantekeningID.
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>De waarde van pubFactuurAantekeningID as Integer</returns>
    /// <remarks></remarks>
    public int pubFactuurAantekeningID
    {
      get { return prvFactuurAantekeningID; }
      set
      {
        prvFactuurAantekeningID = value;
      }
    } 


    /// <summary>
    /// Het sqlveld FactuurAantekeningID uit het database veld FactuurAantekeningHistorie. Gebruik SQLFactuurAantekeningID als u ontkomt waarbij u constant wilt houden wat u heeft ingevuld
    /// SQL en PUB wijzigen NIET automatisch t.o.v. elkaar, u moet bij genoemde SelectSQL-instructie zelf actief de betreffende property ophalen, wijzigen en terugplaatsen
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>De waarde van SQLFactuurAantekeningID as Integer</returns>
    /// <remarks></remarks>
    public int pubSQLFactuurAantekeningID { get; set; }
    public int pubSQLMinFactuurAantekeningID { get; set; }
    public int pubSQLMaxFactuurAantekeningID { get; set; }

    /// <summary>
    /// FactuurAantekeningLogDatum based upon the value of database field FactuurAantekeningLogDatum. Use SQLFactuurAantekeningLogDatum to get a value in its raw format.
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningLogDatum as Dte</returns>
    /// <remarks></remarks>
    public System.DateTime pubFactuurAantekeningLogDatum
    {
      get { return prvFactuurAantekeningLogDatum; }
      set
      {
        prvFactuurAantekeningLogDatum = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningLogDatum out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogDatum when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningLogDatum as Dte</returns>
    /// <remarks></remarks>
    public System.DateTime pubSQLFactuurAantekeningLogDatum { get; set; }
    public System.DateTime pubSQLMinFactuurAantekeningLogDatum { get; set; }
    public System.DateTime pubSQLMaxFactuurAantekeningLogDatum { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningLogComputer out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogComputer when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningLogComputer as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningLogComputer
    {
      get { return prvFactuurAantekeningLogComputer; }
      set
      {
        prvFactuurAantekeningLogComputer = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningLogComputer out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogComputer when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningLogComputer as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningLogComputer { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningLogGebruiker out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogGebruiker when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningLogGebruiker as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningLogGebruiker
    {
      get { return prvFactuurAantekeningLogGebruiker; }
      set
      {
        prvFactuurAantekeningLogGebruiker = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningLogGebruiker out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogGebruiker when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningLogGebruiker as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningLogGebruiker { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningLogAantekening out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogAantekening when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningLogAantekening as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningLogAantekening
    {
      get { return prvFactuurAantekeningLogAantekening; }
      set
      {
        prvFactuurAantekeningLogAantekening = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningLogAantekening out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogAantekening when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningLogAantekening as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningLogAantekening { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningLogProgramVersion out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogProgramVersion when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningLogProgramVersion as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningLogProgramVersion
    {
      get { return prvFactuurAantekeningLogProgramVersion; }
      set
      {
        prvFactuurAantekeningLogProgramVersion = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningLogProgramVersion out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLogProgramVersion when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningLogProgramVersion as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningLogProgramVersion { get; set; }

    /// <summary>
    /// FactuurAantekeningActief based upon the value of database field FactuurAantekeningActief. Use SQLFactuurAantekeningActief to get a value in its raw format.
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningActief as Boo</returns>
    /// <remarks></remarks>
    public bool pubFactuurAantekeningActief
    {
      get { return prvFactuurAantekeningActief; }
      set
      {
        prvFactuurAantekeningActief = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningActief out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningActief when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningActief as Boo</returns>
    /// <remarks></remarks>
    public bool pubSQLFactuurAantekeningActief { get; set; }

    /// <summary>
    /// FactuurAantekeningLastChangeDate based upon the value of database field FactuurAantekeningLastChangeDate. Use SQLFactuurAantekeningLastChangeDate to get a value in its raw format.
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningLastChangeDate as Dte</returns>
    /// <remarks></remarks>
    public System.DateTime pubFactuurAantekeningLastChangeDate
    {
      get { return prvFactuurAantekeningLastChangeDate; }
      set
      {
        prvFactuurAantekeningLastChangeDate = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningLastChangeDate out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningLastChangeDate when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningLastChangeDate as Dte</returns>
    /// <remarks></remarks>
    public System.DateTime pubSQLFactuurAantekeningLastChangeDate { get; set; }
    public System.DateTime pubSQLMinFactuurAantekeningLastChangeDate { get; set; }
    public System.DateTime pubSQLMaxFactuurAantekeningLastChangeDate { get; set; }

    /// <summary>
    /// FactuurAantekeningPeriode based upon the value of database field FactuurAantekeningPeriode. Use SQLFactuurAantekeningPeriode to get a value in its raw format.
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningPeriode as Int</returns>
    /// <remarks></remarks>
    public int pubFactuurAantekeningPeriode
    {
      get { return prvFactuurAantekeningPeriode; }
      set
      {
        prvFactuurAantekeningPeriode = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningPeriode out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningPeriode when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningPeriode as Int</returns>
    /// <remarks></remarks>
    public int pubSQLFactuurAantekeningPeriode { get; set; }
    public int pubSQLMinFactuurAantekeningPeriode { get; set; }
    public int pubSQLMaxFactuurAantekeningPeriode { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningProjectNummer out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningProjectNummer when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningProjectNummer as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningProjectNummer
    {
      get { return prvFactuurAantekeningProjectNummer; }
      set
      {
        prvFactuurAantekeningProjectNummer = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningProjectNummer out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningProjectNummer when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningProjectNummer as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningProjectNummer { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningProjectLeider out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningProjectLeider when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningProjectLeider as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningProjectLeider
    {
      get { return prvFactuurAantekeningProjectLeider; }
      set
      {
        prvFactuurAantekeningProjectLeider = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningProjectLeider out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningProjectLeider when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningProjectLeider as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningProjectLeider { get; set; }

    /// <summary>
    /// The sqlfield FactuurAantekeningAantekening out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningAantekening when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningAantekening as Str</returns>
    /// <remarks></remarks>
    public System.String pubFactuurAantekeningAantekening
    {
      get { return prvFactuurAantekeningAantekening; }
      set
      {
        prvFactuurAantekeningAantekening = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningAantekening out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningAantekening when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningAantekening as Str</returns>
    /// <remarks></remarks>
    public System.String pubSQLFactuurAantekeningAantekening { get; set; }

    /// <summary>
    /// FactuurAantekeningGezien based upon the value of database field FactuurAantekeningGezien. Use SQLFactuurAantekeningGezien to get a value in its raw format.
    /// </summary>
    /// <value></value>
    /// <returns>The value of pubFactuurAantekeningGezien as Boo</returns>
    /// <remarks></remarks>
    public bool pubFactuurAantekeningGezien
    {
      get { return prvFactuurAantekeningGezien; }
      set
      {
        prvFactuurAantekeningGezien = value;
      }
    } 


    /// <summary>
    /// The sqlfield FactuurAantekeningGezien out of database field FactuurAantekeningHistorie. Use SQLFactuurAantekeningGezien when you need to keep your input.
    /// SQL and PUB DO NOT automatically change together per SQLSelect, use the property manually if you want to change the master property as well
    /// 
    /// </summary>
    /// <value></value>
    /// <returns>The value of SQLFactuurAantekeningGezien as Boo</returns>
    /// <remarks></remarks>
    public bool pubSQLFactuurAantekeningGezien { get; set; }
    #endregion
    #endregion

    #region public functions
    // Public functions
    public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
    {
      try
      {
        // DataTable.Select with a filter string, where the form name is placed between single
        // quotes. CopyToDataTable throws InvalidOperationException when no rows match, so a form
        // with no defined fields also ends in the catch and yields null.
        return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'FactuurAantekeningHistorie'").CopyToDataTable();
      }
      catch
      {
        ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Noordwind Support", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        // Callers must handle null. LaadDataToFormGenerated checks for null and for zero rows,
        // while SaveDataFromFormGenerated checks only for null.
        return null;
      }
    }

    #region generated
    /// <summary>
    /// Methode door welke u een Dossier kunt opvragen; zou u aan meerdere Dossiers willen beschikken, roep dan nieuwe instances aan.
    /// </summary>
    /// <param name="ZoekDossier"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static async Task<FactuurAantekeningHistorie> FactuurAantekeningHistorieDossier(int ZoekDossier)
    {
      // Returns the cached instance for this ID without reloading it, so a change made through one
      // caller is seen by every other caller holding the same ID.
      FactuurAantekeningHistorie Dossier = FactuurAantekeningHistorieDossiers.Find(x => x.pubFactuurAantekeningID == ZoekDossier);
      if (Dossier == null)
      {
        Dossier = new FactuurAantekeningHistorie();
        Dossier.pubFactuurAantekeningID = ZoekDossier;
        // The instance is added to the cache whether LaadData returned true or false. A later
        // request for an ID with no row returns this unloaded instance, not a new attempt.
        await Dossier.LaadData();
        FactuurAantekeningHistorieDossiers.Add(Dossier);
      }
      return Dossier;
    }
    /// <summary>
    /// Removes a cached instance, so the next FactuurAantekeningHistorieDossier call for this ID
    /// loads fresh data from the database.
    /// </summary>
    public static bool FactuurAantekeningHistorieDossierWissen(int ZoekDossier)
    {
      FactuurAantekeningHistorie gevonden = FactuurAantekeningHistorieDossiers.Find(x => x.pubFactuurAantekeningID == ZoekDossier);
      if (gevonden != null)
      {
        FactuurAantekeningHistorieDossiers.Remove(gevonden);
      }

      // Always returns true, whether or not an entry was found. Only the first instance with this
      // ID is removed.
      return true;
    }


    /// <summary>
    /// Procedure to load the data of the table
    /// FactuurAantekeningHistorie into properties of class FactuurAantekeningHistorie.cls. In
    /// order to indentify the dataset, the property FactuurAantekeningID must contain a valid
    /// value.
    /// 
    /// Dit is de generatie van LaadData. LaadData kan voor verdere formwork wijzigen, de code van LaadData wordt bij generatie NIET overschreven 
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    private async Task<bool> LaadDataGenerated()
    {
      // Awaits a 1 ms delay, so the rest of the method runs as a continuation of that delay.
      await Task.Delay(1);
      // -1 marks an ID that has not been set. The message is meant only for ScriptaMedewerker
      // users and is suppressed while pubNewFactuurAantekeningHistorie is true, because a new
      // record is expected to still have -1.
      if (pubFactuurAantekeningID == -1)
      {
        if (Program.ScriptaMedewerker)
        {
          if (pubNewFactuurAantekeningHistorie == false)
          {
            ScriptaMessageBoxNew.Show("pubFactuurAantekeningID is niet gezet, data niet geladen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
          }
        }

        return false;
      }

      // The table name is ApplicatiePrefix, then VestigingString, then FactuurAantekeningHistorie.
      // With a prefix "ab" and a vestiging "01", that gives ab01FactuurAantekeningHistorie. The
      // same rule is used in every query in this class.
      DataTable dt = await ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix +  Program.VestigingString + "FactuurAantekeningHistorie where FactuurAantekeningID = " + pubFactuurAantekeningID.ToString(), "", "Terug", false);
      // Replaced even when the query returns no rows. The properties then keep the values they had
      // before.
      pubdtFactuurAantekeningHistorie = dt;

      // With zero rows the properties are left untouched and false is returned. The message is
      // shown only to ScriptaMedewerker users.
      if (pubdtFactuurAantekeningHistorie.Rows.Count == 0)
      {
        if (Program.ScriptaMedewerker)
        {
          ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor FactuurAantekeningID " + pubFactuurAantekeningID.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        return false;
      }
      LaadDataRegels(pubdtFactuurAantekeningHistorie);
      return true;
    }


    /// <summary>
    /// This procedure will load the data in variables 
    /// 
    /// 
    /// Levert het opgegeven nietgeparametriseerde resultaat op
    /// </summary>
    /// <remarks></remarks>
    private void LaadDataRegels(DataTable pubdtFactuurAantekeningHistorie)
    {
      try
      {
        // Each column sits in its own try, so a missing column or a bad value skips only that
        // property and leaves its previous value. Only row 0 is read.
        pubFactuurAantekeningID = Formulieren.ScriptaConvertToInt32(pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningID"].ToString(), 0);
      }
      catch
      {
      }

      try
      {
        if (pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLogDatum"].ToString() != "")
        {
          try
          {
            // If the conversion fails, the property keeps the value it had before this load.
            pubFactuurAantekeningLogDatum = Convert.ToDateTime(pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLogDatum"]);
          }
          catch
          {
          }
        }
        else
        {
          // A NULL column turns into an empty string through ToString, and that maps to
          // default(DateTime). SaveData later replaces a default LogDatum with the current time.
          pubFactuurAantekeningLogDatum = default(DateTime);
        }
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningLogComputer = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLogComputer"].ToString();
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningLogGebruiker = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLogGebruiker"].ToString();
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningLogAantekening = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLogAantekening"].ToString();
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningLogProgramVersion = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLogProgramVersion"].ToString();
      }
      catch
      {
      }

      try
      {
        // Reset to false before converting, so a missing or unreadable column reads as false
        // instead of keeping the previous value or the field default of true.
        pubFactuurAantekeningActief = false;
        try
        {
          pubFactuurAantekeningActief = Convert.ToBoolean(pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningActief"]);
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
        if (pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLastChangeDate"].ToString() != "")
        {
          try
          {
            // If the conversion fails, the property keeps its previous value. CheckLastChangeDate
            // compares this value when the record is saved.
            pubFactuurAantekeningLastChangeDate = Convert.ToDateTime(pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningLastChangeDate"]);
          }
          catch
          {
          }
        }
        else
        {
          // A NULL column maps to default(DateTime).
          pubFactuurAantekeningLastChangeDate = default(DateTime);
        }
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningPeriode = Formulieren.ScriptaConvertToInt32(pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningPeriode"].ToString(), 0);
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningProjectNummer = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningProjectNummer"].ToString();
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningProjectLeider = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningProjectLeider"].ToString();
      }
      catch
      {
      }

      try
      {
        pubFactuurAantekeningAantekening = pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningAantekening"].ToString();
      }
      catch
      {
      }

      try
      {
        // Reset to false first, so a missing or unreadable column reads as false instead of
        // keeping the previous value.
        pubFactuurAantekeningGezien = false;
        try
        {
          pubFactuurAantekeningGezien = Convert.ToBoolean(pubdtFactuurAantekeningHistorie.Rows[0]["FactuurAantekeningGezien"]);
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
    /// Procedure to load in one step the data of the table
    /// FactuurAantekeningHistorie into properties of class FactuurAantekeningHistorie.cls and
    /// then write their contents to the appropriate fields of form
    /// formulier. The form must also contain a control with a Tag attribute of
    /// "FactuurAantekeningHistorie.FactuurAantekeningID" attribute that will specify the identification
    /// of the dataset.
    /// 
    /// Dit is de generatie van LaadDataToFrom. LaadDataToForm kan voor verdere formwork wijzigen, de code van LaadDataToForm wordt bij generatie NIET overschreven 
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
    {
      //Initialize
      pubFactuurAantekeningID = RegelNummer;

      //Load the data
      try
      {
        await LaadData();
      }
      catch (Exception ex)
      {
        // An exception during loading stops this method only for ScriptaMedewerker users or when
        // ShowDebugMessages is set. Otherwise it continues and writes whatever the properties hold
        // to the form. A false result from LaadData is not checked here either.
        if (Program.ScriptaMedewerker || Program.ShowDebugMessages)
        {
          ScriptaMessageBoxNew.Show("Noordwind Support mededeling:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
          return false;
        }
      }
      
      //Formulieren herkennen
      DataTable dtFormulierVelden = await FormulierVelden(Formulier);

      // Null comes from the catch in FormulierVelden, which has already shown its own message, so
      // the user then sees two messages.
      if(dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
      {
        ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in FactuurAantekeningHistorie, waarschuw Noordwind Support",
            "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        return false;
      }

      // The result of the form write is the result of the whole load.
      return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
    }


    /// <summary>
    /// This function will return a result of the SELECT-SQL definition in a
    /// datatable. You have to use the == operators for the NOT EQUAL entries as !=
    /// is recognized as an reserverd word, and the instruction fails to parse.
    /// In the arSQLSelect, the index column in the TableDef module is held empty.
    /// The datatable will be empty if the SELECT-SQL statement specified can't be
    /// executed.
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    public async Task<DataTable> DataLayerDataTable()
    {
      // Returns the whole table with no filter, and does not change this instance.
      return await ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "FactuurAantekeningHistorie", "", "Terug", false);
    }


    /// <summary>
    /// The procedure will store the contents of the class into the matching MySql-table
    /// FactuurAantekeningHistorie. Depending on the table structure, a SQL Update or
    /// Insert instruction will be fired off
    /// 
    /// Dit is de generatie van SaveDataFromFrom!!
    /// SaveDataFromForm kan voor verdere constructie wijzigen, de code van SaveDataFromForm wordt bij generatie NIET overschreven 
    /// </summary>
    /// <param name="frmFormulier"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
    {
      // Only existing records, with an ID above 0, are checked against the stored last change
      // date. New records skip the check. If the check returns false, nothing is written and the
      // form is left unchanged.
      if (pubFactuurAantekeningID > 0)
      {
        if (await DataLayersUtil.CheckLastChangeDate(pubFactuurAantekeningID, "FactuurAantekeningID", pubFactuurAantekeningLastChangeDate, Program.ApplicatiePrefix + Program.VestigingString + "FactuurAantekeningHistorie", "FactuurAantekening") == false)
        {
          ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen\r\nLaad de gegevens opnieuw en voer de wijzigingen opnieuw door", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
          return false;
        }
      }

      //Formulieren herkennen
      DataTable dtFormulierVelden = await FormulierVelden(frmFormulier);

      if (dtFormulierVelden == null)
      {
        return false;
      }

      // Form values overwrite the properties before saving. If that step fails, nothing is saved.
      if (DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this)== false)
      {
        return false;
      }

      bool BewarenGelukt = false;


      try
      {
        // An exception from SaveData is swallowed and leaves BewarenGelukt false.
        BewarenGelukt = await SaveData();
      }
      catch
      {
      }

      try
      {
        // Writes the properties back so the form shows the values set during saving, such as the
        // new LastChangeDate and any filled-in user, computer or log date. This also happens when
        // the save failed.
        DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
      }
      catch
      {
      }

      return BewarenGelukt;
    }

    /// <summary>
    /// Maakt een tekstwaarde veilig voor gebruik tussen dubbele aanhalingstekens in een MySql-instructie.
    /// </summary>
    /// <param name="tekst"></param>
    /// <returns></returns>
    private static string SqlTekst(string tekst)
    {
      // Backslashes are doubled and double quotes become single quotes, so the value cannot end
      // the double-quoted literal it is placed in. For example, a\b"c becomes a\\b'c. A null
      // argument throws, so every string property must be non-null before saving.
      return tekst.Replace("\\", "\\\\").Replace("\"", "'");
    }

    /// <summary>
    /// The procedure will store the contents of the class into the matching MySql-table
    /// FactuurAantekeningHistorie. Depending on the table structure, a SQL Update or
    /// Insert instruction will be fired off
    /// 
    /// Dit is de generatie van SaveData!!
    /// SaveData kan voor verdere constructie wijzigen, de code van SaveData wordt bij generatie NIET overschreven 
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    private async Task<bool> SaveDataGenerated()
    {
      // Wegschrijven van datum naar SQL
      pubFactuurAantekeningLastChangeDate = DateTime.Now;

      // Both branches write every column except the key. Booleans are written through
      // bool.ToString, as True or False, which MySQL reads as boolean literals. Dates go through
      // MaakMySqlDatumTijd.
      string sqlInsert = "Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "FactuurAantekeningHistorie" +
      "(FactuurAantekeningLogDatum, FactuurAantekeningLogComputer, FactuurAantekeningLogGebruiker, FactuurAantekeningLogAantekening, FactuurAantekeningLogProgramVersion, FactuurAantekeningActief, FactuurAantekeningLastChangeDate, FactuurAantekeningPeriode, FactuurAantekeningProjectNummer, FactuurAantekeningProjectLeider, FactuurAantekeningAantekening, FactuurAantekeningGezien) values (" + ScriptaMySql.MaakMySqlDatumTijd(pubFactuurAantekeningLogDatum, true) + ", \"" + SqlTekst(pubFactuurAantekeningLogComputer) + "\", \"" + SqlTekst(pubFactuurAantekeningLogGebruiker) + "\", \"" + SqlTekst(pubFactuurAantekeningLogAantekening) + "\", \"" + SqlTekst(pubFactuurAantekeningLogProgramVersion) + "\", " + pubFactuurAantekeningActief.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubFactuurAantekeningLastChangeDate, true) + ", " + pubFactuurAantekeningPeriode.ToString() + ", \"" + SqlTekst(pubFactuurAantekeningProjectNummer) + "\", \"" + SqlTekst(pubFactuurAantekeningProjectLeider) + "\", \"" + SqlTekst(pubFactuurAantekeningAantekening) + "\", " + pubFactuurAantekeningGezien.ToString() +
      ")  on duplicate key update FactuurAantekeningLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubFactuurAantekeningLogDatum, true) + ", FactuurAantekeningLogComputer =  \"" + SqlTekst(pubFactuurAantekeningLogComputer) + "\", FactuurAantekeningLogGebruiker =  \"" + SqlTekst(pubFactuurAantekeningLogGebruiker) + "\", FactuurAantekeningLogAantekening =  \"" + SqlTekst(pubFactuurAantekeningLogAantekening) + "\", FactuurAantekeningLogProgramVersion =  \"" + SqlTekst(pubFactuurAantekeningLogProgramVersion) + "\", FactuurAantekeningActief =  " + pubFactuurAantekeningActief.ToString() + ", FactuurAantekeningLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubFactuurAantekeningLastChangeDate, true) + ", FactuurAantekeningPeriode =  " + pubFactuurAantekeningPeriode.ToString() + ", FactuurAantekeningProjectNummer =  \"" + SqlTekst(pubFactuurAantekeningProjectNummer) + "\", FactuurAantekeningProjectLeider =  \"" + SqlTekst(pubFactuurAantekeningProjectLeider) + "\", FactuurAantekeningAantekening =  \"" + SqlTekst(pubFactuurAantekeningAantekening) + "\", FactuurAantekeningGezien =  " + pubFactuurAantekeningGezien.ToString();

      // Any ID above -1 takes the Update path, including 0, so only -1 or lower produces the
      // Insert. The Insert names no FactuurAantekeningID column, and the new key is not read back,
      // so pubFactuurAantekeningID stays at its old value after an insert.
      if (pubFactuurAantekeningID > -1)
      {
        sqlInsert = "Update " + Program.ApplicatiePrefix + Program.VestigingString + "FactuurAantekeningHistorie" + " set FactuurAantekeningLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubFactuurAantekeningLogDatum, true) + ", FactuurAantekeningLogComputer =  \"" + SqlTekst(pubFactuurAantekeningLogComputer) + "\", FactuurAantekeningLogGebruiker =  \"" + SqlTekst(pubFactuurAantekeningLogGebruiker) + "\", FactuurAantekeningLogAantekening =  \"" + SqlTekst(pubFactuurAantekeningLogAantekening) + "\", FactuurAantekeningLogProgramVersion =  \"" + SqlTekst(pubFactuurAantekeningLogProgramVersion) + "\", FactuurAantekeningActief =  " + pubFactuurAantekeningActief.ToString() + ", FactuurAantekeningLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubFactuurAantekeningLastChangeDate, true) + ", FactuurAantekeningPeriode =  " + pubFactuurAantekeningPeriode.ToString() + ", FactuurAantekeningProjectNummer =  \"" + SqlTekst(pubFactuurAantekeningProjectNummer) + "\", FactuurAantekeningProjectLeider =  \"" + SqlTekst(pubFactuurAantekeningProjectLeider) + "\", FactuurAantekeningAantekening =  \"" + SqlTekst(pubFactuurAantekeningAantekening) + "\", FactuurAantekeningGezien =  " + pubFactuurAantekeningGezien.ToString() +
      " where FactuurAantekeningID = " + pubFactuurAantekeningID.ToString();
      }
      try
      {
        // On an exception the SQL text is shown only to ScriptaMedewerker users; everyone else
        // gets a general message. Either way the method returns false.
        await ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
      }
      catch
      {
        if (Program.ScriptaMedewerker)
        {
          ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        else
        {
          ScriptaMessageBoxNew.Show("Waarschuw Noordwind Support, bewaren niet gelukt (onjuiste sql instructie)", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        return false;
      }

      return true;
    }

    private static void CheckdtFactuurAantekeningHistorie(DataTable dtFactuurAantekeningHistorie)
    {
    }
    #endregion
    /// <summary>
    /// The procedure will store the contents of the class into the matching MySql-table
    /// FactuurAantekeningHistorie. Depending on the table structure, a SQL Update or
    /// Insert instruction will be fired off
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    public async Task<bool> SaveData()
    {

      // The defaults are filled in only when a value is empty, so the user, computer and log date
      // of a loaded record are kept on every later update.
      if (pubFactuurAantekeningLogGebruiker == "")
      {
        pubFactuurAantekeningLogGebruiker = Program.Gebruiker;
      }
      if (pubFactuurAantekeningLogComputer == "")
      {
        pubFactuurAantekeningLogComputer = Environment.MachineName;
      }
      // default(DateTime) is what LaadDataRegels sets for a NULL column, so a record without a log
      // date gets the current time on its next save.
      if (pubFactuurAantekeningLogDatum == default(DateTime))
      {
        pubFactuurAantekeningLogDatum = DateTime.Now;
      }
      // The defaults must be in place before SaveDataGenerated builds its SQL text from the
      // properties.
      return await SaveDataGenerated();
    }

    // De procedure kan prima vervangen worden door SaveDataFromForm1, maar compatibiliteit
    // met bestaande software is wel zo makkelijk
    public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
    {
      // Kept as a public entry point with the same signature, so existing callers keep working
      // while the generated method does the work.
      return await SaveDataFromFormGenerated(frmSave);
    }

    /// <summary>
    /// Procedure to load in one step the data of the table
    /// FactuurAantekeningHistorie into properties of class FactuurAantekeningHistorie.cls and
    /// then write their contents to the appropriate fields of form frmLaad 
    /// </summary>
    /// <param name="frmLaad"></param>
    /// <param name="IntPrimaryKey"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
    {
      return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
    }

    /// <summary>
    /// Procedure to load the data of the table
    /// FactuurAantekeningHistorie into properties of class FactuurAantekeningHistorie.cls. In
    /// order to indentify the dataset, the property FactuurAantekeningID must contain a valid
    /// value.
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    public async Task<bool> LaadData()
    {
      return await LaadDataGenerated();
    }


    /// <summary>
    /// Deze korte procedure is bedacht om luie programmeurs (minder werk voor de makers) te helpen;
    /// hij verzorgt het inladen van databestanden met resolve-aanroep hartstikke netjes.
    /// Het is niet de bedoeling dat hogere code los wordt gekoppeld; daarvoor moet er een andere
    /// mogelijkheid worden gezocht
    /// </summary>
    /// <returns></returns>
    private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
    {
          // Passes itself as the dossier, so the data is loaded into this instance and written to
          // the form with this instance's field list.
          FactuurAantekeningHistorie FactuurAantekeningHistorieDossier = this;
          return await LaadDataToFormSync(FactuurAantekeningHistorieDossier, Formulier);
    }
    /// <summary>
    /// Deze korte procedure is bedacht om luie programmeurs (minder werk voor de makers) te helpen;
    /// hij verzorgt het inladen van databestanden met resolve-aanroep hartstikke netjes.
    /// Het is niet de bedoeling dat hogere code los wordt gekoppeld; daarvoor moet er een andere
    /// mogelijkheid worden gezocht
    /// 
    /// Aanroepen vanuit VB:
    /// 
    /// LaadDataToFormSync(Dossier, Formulier)
    /// </summary>
    /// <param name="FactuurAantekeningHistorieDossier"></param>
    /// <param name="Formulier"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public async Task<bool> LaadDataToFormSync(FactuurAantekeningHistorie FactuurAantekeningHistorieDossier, ScriptaForm Formulier)
    {
      // The field list is fetched once per instance, from the first form passed in. Later calls
      // reuse it, even when another form is passed.
      if (this.dtFormulierVelden.Rows.Count == 0)
      {
        this.dtFormulierVelden = await FormulierVelden(Formulier);
      }
      // Loads into the passed dossier, which need not be this instance, but writes to the form
      // with this instance's field list. It calls LaadDataGenerated directly, so its return value
      // is ignored and the form is written even when no row was found.
      await FactuurAantekeningHistorieDossier.LaadDataGenerated();
      return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, FactuurAantekeningHistorieDossier);
    }
    #endregion
  }

}
