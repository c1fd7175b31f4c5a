using BelvoBex.DataLayer.EmployeeCompensation;
using ScriptaUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.DataLayer.EmployeeCompensation
{
    public class EmployeeCompensation
    {
        public bool pubNewEmployeeCompensation = false;
        public static List<EmployeeCompensation> EmployeeCompensationDossiers = new List<EmployeeCompensation>();
        string prvCompensationEmployee = "";
        string prvCompensationLogComputer = "";
        string prvCompensationLogNote = "";
        string prvCompensationLogUser = "";
        string prvCompensationOmschrijving = "";
        private double prvCompensationAantal;
        private bool prvCompensationBlocked;
        private int prvCompensationID;
        private DateTime prvCompensationLogDate;
        private int prvCompensationWeek;
        private int prvCompensationYear;
        /// <summary>
        /// Haal formuliervelden op voor specifiek formulier en de constructie
        /// </summary>
        /// <param name="Formulier"></param>
        /// <returns></returns>
        public DataTable FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                return ScriptaUtil.Formulieren.dtFormulierVelden.Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = '" + "EmployeeCompensation" + "'").CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Helpdesk");
                return null;
            }
        }

        public double pubCompensationAantal
        {
            get { return prvCompensationAantal; }
            set { prvCompensationAantal = value; }
        }
        public double pubSQLCompensationAantal { get; set; }
        public double pubSQLMinCompensationAantal { get; set; }
        public double pubSQLMaxCompensationAantal { get; set; }

        public bool pubCompensationBlocked
        {
            get { return prvCompensationBlocked; }
            set { prvCompensationBlocked = value; }
        }
        public bool pubSQLCompensationBlocked { get; set; }

        public string pubCompensationEmployee
        {
            get { return prvCompensationEmployee; }
            set { prvCompensationEmployee = value; }
        }
        public string pubSQLCompensationEmployee { get; set; }

        public int pubCompensationID
        {
            get { return prvCompensationID; }
            set { prvCompensationID = value; }
        }
        public int pubSQLCompensationID { get; set; }
        public int pubSQLMinCompensationID { get; set; }
        public int pubSQLMaxCompensationID { get; set; }

        public string pubCompensationLogComputer
        {
            get { return prvCompensationLogComputer; }
            set { prvCompensationLogComputer = value; }
        }
        public string pubSQLCompensationLogComputer { get; set; }

        public DateTime pubCompensationLogDate
        {
            get { return prvCompensationLogDate; }
            set { prvCompensationLogDate = value; }
        }
        public DateTime pubSQLCompensationLogDate { get; set; }
        public DateTime pubSQLMinCompensationLogDate { get; set; }
        public DateTime pubSQLMaxCompensationLogDate { get; set; }

        public string pubCompensationLogNote
        {
            get { return prvCompensationLogNote; }
            set { prvCompensationLogNote = value; }
        }
        public string pubSQLCompensationLogNote { get; set; }

        public string pubCompensationLogUser
        {
            get { return prvCompensationLogUser; }
            set { prvCompensationLogUser = value; }
        }
        public string pubSQLCompensationLogUser { get; set; }

        public string pubCompensationOmschrijving
        {
            get { return prvCompensationOmschrijving; }
            set { prvCompensationOmschrijving = value; }
        }
        public string pubSQLCompensationOmschrijving { get; set; }

        public int pubCompensationWeek
        {
            get { return prvCompensationWeek; }
            set { prvCompensationWeek = value; }
        }
        public int pubSQLCompensationWeek { get; set; }
        public int pubSQLMinCompensationWeek { get; set; }
        public int pubSQLMaxCompensationWeek { get; set; }

        public int pubCompensationYear
        {
            get { return prvCompensationYear; }
            set { prvCompensationYear = value; }
        }
        public int pubSQLCompensationYear { get; set; }
        public int pubSQLMinCompensationYear { get; set; }
        public int pubSQLMaxCompensationYear { get; set; }
        public static async Task<EmployeeCompensation> EmployeeCompensationDossier(int ZoekDossier)
        {
            EmployeeCompensation Dossier = EmployeeCompensationDossiers.Find(x => x.pubCompensationID == ZoekDossier);
            if (Dossier == null)
            {
                Dossier = new EmployeeCompensation();
                Dossier.pubCompensationID = ZoekDossier;
                await Dossier.LaadData();
                EmployeeCompensationDossiers.Add(Dossier);
            }
            return Dossier;
        }
        public static EmployeeCompensation EmployeeCompensationDossierSync(int ZoekDossier)
        {
            EmployeeCompensation Dossier = EmployeeCompensationDossiers.Find(x => x.pubCompensationID == ZoekDossier);
            if (Dossier == null)
            {
                Dossier = new EmployeeCompensation();
                Dossier.pubCompensationID = ZoekDossier;
                Dossier.LaadDataGeneratedSync();
                EmployeeCompensationDossiers.Add(Dossier);
            }
            return Dossier;
        }
        public static bool EmployeeCompensationDossierWissen(int ZoekDossier)
        {
            EmployeeCompensation Dossier = EmployeeCompensationDossiers.Find(x => x.pubCompensationID == ZoekDossier);
            if (Dossier != null)
            {
                EmployeeCompensationDossiers.Remove(Dossier);
            }
            return true;
        }
        private bool LaadDataGeneratedSync()
        {   
            if (this.pubCompensationID == -1)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && !this.pubNewEmployeeCompensation)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("pubCompensationID is niet gezet, data niet geladen");
                }
                return false;
            }
            string strTerug = "Select * from " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "EmployeeCompensation where CompensationID = " + this.pubCompensationID.ToString() + "";
            this.pubdtEmployeeCompensation = ScriptaUtil.ScriptaMySql.dtAlgemeen(strTerug, "", "", true);
            if (this.pubdtEmployeeCompensation.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor CompensationID " + this.pubCompensationID.ToString());
                }
                return false;
            }
            LaadDataRegels(this.pubdtEmployeeCompensation);
            return true;
        }
        private async Task<bool> LaadDataGenerated()
        {
            await Task.Delay(1);
            if (this.pubCompensationID == -1)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && !this.pubNewEmployeeCompensation)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("pubCompensationID is niet gezet, data niet geladen");
                }
                return false;
            }
            DataTable dtTerug = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "EmployeeCompensation where CompensationID = " + this.pubCompensationID.ToString() + "", "", "Terug", false);
            this.pubdtEmployeeCompensation = dtTerug;
            if (this.pubdtEmployeeCompensation.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor CompensationID " + this.pubCompensationID.ToString());
                }
                return false;
            }
            LaadDataRegels(this.pubdtEmployeeCompensation);
            return true;
        }
        private void LaadDataRegels (DataTable pubdtEmployeeCompensation)
        {
            // Voor elke FieldInTable
            try
            {
                string TempStr = "0";
                try
                {
                    TempStr = pubdtEmployeeCompensation.Rows[0]["CompensationAantal"].ToString();
                }
                catch { }
                pubCompensationAantal = Convert.ToDouble(TempStr);
            }
            catch { }

            try
            {
                pubCompensationBlocked = false;
                try
                {
                    pubCompensationBlocked = Convert.ToBoolean(pubdtEmployeeCompensation.Rows[0]["CompensationBlocked"]);
                }
                catch { }
            }
            catch { }

            try
            {
                pubCompensationEmployee = pubdtEmployeeCompensation.Rows[0]["CompensationEmployee"].ToString();
            }
            catch { }

            try
            {
                pubCompensationID = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtEmployeeCompensation.Rows[0]["CompensationID"].ToString());
            }
            catch { }

            try
            {
                pubCompensationLogComputer = pubdtEmployeeCompensation.Rows[0]["CompensationLogComputer"].ToString();
            }
            catch { }

            try
            {
                if (pubdtEmployeeCompensation.Rows[0]["CompensationLogDate"].ToString() != "")
                {
                    try
                    {
                        pubCompensationLogDate = Convert.ToDateTime(pubdtEmployeeCompensation.Rows[0]["CompensationLogDate"]);
                    }
                    catch { }
                }
                else
                {
                    pubCompensationLogDate = new DateTime();
                }
            }
            catch { }

            try
            {
                pubCompensationLogNote = pubdtEmployeeCompensation.Rows[0]["CompensationLogNote"].ToString();
            }
            catch { }

            try
            {
                pubCompensationLogUser = pubdtEmployeeCompensation.Rows[0]["CompensationLogUser"].ToString();
            }
            catch { }

            try
            {
                pubCompensationOmschrijving = pubdtEmployeeCompensation.Rows[0]["CompensationOmschrijving"].ToString();
            }
            catch { }

            try
            {
                pubCompensationWeek = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtEmployeeCompensation.Rows[0]["CompensationWeek"].ToString());
            }
            catch { }

            try
            {
                pubCompensationYear = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtEmployeeCompensation.Rows[0]["CompensationYear"].ToString());
            }
            catch { }
        }
        /// <summary>
        /// Laad data naar formulier
        /// </summary>
        /// <param name="Formulier"></param>
        /// <returns></returns>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            this.pubCompensationID = RegelNummer;
            await this.LaadData();
            DataTable dtFormulierVelden = this.FormulierVelden(Formulier);
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Helpdesk");
                return false;
            }
            else
            {
                bool BewarenGelukt = ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
                return BewarenGelukt;
            }
        }
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "EmployeeCompensation", "", "Terug", false);
        }
        /// <summary>
        /// Bewaar vanuit updateabel form naar de datalaag
        /// </summary>
        /// <param name="frmFormulier"></param>
        /// <returns></returns>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            DataTable dtFormulierVelden = this.FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false;
            }
            else
            {
                if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
                {
                    return false;
                }
                bool BewarenGelukt = false;
                try
                {
                    BewarenGelukt = await SaveData();
                }
                catch
                {
                }
                try
                {
                    ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
                }
                catch
                {
                }
            return BewarenGelukt;
            }
        }
        /// <summary>
        /// Save data in datalayer
        /// </summary>
        private async Task<bool> SaveDataGenerated()
        {

            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now);
            string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "EmployeeCompensation(" +
                "CompensationID, " +
                "CompensationAantal, " +
                "CompensationBlocked, " +
                "CompensationEmployee, " +
                "CompensationLogComputer, " +
                "CompensationLogDate, " +
                "CompensationLogNote, " +
                "CompensationLogUser, " +
                "CompensationOmschrijving, " +
                "CompensationWeek, " +
                "CompensationYear" +
                ") " +
                "values (" + (pubCompensationID > 0 ? pubCompensationID.ToString() : "null") + ", " + pubCompensationAantal.ToString(CultureInfo.InvariantCulture) + ", " +
                pubCompensationBlocked.ToString() + ", " +
                "\"" + SqlTekst(this.pubCompensationEmployee) + "\", " +
                "\"" + SqlTekst(this.pubCompensationLogComputer) + "\", " +
                ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(this.pubCompensationLogDate) + ", " +
                "\"" + SqlTekst(this.pubCompensationLogNote) + "\", " +
                "\"" + SqlTekst(this.pubCompensationLogUser) + "\", " +
                "\"" + SqlTekst(this.pubCompensationOmschrijving) + "\", " +
                pubCompensationWeek.ToString() + ", " +
                pubCompensationYear.ToString() + ") " +
                " on duplicate key update " +
                "CompensationAantal =  " + pubCompensationAantal.ToString(CultureInfo.InvariantCulture) + ", " +
                "CompensationBlocked =  " + pubCompensationBlocked.ToString() + ", " +
                "CompensationEmployee =  \"" + SqlTekst(this.pubCompensationEmployee) + "\", " +
                "CompensationLogComputer =  \"" + SqlTekst(this.pubCompensationLogComputer) + "\", " +
                "CompensationLogDate =  " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(this.pubCompensationLogDate) + ", " +
                "CompensationLogNote =  \"" + SqlTekst(this.pubCompensationLogNote) + "\", " +
                "CompensationLogUser =  \"" + SqlTekst(this.pubCompensationLogUser) + "\", " +
                "CompensationOmschrijving =  \"" + SqlTekst(this.pubCompensationOmschrijving) + "\", " +
                "CompensationWeek =  " + pubCompensationWeek.ToString() + ", " +
                "CompensationYear =  " + pubCompensationYear.ToString() + "";
            try
            {
                await ScriptaUtil.ScriptaMySql.RunSQLAsync(sqlInsert);
            }
            catch
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
                }
                else
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Helpdesk, bewaren niet gelukt (onjuiste sql instructie)");
                }
                return false;
            }
            return true;
        }
        private static string SqlTekst(string Waarde)
        {
            return Waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }
        private static void CheckdtEmployeeCompensation(DataTable dtEmployeeCompensation)
        {
        }
        public async Task<bool> SaveData()
        {
            if (pubCompensationLogUser == "")
            {
                pubCompensationLogUser = ScriptaUtil.Program.Gebruiker;
            }
            if (pubCompensationLogComputer == "")
            {
                pubCompensationLogComputer = System.Environment.MachineName;
            }
            if (pubCompensationLogDate == new DateTime())
            {
                pubCompensationLogDate = DateTime.Now;
            }
            return await SaveDataGenerated();
        }
        /// <summary>
        /// Bewaar vanuit updateabel form naar de datalaag
        /// </summary>
        /// <param name="frmSave"></param>
        /// <returns></returns>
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

        public DataTable pubdtEmployeeCompensation = new DataTable();
        DataTable dtFormulierVelden = new DataTable();
        DataTable pubdtFormulierVelden = new DataTable();

            private bool LaadDataToFormSync(ScriptaForm Formulier)
        {
            EmployeeCompensation EmployeeCompensationDossier = this;
            return LaadDataToFormSync(EmployeeCompensationDossier, Formulier);
        }
        public bool LaadDataToFormSync(EmployeeCompensation EmployeeCompensationDossier, ScriptaForm Formulier)
        {
            if (this.dtFormulierVelden.Rows.Count == 0)
            {
                this.dtFormulierVelden = this.FormulierVelden(Formulier);
            }
            EmployeeCompensationDossier.LaadDataGeneratedSync();
            bool BewarenGelukt = ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, EmployeeCompensationDossier);
            return BewarenGelukt;
        }
    }
}
