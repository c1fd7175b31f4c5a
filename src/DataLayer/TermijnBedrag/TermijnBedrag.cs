/*
 * Reads and writes one TermijnBedrag row, keyed by TermijnNummer, and moves its values between a
 * Windows Forms form and the database. LaadData queries by TermijnNummer and copies the first row
 * into the properties. The form methods get the field list for the form's name and the table
 * "TermijnBedrag", then push or pull values through DataLayersUtil. SaveData fills in an empty
 * concept user, computer and date, then sends one INSERT ... ON DUPLICATE KEY UPDATE that includes
 * TermijnNummer, so the same statement either creates the row or overwrites it.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using ScriptaUtil;

namespace BelvoBex.DataLayer.TermijnBedrag
{
    //********* Class TermijnBedrag

    public class TermijnBedrag
    {
        //*****************************************
        // Alle veldgegevens
        //*****************************************
        private double prvBedrag;
        /// <summary>
        /// Written with the invariant culture so the decimal separator in the SQL is always a dot,
        /// for example 12.5 rather than 12,5.
        /// </summary>
        public double pubBedrag
        {
            get { return prvBedrag; }
            set { prvBedrag = value; }
        }
        public double pubSQLBedrag { get; set; }
        public double pubSQLMinBedrag { get; set; }
        public double pubSQLMaxBedrag { get; set; }

        /// <summary>
        /// Starts empty. SaveData fills in Environment.MachineName when it is still empty.
        /// </summary>
        private string prvConceptComputer = "";
        public string pubConceptComputer
        {
            get { return prvConceptComputer; }
            set { prvConceptComputer = value; }
        }
        public string pubSQLConceptComputer { get; set; }
        /// <summary>
        /// DateTime.MinValue on a new object, and SaveData replaces it with DateTime.Now. A load
        /// with an empty column leaves the previous value untouched.
        /// </summary>
        private DateTime prvConceptDatum;
        public DateTime pubConceptDatum
        {
            get { return prvConceptDatum; }
            set { prvConceptDatum = value; }
        }
        public DateTime pubSQLConceptDatum { get; set; }
        public DateTime pubSQLMinConceptDatum { get; set; }
        public DateTime pubSQLMaxConceptDatum { get; set; }

        /// <summary>
        /// Starts empty. SaveData fills in Program.Gebruiker when it is still empty.
        /// </summary>
        private string prvConceptGebruiker = "";
        public string pubConceptGebruiker
        {
            get { return prvConceptGebruiker; }
            set { prvConceptGebruiker = value; }
        }
        public string pubSQLConceptGebruiker { get; set; }
        private int prvPeriode;
        public int pubPeriode
        {
            get { return prvPeriode; }
            set { prvPeriode = value; }
        }
        public int pubSQLPeriode { get; set; }
        public int pubSQLMinPeriode { get; set; }
        public int pubSQLMaxPeriode { get; set; }

        private int prvProj_Nummer;
        public int pubProj_Nummer
        {
            get { return prvProj_Nummer; }
            set { prvProj_Nummer = value; }
        }
        public int pubSQLProj_Nummer { get; set; }
        public int pubSQLMinProj_Nummer { get; set; }
        public int pubSQLMaxProj_Nummer { get; set; }

        private bool prvTermijnActief;
        public bool pubTermijnActief
        {
            get { return prvTermijnActief; }
            set { prvTermijnActief = value; }
        }
        public bool pubSQLTermijnActief { get; set; }

        /// <summary>
        /// Key of the row, and it is part of the INSERT column list, so saving with an existing
        /// number updates that row. The value -1 blocks loading; the default 0 does not.
        /// </summary>
        private int prvTermijnNummer;
        public int pubTermijnNummer
        {
            get { return prvTermijnNummer; }
            set { prvTermijnNummer = value; }
        }
        public int pubSQLTermijnNummer { get; set; }
        public int pubSQLMinTermijnNummer { get; set; }
        public int pubSQLMaxTermijnNummer { get; set; }

        /// <summary>
        /// Runs a new query on every read, and .Result blocks the calling thread until it
        /// completes. It returns null when Proj_Nummer is 0; otherwise it returns all rows for that
        /// project from the table with the fixed "MA" prefix.
        /// </summary>
        public DataTable pubdtTermijnBedragProj_Nummer
        {
            get
            {
                if (pubProj_Nummer == 0)
                    return null;

                DataTable dtTermijnBedrag = ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TermijnBedrag where Proj_Nummer = " + pubProj_Nummer.ToString(), "", "Terug", false).Result;
                return dtTermijnBedrag;
            }
        }
        //*****************************************
        // Einde Velddefinities
        //*****************************************

        public DataTable pubdtTermijnBedrag = new DataTable();

        public TermijnBedrag()
        {

        }

        //*****************************************
        // Alle Succedures (functions zonder return)
        //*****************************************

        //*****************************************
        // Alle Functions (functies met return)
        //*****************************************

        //*****************************************
        // Alle Generated Function (functies met return)
        //*****************************************
        private async Task<bool> LaadDataGenerated()
        {
            // Gives the method an await point before the synchronous check below.
            await Task.Delay(1);

            // A TermijnNummer of -1 means no row was chosen. The message appears only for Scripta
            // staff.
            if (pubTermijnNummer == -1)
            {
                if (Program.ScriptaMedewerker)
                    ScriptaMessageBoxNew.Show("pubTermijnNummer is niet gezet, data niet geladen");
                return false;
            }

            // The result replaces pubdtTermijnBedrag, even when no row is found.
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync("Select * from " + Program.ApplicatiePrefix + Program.VestigingString + "TermijnBedrag where TermijnNummer = " + pubTermijnNummer.ToString(), "", "Terug", false);
            pubdtTermijnBedrag = dt;
            // With no matching row the method returns false, and the properties keep their
            // previous values.
            if (pubdtTermijnBedrag.Rows.Count == 0)
            {
                if (Program.ScriptaMedewerker)
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor TermijnNummer " + pubTermijnNummer.ToString());
                return false;
            }

            // voer de velden uit de datatable in obv veldnaam en veldtype naar de ScriptaVeld
            pubBedrag = Convert.ToDouble(pubdtTermijnBedrag.Rows[0]["Bedrag"]);

            // These conversions are not guarded. A NULL in Bedrag or TermijnActief makes Convert
            // throw, and the exception leaves the method with only the properties before that
            // point updated.
            pubConceptComputer = pubdtTermijnBedrag.Rows[0]["ConceptComputer"].ToString();

            // DBNull gives an empty string, so a NULL date leaves pubConceptDatum as it was.
            if (pubdtTermijnBedrag.Rows[0]["ConceptDatum"].ToString() != "")
                pubConceptDatum = Convert.ToDateTime(pubdtTermijnBedrag.Rows[0]["ConceptDatum"]);

            pubConceptGebruiker = pubdtTermijnBedrag.Rows[0]["ConceptGebruiker"].ToString();

            // Here the raw column object is passed to ScriptaConvertToInt32, with 0 as the second
            // argument.
            pubPeriode = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtTermijnBedrag.Rows[0]["Periode"], 0);

            pubProj_Nummer = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtTermijnBedrag.Rows[0]["Proj_Nummer"], 0);

            pubTermijnActief = Convert.ToBoolean(pubdtTermijnBedrag.Rows[0]["TermijnActief"]);

            // Overwrites the key with the value stored in the row.
            pubTermijnNummer = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtTermijnBedrag.Rows[0]["TermijnNummer"], 0);

            return true;
        }

        /// <summary>
        /// Sets the key from RegelNummer and loads, without checking the result. A missing row
        /// still writes the current property values to the form, and an exception from LaadData
        /// propagates to the caller.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(Form Formulier, int RegelNummer)
        {
            pubTermijnNummer = RegelNummer;
            await LaadData();

            DataTable dtFormulierVelden = await Formulieren.ZoekFormulierVelden(Formulier.Name, "TermijnBedrag");
            if (dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + "Waarschuw Voorbeeldbureau");
                return false;
            }

            // voer de velden uit de datatable in obv veldnaam en veldtype naar de ScriptaVeld
            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);

        }

        /// <summary>
        /// Returns every row of a table with a fixed name, with no filter.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA01TermijnBedrag", "", "Terug", false);
        }

        /// <summary>
        /// Unlike StatusTijdbesteding, there is no last-change check here. The method gets the
        /// field list, copies the form values into the properties, and saves; an empty field list
        /// shows a message and returns false.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(Form frmFormulier)
        {
            DataTable dtFormulierVelden = await Formulieren.ZoekFormulierVelden(frmFormulier.Name, "TermijnBedrag");
            if (dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + frmFormulier.Name + "Waarschuw Voorbeeldbureau");
                return false;
            }

            // voer de velden uit het formulier naar de ScriptaVeld
            if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
                return false;

            return await SaveData();
        }

        /// <summary>
        /// Exceptions from RunSQLAsync propagate to the caller, and the method returns true
        /// whenever the statement runs. TermijnNummer is not in the update list, so an existing key
        /// keeps its number while every other column is overwritten.
        /// </summary>
        private async Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);
            await ScriptaMySql.RunSQLAsync("Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "TermijnBedrag(TermijnNummer, Bedrag, ConceptComputer, ConceptDatum, ConceptGebruiker, Periode, Proj_Nummer, TermijnActief)" +
                                                               " values (" + pubTermijnNummer.ToString() + ", " + pubBedrag.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                                                                      "\"" + pubConceptComputer.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                      ScriptaMySql.MaakMySqlDatumTijd(pubConceptDatum, true) + ", " +
                                                                      "\"" + pubConceptGebruiker.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                      pubPeriode.ToString() + ", " +
                                                                      pubProj_Nummer.ToString() + ", " +
                                                                      pubTermijnActief.ToString() + ") on duplicate key update " +
                                                                   " Bedrag =  " + pubBedrag.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                                                                   " ConceptComputer =  " + "\"" + pubConceptComputer.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                   " ConceptDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubConceptDatum, true) + ", " +
                                                                   " ConceptGebruiker =  " + "\"" + pubConceptGebruiker.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                   " Periode =  " + pubPeriode.ToString() + ", " +
                                                                   " Proj_Nummer =  " + pubProj_Nummer.ToString() + ", " +
                                                                   " TermijnActief =  " + pubTermijnActief.ToString(), "", true, true, "Aanroepende functie niet ingesteld");

            return true;
        }
        //*****************************************
        // Eind Generated Function (functies met return)
        //*****************************************

        public async Task<bool> SaveData()
        {
            // Defaults are filled only when empty, so the first save records the user, machine and
            // time. A record loaded with these values keeps them on later saves.
            if (pubConceptGebruiker == "")
                pubConceptGebruiker = Program.Gebruiker;
            if (pubConceptComputer == "")
                pubConceptComputer = Environment.MachineName;
            if (pubConceptDatum == DateTime.MinValue)
                pubConceptDatum = DateTime.Now;

            return await SaveDataGenerated();
        }

        /// <summary>
        /// These public wrappers pass straight through to the generated methods above.
        /// </summary>
        public async Task<bool> SaveDataFromForm(Form frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }
        public async Task<bool> LaadDataToForm(Form frmLaad, int IntPrimaryKey)
        {
            return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }
        public async Task<bool> LaadData()
        {
            return await LaadDataGenerated();
        }

    }
}
