/*
 * Maps one row of the ProjectAantekeningHistorie table, whose name carries the application and
 * branch prefixes, onto an object with one property per column. It also keeps loaded objects in a
 * static list keyed on HistorieID. Loading runs LaadData into LaadDataGenerated, which selects the
 * row by HistorieID and copies its columns through LaadDataRegels; the form variants then push the
 * properties into a form using the field definitions from FormulierVelden. Saving runs
 * SaveDataFromForm through a last-change-date check and a read from the form into SaveData, which
 * fills the ID and log defaults before SaveDataGenerated writes an insert-or-update statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ScriptaUtil;
using static ScriptaUtil.DataLayer.DataLayersUtil;
using static ScriptaUtil.ControlColors;
using static ScriptaUtil.ScriptaControls;
using static ScriptaUtil.ScriptaMySql;
using static ScriptaUtil.ScriptaMessageBoxNew;
using static ScriptaUtil.ScriptaForm;
using static ScriptaUtil.Formulieren;
using static ScriptaUtil.Program;
using static ScriptaUtil.TraceForms;
using static ScriptaUtil.DataGridViews;
using static ScriptaUtil.SysteemTabel;
using static ScriptaUtil.USBStick;
namespace BelvoBex.DataLayer.ProjectAantekeningHistorie
{
   public class ProjectAantekeningHistorie
   {
      // velden interne gebruikt
      public bool pubNewProjectAantekeningHistorie;
      /// <summary>
      /// Defaults to 0, which LaadDataGenerated does not treat as unset but SaveData does, because
      /// any value below 1 makes it fetch a new ID.
      /// </summary>
      int prvHistorieID;
      /// <summary>
      /// Unset DateTime fields hold new DateTime() (DateTime.MinValue); SaveData uses that value to
      /// detect a log date that was never filled.
      /// </summary>
      DateTime prvHistorieLastChangeDate;
      DateTime prvHistorieLogDatum;
      /// <summary>
      /// Filters the shared form-field table to rows whose form name matches this form and whose
      /// table is ProjectAantekeningHistorie. CopyToDataTable throws when no row matches, so the
      /// catch turns "no fields defined" into a message and a null result; every caller here checks
      /// for null or an empty table.
      /// </summary>
      public static async System.Threading.Tasks.Task<DataTable> FormulierVelden(ScriptaUtil.ScriptaForm Formulier)
      {
         try
         {
            return (await dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = '" + "ProjectAantekeningHistorie" + "'").CopyToDataTable();
         }
         catch
         {
            ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeldbeheer", "");
            return null;
         }
      }
      public string pubHistorieAantekening
      {
         get { return prvHistorieAantekening; }
         set { prvHistorieAantekening = value; }
      }
      /// <summary>
      /// Starts as an empty string so SaveDataGenerated can call Replace on it without a prior
      /// check.
      /// </summary>
      string prvHistorieAantekening = "";
      public string pubSQLHistorieAantekening { get; set; }
      public bool pubHistorieActief
      {
         get { return prvHistorieActief; }
         set { prvHistorieActief = value; }
      }
      /// <summary>
      /// New objects are active by default, but LaadDataRegels first sets this to false, so a
      /// loaded row whose value cannot be converted ends up inactive.
      /// </summary>
      bool prvHistorieActief = true;
      public bool pubSQLHistorieActief { get; set; }
      public int pubHistorieID
      {
         get { return prvHistorieID; }
         set { prvHistorieID = value; }
      }
      public int pubSQLHistorieID { get; set; }
      public int pubSQLMinHistorieID { get; set; }
      public int pubSQLMaxHistorieID { get; set; }
      public DateTime pubHistorieLastChangeDate
      {
         get { return prvHistorieLastChangeDate; }
         set { prvHistorieLastChangeDate = value; }
      }
      public DateTime pubSQLHistorieLastChangeDate { get; set; }
      public DateTime pubSQLMinHistorieLastChangeDate { get; set; }
      public DateTime pubSQLMaxHistorieLastChangeDate { get; set; }
      public string pubHistorieLogComputer
      {
         get { return prvHistorieLogComputer; }
         set { prvHistorieLogComputer = value; }
      }
      /// <summary>
      /// An empty value here tells SaveData to fill in the machine name.
      /// </summary>
      string prvHistorieLogComputer = "";
      public string pubSQLHistorieLogComputer { get; set; }
      public DateTime pubHistorieLogDatum
      {
         get { return prvHistorieLogDatum; }
         set { prvHistorieLogDatum = value; }
      }
      public DateTime pubSQLHistorieLogDatum { get; set; }
      public DateTime pubSQLMinHistorieLogDatum { get; set; }
      public DateTime pubSQLMaxHistorieLogDatum { get; set; }
      public string pubHistorieLogGebruiker
      {
         get { return prvHistorieLogGebruiker; }
         set { prvHistorieLogGebruiker = value; }
      }
      /// <summary>
      /// An empty value here tells SaveData to fill in the current program user.
      /// </summary>
      string prvHistorieLogGebruiker = "";
      public string pubSQLHistorieLogGebruiker { get; set; }
      public string pubHistorieLogProgramVersion
      {
         get { return prvHistorieLogProgramVersion; }
         set { prvHistorieLogProgramVersion = value; }
      }
      string prvHistorieLogProgramVersion = "";
      public string pubSQLHistorieLogProgramVersion { get; set; }
      public string pubHistorieProjectNummer
      {
         get { return prvHistorieProjectNummer; }
         set { prvHistorieProjectNummer = value; }
      }
      string prvHistorieProjectNummer = "";
      public string pubSQLHistorieProjectNummer { get; set; }
      /// <summary>
      /// Static cache shared by every caller in the process; entries are matched on pubHistorieID
      /// and leave only through ProjectAantekeningHistorieDossierWissen.
      /// </summary>
      public static List<ProjectAantekeningHistorie> ProjectAantekeningHistorieDossiers = new List<ProjectAantekeningHistorie>();
      /// <summary>
      /// Returns the cached object for the ID or creates, loads and caches a new one. The new
      /// object is added even when LaadData finds no row, so later calls for that ID return it
      /// without querying again.
      /// </summary>
      public static async System.Threading.Tasks.Task<ProjectAantekeningHistorie> ProjectAantekeningHistorieDossier(int ZoekDossier)
      {
         ProjectAantekeningHistorie Dossier = ProjectAantekeningHistorieDossiers.Find(x => x.pubHistorieID == ZoekDossier);
         if (Dossier == null)
         {
            Dossier = new ProjectAantekeningHistorie();
            Dossier.pubHistorieID = ZoekDossier;
            await Dossier.LaadData();
            ProjectAantekeningHistorieDossiers.Add(Dossier);
         }
         return Dossier;
      }
      /// <summary>
      /// Drops the cached object for the ID so the next ProjectAantekeningHistorieDossier call
      /// reloads it from the database; returns true whether or not an entry was found.
      /// </summary>
      public static bool ProjectAantekeningHistorieDossierWissen(int ZoekDossier)
      {
         ProjectAantekeningHistorie i = ProjectAantekeningHistorieDossiers.Find(x => x.pubHistorieID == ZoekDossier);
         if (i != null)
         {
            ProjectAantekeningHistorieDossiers.Remove(i);
         }
         return true;
      }
      private async System.Threading.Tasks.Task<bool> LaadDataGenerated()
      {
         await System.Threading.Tasks.Task.Delay(1);
         // -1 marks an ID that was never set; the warning is shown only to staff users and is
         // suppressed for objects flagged as new.
         if (pubHistorieID == -1)
         {
            if (ScriptaMedewerker && !pubNewProjectAantekeningHistorie)
            {
               ScriptaMessageBoxNew.Show(
      "pubHistorieID is niet gezet, data niet geladen", "");
            }
            return false;
         }
         DataTable ProjectAantekeningHistorie = await dtAlgemeenAsync("Select * from " + ApplicatiePrefix + VestigingString + "ProjectAantekeningHistorie where HistorieID = " + pubHistorieID, "", "Terug", false);
         // The raw result is kept on the object so callers can read the row as fetched.
         pubdtProjectAantekeningHistorie = ProjectAantekeningHistorie;
         if (pubdtProjectAantekeningHistorie.Rows.Count == 0)
         {
            if (ScriptaMedewerker)
            {
               ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor HistorieID " + pubHistorieID);
            }
            return false;
         }
         // Only the first row is copied; at most one is expected per HistorieID.
         LaadDataRegels(pubdtProjectAantekeningHistorie);
         return true;
      }
      /// <summary>
      /// Each column is read in its own try block, so a missing column or a bad value leaves that
      /// one property unchanged while the rest still load.
      /// </summary>
      void LaadDataRegels(DataTable pubdtProjectAantekeningHistorie)
      {

         try
         {
            pubHistorieAantekening = pubdtProjectAantekeningHistorie.Rows[0]["HistorieAantekening"].ToString();
         }
         catch { }
         try
         {
            pubHistorieActief = false;
            try { pubHistorieActief = Convert.ToBoolean(pubdtProjectAantekeningHistorie.Rows[0]["HistorieActief"]); }
            catch { }
         }
         catch { }
         try
         {
            pubHistorieID = pubdtProjectAantekeningHistorie.Rows[0]["HistorieID"].ToString().ScriptaConvertToInt32();
         }
         catch { }
         try
         {
            // A database NULL converts to an empty string, so a NULL date becomes
            // DateTime.MinValue instead of keeping its previous value.
            if (pubdtProjectAantekeningHistorie.Rows[0]["HistorieLastChangeDate"].ToString() != "")
            {
               try { pubHistorieLastChangeDate = Convert.ToDateTime(pubdtProjectAantekeningHistorie.Rows[0]["HistorieLastChangeDate"]); }
               catch { }
            }
            else { pubHistorieLastChangeDate = new DateTime(); }
         }
         catch { }
         try
         {
            pubHistorieLogComputer = pubdtProjectAantekeningHistorie.Rows[0]["HistorieLogComputer"].ToString();
         }
         catch { }
         try
         {
            // Same rule as the last-change date: an empty value resets the log date to
            // DateTime.MinValue, which SaveData later replaces with the current time.
            if (pubdtProjectAantekeningHistorie.Rows[0]["HistorieLogDatum"].ToString() != "")
            {
               try { pubHistorieLogDatum = Convert.ToDateTime(pubdtProjectAantekeningHistorie.Rows[0]["HistorieLogDatum"]); }
               catch { }
            }
            else { pubHistorieLogDatum = new DateTime(); }
         }
         catch { }
         try
         {
            pubHistorieLogGebruiker = pubdtProjectAantekeningHistorie.Rows[0]["HistorieLogGebruiker"].ToString();
         }
         catch { }
         try
         {
            pubHistorieLogProgramVersion = pubdtProjectAantekeningHistorie.Rows[0]["HistorieLogProgramVersion"].ToString();
         }
         catch { }
         try
         {
            pubHistorieProjectNummer = pubdtProjectAantekeningHistorie.Rows[0]["HistorieProjectNummer"].ToString();
         }
         catch { }
      }
      /// <summary>
      /// Sets the ID from RegelNummer, loads, then writes the properties into the form. A load
      /// exception returns false only for staff or debug users; for others the form is still filled
      /// with whatever the properties hold. The boolean result of LaadData is not checked here.
      /// </summary>
      private async System.Threading.Tasks.Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
      {
         pubHistorieID = RegelNummer;
         try
         {
            await LaadData();
         }
         catch (Exception e)
         {
            if (ScriptaMedewerker || Program.ShowDebugMessages)
            {
               ScriptaMessageBoxNew.Show("Voorbeeldbeheer mededeling:" + "\r\n" + e.Message, "");
               return false;
            }
         }
         DataTable dtFormulierVelden = await FormulierVelden(Formulier);
         if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
         {
            ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in ProjectAantekeningHistorie, waarschuw Voorbeeldbeheer");
            return false;
         }
         return WritePropertiesToForm(Formulier, dtFormulierVelden, this);
      }
      /// <summary>
      /// Returns every row of the table without a filter.
      /// </summary>
      public async System.Threading.Tasks.Task<DataTable> DataLayerDataTable()
      {
         return await dtAlgemeenAsync("Select * from " + ApplicatiePrefix + VestigingString + "ProjectAantekeningHistorie", "", "Terug", false);
      }
      async System.Threading.Tasks.Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
      {
         // Only existing records (ID above 0) get the concurrency check, which is given the
         // last-change date read at load time; a false result aborts the save before anything is
         // read from the form.
         if (pubHistorieID > 0)
         {
            if (await CheckLastChangeDate(pubHistorieID, "HistorieID", pubHistorieLastChangeDate, ApplicatiePrefix + VestigingString + "ProjectAantekeningHistorie", "Historie") == false)
            {
               ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + "\r\n" + "Laad de gegevens opnieuw en voer de wijzigingen opnieuw door", "");
               return false;
            }
         }
         DataTable dtFormulierVelden = await FormulierVelden(frmFormulier);
         if (dtFormulierVelden == null)
         {
            return false;
         }
         if (LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this) == false)
         {
            return false;
         }
         bool BewarenGelukt = false;
         // Any exception from SaveData is swallowed, so the method then reports false.
         try
         {
            BewarenGelukt = await SaveData();
         }
         catch { }
         // Writing back refreshes the form with values that SaveData may have filled, such as a
         // new ID or the log user and date.
         try
         {
            WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
         }
         catch { }
         return BewarenGelukt;
      }
      private async System.Threading.Tasks.Task<bool> SaveDataGenerated()
      {
         // Set before the statement is built so both the insert and the update parts store the
         // same timestamp, and the next concurrency check compares against it.
         pubHistorieLastChangeDate = System.DateTime.Now;
         // Text values sit inside double quotes, so backslashes are doubled and double quotes
         // become single quotes; a note such as say "hi" is stored as say 'hi'. The bool
         // concatenates as True or False, which MySQL reads as boolean literals. When the insert
         // hits an existing unique key, the update part writes the same values over that row.
         string sqlInsert = "Insert into " + ApplicatiePrefix + VestigingString + "ProjectAantekeningHistorie(HistorieAantekening, HistorieActief, HistorieID, HistorieLastChangeDate, HistorieLogComputer, HistorieLogDatum, HistorieLogGebruiker, HistorieLogProgramVersion, HistorieProjectNummer) values (\"" + pubHistorieAantekening.Replace("\\", "\\\\").Replace("\"", "'") + "\", " + pubHistorieActief + ", " + pubHistorieID + ", " + MaakMySqlDatumTijd(pubHistorieLastChangeDate, true) + ", \"" + pubHistorieLogComputer.Replace("\\", "\\\\").Replace("\"", "'") + "\", " + MaakMySqlDatumTijd(pubHistorieLogDatum, true) + ", \"" + pubHistorieLogGebruiker.Replace("\\", "\\\\").Replace("\"", "'") + "\", \"" + pubHistorieLogProgramVersion.Replace("\\", "\\\\").Replace("\"", "'") + "\", \"" + pubHistorieProjectNummer.Replace("\\", "\\\\").Replace("\"", "'") + "\")  on duplicate key update HistorieAantekening =  \"" + pubHistorieAantekening.Replace("\\", "\\\\").Replace("\"", "'") + "\", HistorieActief =  " + pubHistorieActief + ", HistorieID =  " + pubHistorieID + ", HistorieLastChangeDate =  " + MaakMySqlDatumTijd(pubHistorieLastChangeDate, true) + ", HistorieLogComputer =  \"" + pubHistorieLogComputer.Replace("\\", "\\\\").Replace("\"", "'") + "\", HistorieLogDatum =  " + MaakMySqlDatumTijd(pubHistorieLogDatum, true) + ", HistorieLogGebruiker =  \"" + pubHistorieLogGebruiker.Replace("\\", "\\\\").Replace("\"", "'") + "\", HistorieLogProgramVersion =  \"" + pubHistorieLogProgramVersion.Replace("\\", "\\\\").Replace("\"", "'") + "\", HistorieProjectNummer =  \"" + pubHistorieProjectNummer.Replace("\\", "\\\\").Replace("\"", "'") + "\"";
         try
         {
            await RunSQLAsync(sqlInsert, "", true, true);
         }
         catch
         {
            // Staff users see the full statement text; other users get only a generic failure
            // message.
            if (ScriptaMedewerker)
            {
               ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
            }
            else
            {
               ScriptaMessageBoxNew.Show("Waarschuw Voorbeeldbeheer, bewaren niet gelukt (onjuiste sql instructie)");
            }
            return false;
         }
         return true;
      }

      static void CheckdtProjectAantekeningHistorie(DataTable dtProjectAantekeningHistorie)
      {
      }
      /// <summary>
      /// Replaced on every LaadDataGenerated call with the table of the last query.
      /// </summary>
      public DataTable pubdtProjectAantekeningHistorie = new DataTable();
      /// <summary>
      /// Filled on the first LaadDataToFormSync call while empty and reused afterwards, even when a
      /// later call passes a different form.
      /// </summary>
      DataTable dtFormulierVelden = new DataTable();
      DataTable pubdtFormulierVelden = new DataTable();
      /// <summary>
      /// Completes defaults before writing. An ID below 1 is fetched from the system table under
      /// the name HistorieID for the current branch. Log user, computer and date are filled only
      /// when unset, so the values from the first save persist on later saves.
      /// </summary>
      public async System.Threading.Tasks.Task<bool> SaveData()
      {
         if (pubHistorieID < 1)
         {
            pubHistorieID = await HaalSysteemTabelIntOpNaamAsync(ScriptaUtil.Program.Vestiging, "HistorieID", 1);
         }
         if (pubHistorieLogGebruiker == "")
         {
            pubHistorieLogGebruiker = ScriptaUtil.Program.Gebruiker;
         }
         if (pubHistorieLogComputer == "")
         {
            pubHistorieLogComputer = System.Environment.MachineName;
         }
         if (pubHistorieLogDatum == new DateTime())
         {
            pubHistorieLogDatum = System.DateTime.Now;
         }
         return await SaveDataGenerated();
      }
      /// <summary>
      /// Public entry point for saving; all of the logic is in SaveDataFromFormGenerated.
      /// </summary>
      public async System.Threading.Tasks.Task<bool> SaveDataFromForm(ScriptaForm frmSave)
      {
         return await SaveDataFromFormGenerated(frmSave);
      }
      /// <summary>
      /// Public entry point that loads the record with the given key and fills the form.
      /// </summary>
      public async System.Threading.Tasks.Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
      {
         return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
      }
      /// <summary>
      /// Public entry point for loading; pubHistorieID must already be set.
      /// </summary>
      public async System.Threading.Tasks.Task<bool> LaadData()
      {
         return await LaadDataGenerated();
      }
      private async System.Threading.Tasks.Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
      {
         return await LaadDataToFormSync(this, Formulier);
      }
      /// <summary>
      /// Loads the given object through LaadDataGenerated, ignoring its result, and writes it into
      /// the form. The field definitions come from this instance's cache, not from the object that
      /// is passed in.
      /// </summary>
      public async System.Threading.Tasks.Task<bool> LaadDataToFormSync(ProjectAantekeningHistorie ProjectAantekeningHistorieDossier, ScriptaForm Formulier)
      {
         if (dtFormulierVelden.Rows.Count == 0)
         {
            dtFormulierVelden = await FormulierVelden(Formulier);
         }
         await ProjectAantekeningHistorieDossier.LaadDataGenerated();
         return WritePropertiesToForm(Formulier, dtFormulierVelden, ProjectAantekeningHistorieDossier);
      }
   }
}
