/*
 * Holds one employee-leave record as typed properties and moves it between a MySQL table, an
 * in-memory cache and a ScriptaForm. The table name is built as Program.ApplicatiePrefix +
 * Program.VestigingString + "EmployeeLeave". Loading runs the query for pubEmployeeLeaveID and
 * copies the first row into the properties through LaadDataRegels. Saving first fills a missing ID
 * and the log fields, then sends one insert-or-update statement. Form transfer uses the field
 * definitions that FormulierVelden filters from Formulieren.dtFormulierVelden for the form's name.
 * The static EmployeeLeaveDossiers list keeps loaded instances per ID until
 * EmployeeLeaveDossierWissen removes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;

using ScriptaUtil;

namespace BelvoBex.DataLayer.EmployeeLeave
{
    public partial class EmployeeLeave
    {

        /// <summary>
        /// A new instance starts with ID 0 and empty strings. The load guard only rejects -1, so an
        /// ID of 0 is queried like any other value.
        /// </summary>
        public EmployeeLeave()
        {
        }

        private string prvEmployeeLeaveEmployee = "";

        private string prvEmployeeLeaveLogAantekening = "";

        private string prvEmployeeLeaveLogComputer = "";

        /// <summary>
        /// Both log strings start as "". SaveData treats "" as not set and then fills in the
        /// current user or machine name.
        /// </summary>
        private string prvEmployeeLeaveLogGebruiker = "";

        /// <summary>
        /// A static cache shared by every instance and looked up by pubEmployeeLeaveID. Entries
        /// stay until EmployeeLeaveDossierWissen removes them.
        /// </summary>
        public static List<EmployeeLeave> EmployeeLeaveDossiers = new List<EmployeeLeave>();

        /// <summary>
        /// Each load replaces this table with the query result, and only its first row is copied
        /// into the properties.
        /// </summary>
        public global::System.Data.DataTable pubdtEmployeeLeave = new global::System.Data.DataTable();


        /// <summary>
        /// Filled lazily by LaadDataToFormSync, and only while it has no rows. The other form
        /// methods declare locals with the same name that hide this field.
        /// </summary>
        private global::System.Data.DataTable dtFormulierVelden = new global::System.Data.DataTable();

        private global::System.Data.DataTable pubdtFormulierVelden = new global::System.Data.DataTable();


        /// <summary>
        /// When true, a load with ID -1 returns false without showing the "not set" message.
        /// </summary>
        public bool pubNewEmployeeLeave = false;



        /// <summary>
        /// Haal alle velden op van formulier wat getoond wordt uit de datalaag EmployeeLeave
        /// </summary>
        public DataTable FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                // For a form named Leave, the filter reads FormVeldFormulier = 'Leave' and
                // FormVeldTabel = 'EmployeeLeave'. CopyToDataTable throws when no row matches. The
                // catch therefore turns "no fields defined" into a message and a null return,
                // never an empty table.
                return Formulieren.dtFormulierVelden.Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'EmployeeLeave'").CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Adviesbureau");
                return null;
            }
        }


        public string pubEmployeeLeaveEmployee
        {
            get
            {
                return prvEmployeeLeaveEmployee;
            }
            set
            {
                prvEmployeeLeaveEmployee = value;
            }
        }
        /// <summary>
        /// The pubSQL properties, including the Min and Max variants below, are separate
        /// auto-properties. The load and save code in this class does not read or write them.
        /// </summary>
        public string pubSQLEmployeeLeaveEmployee { get; set; }

        private double prvEmployeeLeaveHoursAccrued;

        public double pubEmployeeLeaveHoursAccrued
        {
            get
            {
                return prvEmployeeLeaveHoursAccrued;
            }
            set
            {
                prvEmployeeLeaveHoursAccrued = value;
            }
        }
        public double pubSQLEmployeeLeaveHoursAccrued { get; set; }
        public double pubSQLMinEmployeeLeaveHoursAccrued { get; set; }
        public double pubSQLMaxEmployeeLeaveHoursAccrued { get; set; }

        private double prvEmployeeLeaveHoursStart;

        public double pubEmployeeLeaveHoursStart
        {
            get
            {
                return prvEmployeeLeaveHoursStart;
            }
            set
            {
                prvEmployeeLeaveHoursStart = value;
            }
        }
        public double pubSQLEmployeeLeaveHoursStart { get; set; }
        public double pubSQLMinEmployeeLeaveHoursStart { get; set; }
        public double pubSQLMaxEmployeeLeaveHoursStart { get; set; }

        private int prvEmployeeLeaveID;

        public int pubEmployeeLeaveID
        {
            get
            {
                return prvEmployeeLeaveID;
            }
            set
            {
                prvEmployeeLeaveID = value;
            }
        }
        public int pubSQLEmployeeLeaveID { get; set; }
        public int pubSQLMinEmployeeLeaveID { get; set; }
        public int pubSQLMaxEmployeeLeaveID { get; set; }

        private DateTime prvEmployeeLeaveLastChangeDate;

        public DateTime pubEmployeeLeaveLastChangeDate
        {
            get
            {
                return prvEmployeeLeaveLastChangeDate;
            }
            set
            {
                prvEmployeeLeaveLastChangeDate = value;
            }
        }
        public DateTime pubSQLEmployeeLeaveLastChangeDate { get; set; }
        public DateTime pubSQLMinEmployeeLeaveLastChangeDate { get; set; }
        public DateTime pubSQLMaxEmployeeLeaveLastChangeDate { get; set; }

        public string pubEmployeeLeaveLogAantekening
        {
            get
            {
                return prvEmployeeLeaveLogAantekening;
            }
            set
            {
                prvEmployeeLeaveLogAantekening = value;
            }
        }
        public string pubSQLEmployeeLeaveLogAantekening { get; set; }

        public string pubEmployeeLeaveLogComputer
        {
            get
            {
                return prvEmployeeLeaveLogComputer;
            }
            set
            {
                prvEmployeeLeaveLogComputer = value;
            }
        }
        public string pubSQLEmployeeLeaveLogComputer { get; set; }

        private DateTime prvEmployeeLeaveLogDatum;

        public DateTime pubEmployeeLeaveLogDatum
        {
            get
            {
                return prvEmployeeLeaveLogDatum;
            }
            set
            {
                prvEmployeeLeaveLogDatum = value;
            }
        }
        public DateTime pubSQLEmployeeLeaveLogDatum { get; set; }
        public DateTime pubSQLMinEmployeeLeaveLogDatum { get; set; }
        public DateTime pubSQLMaxEmployeeLeaveLogDatum { get; set; }

        public string pubEmployeeLeaveLogGebruiker
        {
            get
            {
                return prvEmployeeLeaveLogGebruiker;
            }
            set
            {
                prvEmployeeLeaveLogGebruiker = value;
            }
        }
        public string pubSQLEmployeeLeaveLogGebruiker { get; set; }

        private int prvEmployeeLeaveYear;

        public int pubEmployeeLeaveYear
        {
            get
            {
                return prvEmployeeLeaveYear;
            }
            set
            {
                prvEmployeeLeaveYear = value;
            }
        }
        public int pubSQLEmployeeLeaveYear { get; set; }
        public int pubSQLMinEmployeeLeaveYear { get; set; }
        public int pubSQLMaxEmployeeLeaveYear { get; set; }



        /// <summary>
        /// Gebruik onderstaande methode als er meerdere dossiers op het scherm getoond worden
        /// </summary>
        public async static Task<EmployeeLeave> EmployeeLeaveDossier(int ZoekDossier)
        {
            // Find returns the first cached instance with this ID, or null on a cache miss.
            EmployeeLeave Dossier = EmployeeLeaveDossiers.Find(x => x.pubEmployeeLeaveID == ZoekDossier) as EmployeeLeave;

            // On a miss, a new instance is loaded and cached even when LaadData returns false. For
            // example, ID 42 with no database row shows a message and caches an instance with ID
            // 42 and default values. Later calls return that instance without querying again.
            if (Dossier == null)
            {
                Dossier = new EmployeeLeave();
                Dossier.pubEmployeeLeaveID = ZoekDossier;
                await Dossier.LaadData();
                EmployeeLeaveDossiers.Add(Dossier);
            }

            return Dossier;
        }



        /// <summary>
        /// Gebruik onderstaande methode als er meerdere dossiers op het scherm getoond worden
        /// </summary>
        public static EmployeeLeave EmployeeLeaveDossierSync(int ZoekDossier)
        {
            // Same lookup and caching as the async version, but loading goes through the
            // synchronous query.
            EmployeeLeave Dossier = EmployeeLeaveDossiers.Find(x => x.pubEmployeeLeaveID == ZoekDossier) as EmployeeLeave;

            if (Dossier == null)
            {
                Dossier = new EmployeeLeave();
                Dossier.pubEmployeeLeaveID = ZoekDossier;
                Dossier.LaadDataGeneratedSync();
                EmployeeLeaveDossiers.Add(Dossier);
            }
            return Dossier;
        }



        /// <summary>
        /// Haalt het dossier uit het geheugen
        /// </summary>
        public static bool EmployeeLeaveDossierWissen(int ZoekDossier)
        {
            EmployeeLeave Dossier = EmployeeLeaveDossiers.Find(x => x.pubEmployeeLeaveID == ZoekDossier) as EmployeeLeave;
            if (Dossier != null)
            {
                EmployeeLeaveDossiers.Remove(Dossier);
            }
            // Returns true whether or not an instance with this ID was cached.
            return true;
        }



        #region Laden
        private bool LaadDataGeneratedSync()
        {
            // -1 is the "no ID" marker. The message appears only when Program.ScriptaMedewerker is
            // set and the record is not flagged as new.
            if (pubEmployeeLeaveID == -1)
            {
                if ((Program.ScriptaMedewerker) && (pubNewEmployeeLeave == false))
                {
                    ScriptaMessageBoxNew.Show("pubEmployeeLeaveID is niet gezet, data niet geladen");
                }
                return false;
            }

            string strSqlQuery = "Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "EmployeeLeave where EmployeeLeaveID = " + pubEmployeeLeaveID.ToString()
                                                                                                                                         + "";

            // A synchronous fetch. The result replaces pubdtEmployeeLeave even when it has no
            // rows.
            pubdtEmployeeLeave = ScriptaMySql.dtAlgemeen(strSqlQuery);

            // With no rows the method returns false, and the properties keep whatever values they
            // had before.
            if (pubdtEmployeeLeave.Rows.Count == 0)
            {
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor EmployeeLeaveID " + pubEmployeeLeaveID.ToString());
                }
                return false;
            }

            LaadDataRegels(pubdtEmployeeLeave);

            return true;
        }


        private async Task<bool> LaadDataGenerated()
        {
            // Makes the method yield once before the ID check and the query run.
            await (Task.Delay(1));

            if (pubEmployeeLeaveID == -1)
            {
                if ((Program.ScriptaMedewerker) && (pubNewEmployeeLeave == false))
                {
                    ScriptaMessageBoxNew.Show("pubEmployeeLeaveID is niet gezet, data niet geladen");
                }
                return false;
            }

            string strSqlQuery = "Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "EmployeeLeave where EmployeeLeaveID = " + pubEmployeeLeaveID.ToString()
                                                                                                                                         + "";

            System.Data.DataTable resultt = await ScriptaMySql.dtAlgemeenAsync(strSqlQuery, "", "Terug");
            pubdtEmployeeLeave = resultt;

            // With an empty result the properties are left untouched, as in the synchronous path.
            if (pubdtEmployeeLeave.Rows.Count == 0)
            {
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor EmployeeLeaveID " + pubEmployeeLeaveID.ToString());
                }
                return false;
            }

            LaadDataRegels(pubdtEmployeeLeave);

            return true;
        }


        /// <summary>
        /// Voert laadregels uit uit dtEmployeeLeave
        /// </summary>
        private void LaadDataRegels(System.Data.DataTable pubdtEmployeeLeave)
        {

            // Each column is read in its own try block. A missing column or a value that fails to
            // convert leaves only that property unchanged, and the remaining columns still load.
            try { pubEmployeeLeaveEmployee = pubdtEmployeeLeave.Rows[0]["EmployeeLeaveEmployee"].ToString();  } catch {}
            try { { string zwrEmployeeLeaveHoursAccrued = "0"; try { zwrEmployeeLeaveHoursAccrued = pubdtEmployeeLeave.Rows[0]["EmployeeLeaveHoursAccrued"].ToString(); } catch { } pubEmployeeLeaveHoursAccrued = Convert.ToDouble(zwrEmployeeLeaveHoursAccrued); } } catch { }
try { { string zwrEmployeeLeaveHoursStart = "0"; try { zwrEmployeeLeaveHoursStart = pubdtEmployeeLeave.Rows[0]["EmployeeLeaveHoursStart"].ToString(); } catch { } pubEmployeeLeaveHoursStart = Convert.ToDouble(zwrEmployeeLeaveHoursStart); } } catch { }
// The ID read from the row overwrites the ID that was used in the query.
try { pubEmployeeLeaveID = Formulieren.ScriptaConvertToInt32(pubdtEmployeeLeave.Rows[0]["EmployeeLeaveID"].ToString(), 0); } catch {}
// A NULL or empty date gives "" through ToString and sets new DateTime(), which is 0001-01-01. A
// non-empty value that fails to convert keeps the previous date.
try { if (pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLastChangeDate"].ToString()!="") { try { pubEmployeeLeaveLastChangeDate = Convert.ToDateTime(pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLastChangeDate"]); } catch {}} else { pubEmployeeLeaveLastChangeDate = new DateTime(); } } catch {}
try { pubEmployeeLeaveLogAantekening = pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLogAantekening"].ToString();  } catch {}
try { pubEmployeeLeaveLogComputer = pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLogComputer"].ToString();  } catch {}
// A LogDatum left at new DateTime() is what SaveData later treats as unset and replaces with the
// current time.
try { if (pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLogDatum"].ToString()!="") { try { pubEmployeeLeaveLogDatum = Convert.ToDateTime(pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLogDatum"]); } catch {}} else { pubEmployeeLeaveLogDatum = new DateTime(); } } catch {}
try { pubEmployeeLeaveLogGebruiker = pubdtEmployeeLeave.Rows[0]["EmployeeLeaveLogGebruiker"].ToString();  } catch {}
try { pubEmployeeLeaveYear = Formulieren.ScriptaConvertToInt32(pubdtEmployeeLeave.Rows[0]["EmployeeLeaveYear"].ToString(), 0); } catch {}
        }
        #endregion










        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            // The row number becomes the primary key. Loading runs before the field check, so the
            // properties are replaced even when the form has no fields defined.
            pubEmployeeLeaveID = RegelNummer;
            await LaadData();
            DataTable dtFormulierVelden = FormulierVelden(Formulier);
            // The null case comes from FormulierVelden, which already showed its own message, so
            // the user sees two messages in that case.
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Adviesbureau");
                return false;
            }

            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
        }






        public async Task<System.Data.DataTable> DataLayerDataTable()
        {
            // Returns every row of the table. It does not depend on this instance's ID or loaded
            // state.
            return await ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "EmployeeLeave", "", "Terug");
        }








        /// <summary>
        /// Gebruik instructies hieronder als de data vanuit een formulier opgeslagen moet worden
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            DataTable dtFormulierVelden = FormulierVelden(frmFormulier);
            // FormulierVelden returns null instead of an empty table, so this one check covers
            // both "no fields" and a failed lookup.
            if (dtFormulierVelden == null)
            {
                return false;
            }

            // Copies the form's values into the properties. When this returns false, nothing is
            // saved.
            if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }

            bool      BewarenGelukt = false;
            // Any exception from SaveData counts as a failed save instead of reaching the caller.
            try   { BewarenGelukt = await SaveData(); }
            catch {                                   }
            // The properties are written back to the form even after a failed save. That way the
            // form shows values SaveData filled in, such as an ID taken from the system table for
            // a new record.
            try   { ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this); }
            catch {                                                                                        }

            return BewarenGelukt;
        }




        private static string MySqlTekst(string Waarde)
        {
            // Values are placed inside double-quoted SQL literals. Backslashes are doubled and
            // double quotes become single quotes, so a"b\c is sent as a'b\\c. A null value throws
            // here.
            return Waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }


        private async Task<bool> SaveDataGenerated()
        {		
            string      DatumTijd  = ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);
			string      sqlInsert;

            // One statement inserts all ten columns. On a duplicate key it updates all ten with
            // the same values, so one call handles both new and existing records. The two hour
            // values use the invariant culture so a decimal point is always written: 12.5 stays
            // 12.5, whereas a comma culture would give 12,5, which reads as two values. Strings
            // are wrapped in double quotes after MySqlTekst.
            sqlInsert = "Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "EmployeeLeave(EmployeeLeaveEmployee, EmployeeLeaveHoursAccrued, EmployeeLeaveHoursStart, EmployeeLeaveID, EmployeeLeaveLastChangeDate, EmployeeLeaveLogAantekening, EmployeeLeaveLogComputer, EmployeeLeaveLogDatum, EmployeeLeaveLogGebruiker, EmployeeLeaveYear) values (\"" + MySqlTekst(pubEmployeeLeaveEmployee) + "\", " + pubEmployeeLeaveHoursAccrued.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pubEmployeeLeaveHoursStart.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pubEmployeeLeaveID.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubEmployeeLeaveLastChangeDate, true) + ", \"" + MySqlTekst(pubEmployeeLeaveLogAantekening) + "\", \"" + MySqlTekst(pubEmployeeLeaveLogComputer) + "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubEmployeeLeaveLogDatum, true) + ", \"" + MySqlTekst(pubEmployeeLeaveLogGebruiker) + "\", " + pubEmployeeLeaveYear.ToString() + ") " +" " + "on duplicate key update EmployeeLeaveEmployee =  \"" + MySqlTekst(pubEmployeeLeaveEmployee) + "\", EmployeeLeaveHoursAccrued =  " + pubEmployeeLeaveHoursAccrued.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", EmployeeLeaveHoursStart =  " + pubEmployeeLeaveHoursStart.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", EmployeeLeaveID =  " + pubEmployeeLeaveID.ToString() + ", EmployeeLeaveLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubEmployeeLeaveLastChangeDate, true) + ", EmployeeLeaveLogAantekening =  \"" + MySqlTekst(pubEmployeeLeaveLogAantekening) + "\", EmployeeLeaveLogComputer =  \"" + MySqlTekst(pubEmployeeLeaveLogComputer) + "\", EmployeeLeaveLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubEmployeeLeaveLogDatum, true) + ", EmployeeLeaveLogGebruiker =  \"" + MySqlTekst(pubEmployeeLeaveLogGebruiker) + "\", EmployeeLeaveYear =  " + pubEmployeeLeaveYear.ToString();
            // When the statement throws, the user is told and false is returned. Users with
            // Program.ScriptaMedewerker see the full SQL text, and others see a generic message.
            try   {           await ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld"); }
            catch { if (Program.ScriptaMedewerker)
                                  { ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert); }
                    else { ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Adviesbureau, bewaren niet gelukt (onjuiste sql instructie)"); }
                    return false; }
           
                
            return true;
        }
        








        private static void CheckdtEmployeeLeave(DataTable dtEmployeeLeave)
        {
        }




        public async Task<bool> SaveData()
        {
            // Any ID below 1, such as 0 or -1, is replaced by a value fetched from the system
            // table under the name "EmployeeLeaveID". This happens before the upsert, so the
            // insert always carries an explicit key.
            if (pubEmployeeLeaveID < 1)
            {
                pubEmployeeLeaveID = await SysteemTabel.HaalSysteemTabelIntOpNaamAsync(Program.Vestiging, "EmployeeLeaveID", 1);
            }
            
                        // The log fields are filled only when empty or at their default, so a
                        // later save keeps the user, computer and date already recorded.
                        // EmployeeLeaveLastChangeDate is not set here and is saved as it stands.
                        if (pubEmployeeLeaveLogGebruiker == "") {pubEmployeeLeaveLogGebruiker = Program.Gebruiker; }
if (pubEmployeeLeaveLogComputer == "") {pubEmployeeLeaveLogComputer = System.Environment.MachineName; }
if (pubEmployeeLeaveLogDatum == new DateTime()) {pubEmployeeLeaveLogDatum = DateTime.Now; }

            return await SaveDataGenerated();




        }





        /// <summary>
        /// Gebruik instructies hieronder als de data vanuit een formulier opgeslagen moet worden
        /// </summary>
        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            // The public entry point for saving from a form. It adds nothing beyond the generated
            // path.
            return await SaveDataFromFormGenerated(frmSave);
        }






        public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
        {
            // The given key overwrites this instance's ID before loading.
            return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }








        public async Task<bool> LaadData()
        {
            // Used by the async cache lookup and by the form loading path. It returns false for ID
            // -1 or when no row exists.
            return await LaadDataGenerated();
        }





        private bool LaadDataToFormSync(ScriptaForm Formulier)
        {
            // Passes this instance as the record to load.
            EmployeeLeave EmployeeLeaveDossier = this;
            return LaadDataToFormSync(EmployeeLeaveDossier, Formulier);
        }



        /// <summary>
        /// Schrijft eigenschappen vanuit de class naar het formulier
        /// </summary>
        public bool LaadDataToFormSync(EmployeeLeave EmployeeLeaveDossier, ScriptaForm Formulier)
        {
            // Fields are fetched only the first time, while the cached table is empty. After that,
            // a call with another form still uses the first form's fields.
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = FormulierVelden(Formulier);
            }

            // Loads the given record synchronously, which may be a different instance from this
            // one. The load result is ignored, so properties are written to the form even when no
            // row was found.
            EmployeeLeaveDossier.LaadDataGeneratedSync();

            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, EmployeeLeaveDossier);
        }




    }
}
