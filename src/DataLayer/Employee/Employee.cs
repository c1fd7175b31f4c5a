/*
 * Reads, edits and stores one employee row of a MySQL table whose name is built from a prefix and
 * a branch string. A static DataTable caches the whole table. LaadData picks the row matching
 * pubEmp_Nr from that cache and copies its columns into the pub properties. The form methods then
 * write those properties onto a ScriptaForm, using the field definitions for that form and the
 * Employee table. Saving runs the other way: the form is read back into the properties, string
 * lengths are checked against the column types, one insert-or-update statement is sent, and the
 * cache is reloaded.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using ScriptaUtil.DataLayer;

namespace BelvoBex.DataLayer.Employee
{
    /// <summary>
    /// An instance holds the values of one employee, while the cached table in _dtEmployee is
    /// static and shared by every instance.
    /// </summary>
    public class Employee

    {

        /// <summary>
        /// When true, LaadDataGenerated does not show its "not set" message to staff users if
        /// pubEmp_Nr is still empty.
        /// </summary>
        public bool pubNewEmployee;

        /// <summary>
        /// A table with no columns means the cache has not been filled yet, and pubdtEmployee loads
        /// it on first use.
        /// </summary>
        private static DataTable _dtEmployee = new DataTable();

        /// <summary>
        /// Put all code regarding sql table Employee in this file
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            // The filtered result keeps only definitions whose form name equals this form's Name
            // and whose table is Employee. For example, a form named frmEmp produces the filter
            // "FormVeldFormulier = 'frmEmp' and FormVeldTabel = 'Employee'".
            try
            {
                // CopyToDataTable throws when Select returns no rows, so a form with no
                // definitions ends in the catch below.
                return (await Formulieren.dtFormulierVeldenAsync()).Select(
                    "FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'Employee'")
                    .CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Noordpunt Software",
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    true,
                    "",
                    "n/a");
                // Callers test for null instead of an empty table.
                return null;
            }
        }

        /// <summary>
        /// Tabel columns and properties equal get, set      
        /// </summary>
        /// 
        public bool pubActief { get { return prvActief; } set { prvActief = value; } }
        /// <summary>
        /// A new instance starts out active, but LaadDataRegels sets this to false before it reads
        /// the column.
        /// </summary>
        private bool prvActief = true;
        public bool pubSQLActief { get; set; }

        public string pubAd_Name { get { return prvAd_Name; } set { prvAd_Name = value; } }
        private string prvAd_Name = "";
        public string pubSQLAd_Name { get; set; }

        public DateTime pubDate_Birth { get { return prvDate_Birth; } set { prvDate_Birth = value; } }
        /// <summary>
        /// The DateTime fields start at default(DateTime), and this is also the value
        /// LaadDataRegels stores when the database value is empty.
        /// </summary>
        private DateTime prvDate_Birth;
        public DateTime pubSQLDate_Birth { get; set; }

        public DateTime pubSQLMinDate_Birth { get; set; }

        public DateTime pubSQLMaxDate_Birth { get; set; }

        public DateTime pubDate_In { get { return prvDate_In; } set { prvDate_In = value; } }
        private DateTime prvDate_In;
        public DateTime pubSQLDate_In { get; set; }

        public DateTime pubSQLMinDate_In { get; set; }

        public DateTime pubSQLMaxDate_In { get; set; }

        public DateTime pubDate_Out { get { return prvDate_Out; } set { prvDate_Out = value; } }
        private DateTime prvDate_Out;
        public DateTime pubSQLDate_Out { get; set; }

        public DateTime pubSQLMinDate_Out { get; set; }

        public DateTime pubSQLMaxDate_Out { get; set; }

        public int pubEmp_Commute { get { return prvEmp_Commute; } set { prvEmp_Commute = value; } }
        private int prvEmp_Commute;
        public int pubSQLEmp_Commute { get; set; }

        public int pubSQLMinEmp_Commute { get; set; }

        public int pubSQLMaxEmp_Commute { get; set; }

        public double pubEmp_LeaveAmount { get { return prvEmp_LeaveAmount; } set { prvEmp_LeaveAmount = value; } }
        private double prvEmp_LeaveAmount;
        public double pubSQLEmp_LeaveAmount { get; set; }

        public double pubSQLMinEmp_LeaveAmount { get; set; }

        public double pubSQLMaxEmp_LeaveAmount { get; set; }

        public string pubEmp_Nr { get { return prvEmp_Nr; } set { prvEmp_Nr = value; } }
        private string prvEmp_Nr = "";
        public string pubSQLEmp_Nr { get; set; }

        public int pubEmp_Sex { get { return prvEmp_Sex; } set { prvEmp_Sex = value; } }
        private int prvEmp_Sex;
        public int pubSQLEmp_Sex { get; set; }

        public int pubSQLMinEmp_Sex { get; set; }

        public int pubSQLMaxEmp_Sex { get; set; }

        public string pubEmpEmail { get { return prvEmpEmail; } set { prvEmpEmail = value; } }
        private string prvEmpEmail = "";
        public string pubSQLEmpEmail { get; set; }

        /// <summary>
        /// The query reads the table with the literal "MA" prefix and sorts it by Emp_Nr. On a
        /// refresh the static reference is replaced, so a table a caller got earlier keeps its old
        /// rows.
        /// </summary>
        public static async Task<DataTable> pubdtEmployee(bool RefreshDataTable = false)
        {
            // The query runs only on first use or when a refresh is asked for. Later calls return
            // the same DataTable object.
            if (_dtEmployee.Columns.Count == 0 || RefreshDataTable)
            {
                _dtEmployee = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "Employee order by Emp_Nr", "", "Terug");
                CheckdtEmployee(_dtEmployee);
            }
            return _dtEmployee;
        }
        /// <summary>
        /// This field is filled by SaveDataFromFormGenerated and LaadDataToFormSync.
        /// SaveDataGenerated loops over it to find the fields whose length must be checked, so it
        /// has to be filled before a save.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();
        private async Task<bool> LaadDataGenerated()
        //******************************************************************************
        //LaadData (lees hele database regel)
        //******************************************************************************

        {


            await Task.Delay(1);

            // if pubEmp_Nr is not set get out

            if (pubEmp_Nr == "")
            {
                // Staff users see this message unless the object is marked as a new employee, and
                // every caller gets false either way.
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewEmployee)
                {
                    ScriptaMessageBoxNew.Show("pubEmp_Nr is niet gezet, data niet geladen",
                      "",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.None,
                      true,
                      "",
                      "n/a");
                }
                return false;
            }



            // fill datatable (once)

            // ************************************************
            // get pubEmp_NrSelected
            // ************************************************

            string SelectString = "Emp_Nr = '" + pubEmp_Nr + "'";


            DataTable dtStamgegeven = new DataTable();
            // The filter is built from pubEmp_Nr, so the lookup runs against the cached table and
            // sends no query of its own.
            DataRow[] rStamgegeveln = ((await pubdtEmployee()).Select(SelectString));


            // GetUpperBound(0) is -1 for an empty array. Without this guard, CopyToDataTable would
            // throw when no row matches.
            if (rStamgegeveln.GetUpperBound(0) != -1)
            {
                dtStamgegeven = rStamgegeveln.CopyToDataTable();
            }

            // If no row matches, the properties keep their current values and the method returns
            // false.
            if (dtStamgegeven.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor Emp_Nr " + pubEmp_Nr,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        true,
                    "",
                    "n/a");
                }

                return false;

            }

            // ************************************************
            //regels met gegevens uit selectstring op form plaatsen
            // ************************************************


            LaadDataRegels(dtStamgegeven);

            return true;

        }

        /// <summary>
        /// Only the first row is read. Each column is read in its own try block, so a missing
        /// column or a failed conversion leaves that one property unchanged and the remaining
        /// columns are still read. The parameter name hides the static pubdtEmployee method inside
        /// this body.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtEmployee)
        {

            // pubActief is cleared first, so an unreadable Actief value ends up as false instead
            // of keeping the earlier value.
            try { pubActief = false;


                try { pubActief = Convert.ToBoolean(pubdtEmployee.Rows[0]["Actief"]); } catch { }
            } catch { }

            try { pubAd_Name = pubdtEmployee.Rows[0]["Ad_Name"].ToString(); } catch { }

            try
            {
                // DBNull.ToString() returns an empty string, so a NULL date in the database is
                // stored as default(DateTime) and is not passed to Convert.
                if (pubdtEmployee.Rows[0]["Date_Birth"].ToString() != "")
                {
                    try { pubDate_Birth = Convert.ToDateTime(pubdtEmployee.Rows[0]["Date_Birth"]); } catch { }
                }
                else
                {
                    pubDate_Birth = default;
                }
            }
            catch { }

            try
            {
                if (pubdtEmployee.Rows[0]["Date_In"].ToString() != "")
                {
                    try { pubDate_In = Convert.ToDateTime(pubdtEmployee.Rows[0]["Date_In"]); } catch { }
                }
                else
                {
                    pubDate_In = default;
                }
            }
            catch { }

            try
            {
                if (pubdtEmployee.Rows[0]["Date_Out"].ToString() != "")
                {
                    try { pubDate_Out = Convert.ToDateTime(pubdtEmployee.Rows[0]["Date_Out"]); } catch { }
                }
                else
                {
                    pubDate_Out = default;
                }
            }
            catch { }

            try { pubEmp_Commute = Formulieren.ScriptaConvertToInt32(pubdtEmployee.Rows[0]["Emp_Commute"].ToString(), 0); } catch { }

            try { string tempTextBoxEmp_LeaveAmount = "0"; try { tempTextBoxEmp_LeaveAmount = pubdtEmployee.Rows[0]["Emp_LeaveAmount"].ToString(); } catch { }
                pubEmp_LeaveAmount = Convert.ToDouble(tempTextBoxEmp_LeaveAmount); } catch { }

            // The key is read back from the row, so it takes the stored spelling of Emp_Nr.
            try { pubEmp_Nr = pubdtEmployee.Rows[0]["Emp_Nr"].ToString(); } catch { }

            try { pubEmp_Sex = Formulieren.ScriptaConvertToInt32(pubdtEmployee.Rows[0]["Emp_Sex"].ToString(), 0); } catch { }

            try { pubEmpEmail = pubdtEmployee.Rows[0]["EmpEmail"].ToString(); } catch { }
        }

        /// <summary>
        /// Sets the key, loads the row, then writes the properties onto the form. The bool that
        /// LaadData returns is not checked, so after a failed lookup the form gets whatever values
        /// the properties already hold.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, string RegelNummer)
        //******************************************************************************
        //LaadData (Laad alle gegevens, private)
        //******************************************************************************

        {
            pubEmp_Nr = RegelNummer;

            try
            {
                // An exception stops the method only for staff users or when debug messages are
                // on. For other users, execution goes on to fill the form.
                await LaadData();
            }
            catch (Exception e)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Noordpunt Software mededeling:\r\n" + e.Message,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        true,
                    "",
                    "n/a");
                    return false;
                }
            }

            // This local variable hides the instance field of the same name, so loading a form
            // does not fill the field that SaveDataGenerated uses.
            DataTable dtFormulierVelden = await FormulierVelden(Formulier);

            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in " + "Employee" + ", waarschuw Noordpunt Software",
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    true,
                    "",
                    "n/a");
                return false;
            }

            // The result of WritePropertiesToForm becomes the result of the whole load.
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
        }


        /// <summary>
        /// The steps run in this order: fetch the field definitions into the instance field, read
        /// the form into the properties, check the key, save, and write the properties back to the
        /// form. The instance field must be filled before SaveData runs, because SaveDataGenerated
        /// reads it.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            dtFormulierVelden = await FormulierVelden(frmFormulier);

            if (dtFormulierVelden == null)
            {
                return false;
            }

            if (!DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }

            // The key is checked after the form has been read, because LoadPropertiesFromForm may
            // overwrite pubEmp_Nr.
            if (pubEmp_Nr == "")
            {
                ScriptaMessageBoxNew.Show("ID is leeg, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit",
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    true,
                    "",
                    "n/a");

                ScriptaMessageBoxNew.Show("Zet code stop!",
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    true,
                    "",
                    "n/a");
                return false;
            }

            var blnSaveDataFromFormGelukt = false;

            try
            {
                // An exception from SaveData is swallowed, and the result stays false.
                blnSaveDataFromFormGelukt = await SaveData();
            }
            catch { }

            try
            {
                // The properties are written back whether or not the save succeeded, so the form
                // shows what the object holds after the attempt.
                DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch { }


            return blnSaveDataFromFormGelukt;

        }

        /// <summary>
        /// Each call sends a fresh query without using the cache and without sorting.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "Employee", "", "Terug");
        }

        /// <summary>
        /// String values are placed between double quotes in the statement, so double quotes become
        /// single quotes and backslashes are doubled. For example, C:\x"y becomes C:\\x'y.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }

        private async Task<bool> SaveDataGenerated()
        {

            // The returned text is discarded.
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);


            // ************************************************
            // lengtecheck, alleen opgenomen voor zekerheid
            // ************************************************


            DataTable dtKolommen = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "Employee", "", "Terug");

            // All public properties are fetched once, so a property can be matched to a field by
            // its name.
            var objValue = (GetType()).GetProperties();

            // only check for Actief, Ad_Name, Date_Birth, Date_In, Date_Out, Emp_Commute, Emp_LeaveAmount, Emp_Nr, Emp_Sex, EmpEmail

            for (int i = 0; i < dtFormulierVelden.Rows.Count; i++)
            {

                // Only definitions for the Employee table are checked.
                if (dtFormulierVelden.Rows[i]["FormVeldTabel"].ToString() == "Employee")
                {
                    // The column list comes from DESCRIBE, whose output has Field and Type
                    // columns. Fields that have no matching column are skipped.
                    string strSelect = "Field = '" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"] + "'";

                    DataRow[] drKolommen = dtKolommen.Select(strSelect);

                    if ((drKolommen.GetUpperBound(0) > -1))
                    {
                        // Beschikbare {"Actief", "Ad_Name", "Date_Birth", "Date_In", "Date_Out", "Emp_Commute", "Emp_LeaveAmount", "Emp_Nr", "Emp_Sex", "EmpEmail"}

                        int intObjectPosition = -1;
                        // The search looks for the property named "pub" followed by the field
                        // name. For example, the field Ad_Name matches the property pubAd_Name.
                        for (int j = 0; j <= objValue.GetUpperBound(0); j++)
                        {
                            if (objValue[j].Name == "pub" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"])
                            {
                                intObjectPosition = j;
                                break;
                            }
                        }

                        //  zetten we maximaal toegestane lengte

                        var strSqlKolom = drKolommen[0]["Type"].ToString();
                        // Only varchar columns get a length limit, which is parsed from the type
                        // text. For "varchar(50)", the ")" is at index 10, so Substring(8, 2)
                        // gives "50".
                        if (strSqlKolom.Contains("varchar"))
                        {

                            int intMaxLengte = Convert.ToInt32(strSqlKolom.Substring(8, strSqlKolom.LastIndexOf(")") - 8));
                            string strUserData = objValue[intObjectPosition].GetValue(this).ToString();

                            // A value that is too long stops the save before any SQL is sent.
                            if (strUserData.Length > intMaxLengte)
                            {
                                // ### LEZEN VELDLENGTE
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + strUserData + " is " + strUserData.Length + ", de maximaal toegestane lengte is " + intMaxLengte,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.None,
                                    true,
                                    "",
                                    "n/a");
                                return false;
                            }
                        }

                    }
                }
            }


            // One statement inserts the row, or updates every column when the key already exists.
            // Bool.ToString() gives True or False, which MySQL reads as boolean literals. The
            // double uses the invariant culture, so 12.5 is written as 12.5 and not 12,5.
            string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "Employee" + "(Actief, Ad_Name, Date_Birth, Date_In, Date_Out, Emp_Commute, Emp_LeaveAmount, Emp_Nr, Emp_Sex, EmpEmail) values (" +
                pubActief.ToString() + ", \"" + SqlTekst(pubAd_Name) + "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubDate_Birth, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubDate_In, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubDate_Out, true) + ", " + pubEmp_Commute.ToString() + ", " + pubEmp_LeaveAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \"" + SqlTekst(pubEmp_Nr) + "\", " + pubEmp_Sex.ToString() + ", \"" + SqlTekst(pubEmpEmail) + "\")" +
            "  on duplicate key update " +
        "Actief =  " + pubActief.ToString() + ", Ad_Name =  \"" + SqlTekst(pubAd_Name) + "\", Date_Birth =  " + ScriptaMySql.MaakMySqlDatumTijd(pubDate_Birth, true) + ", Date_In =  " + ScriptaMySql.MaakMySqlDatumTijd(pubDate_In, true) + ", Date_Out =  " + ScriptaMySql.MaakMySqlDatumTijd(pubDate_Out, true) + ", Emp_Commute =  " + pubEmp_Commute.ToString() + ", Emp_LeaveAmount =  " + pubEmp_LeaveAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", Emp_Nr =  \"" + SqlTekst(pubEmp_Nr) + "\", Emp_Sex =  " + pubEmp_Sex.ToString() + ", EmpEmail =  \"" + SqlTekst(pubEmpEmail) + "\"";


            try
            {
                await ScriptaMySql.RunSQLAsync(sqlInsert);
            }
            catch
            {
                // Staff users see the full statement, and other users only see a general failure
                // message.
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        true,
                        "",
                        "n/a");
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Noordpunt Software, bewaren niet gelukt (onjuiste sql instructie)",
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        true,
                        "",
                        "n/a");
                }
                return false;
            }

            // _dtEmployee verversen, niet helemaal correct, beter is om wis in ScriptaMySql en/of direct _dtEmployee aan te passen
            

            _dtEmployee = new DataTable();
            
            // The forced reload puts the saved row into the shared cache, so later LaadData calls
            // see it.
            _ = await pubdtEmployee(true);

            return true;
        }

        /// <summary>
        /// This per-instance cache holds the active employees. It is filled from the shared cache
        /// but is not refreshed when that cache is.
        /// </summary>
        private DataTable _dtEmployeeActief = new DataTable();
        public async Task<DataTable> dtEmployeeActief(bool RefreshDataTable = false)
        {
            if (_dtEmployeeActief.Columns.Count == 0 || RefreshDataTable)
            {
                // The result is a copy of the matching rows. If no row is active, the full cached
                // table itself is returned instead of an empty table.
                var dr = (await pubdtEmployee()).Select("Actief = true");
                if (dr.GetUpperBound(0) > -1)
                {
                    _dtEmployeeActief = dr.CopyToDataTable();
                }
                else
                {
                    _dtEmployeeActief = await pubdtEmployee();
                }
            }
            return _dtEmployeeActief;
        }
        private static void CheckdtEmployee(DataTable dtEmployee)
        { }

        /// <summary>
        /// The key is checked here as well, so calling SaveData directly also refuses an empty key.
        /// </summary>
        public async Task<bool> SaveData()
        {

            //*********************************************************************
            //Opslaan gegevens algemene klasse
            //*********************************************************************

            if (pubEmp_Nr == "")
            {
                ScriptaMessageBoxNew.Show("Keyveld is niet gevuld, gegevens worden niet bewaard. Waarschuw Noordpunt Software",
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None,
                    true,
                    "",
                    "n/a");
                return false;
            }


            return await SaveDataGenerated();
        }

        private System.Data.DataTable pubdtFormulierVelden = new System.Data.DataTable();

        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }

        public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, string strPrimaryKey)
        {
            return await LaadDataToFormGenerated(frmLaad, strPrimaryKey);
        }

        public async Task<bool> LaadData()
        {
            return await LaadDataGenerated();
        }

        /// <summary>
        /// This private overload loads and writes the data of this instance.
        /// </summary>
        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            return await LaadDataToFormSync(this, Formulier);
        }

        /// <summary>
        /// The field definitions are cached on the instance this method is called on, not on
        /// EmployeeDossier, and are fetched only while that table is empty. The bool from
        /// LaadDataGenerated is ignored, so after a failed lookup the form gets EmployeeDossier's
        /// current values.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(Employee EmployeeDossier, ScriptaForm Formulier)
        {

            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }

            await EmployeeDossier.LaadDataGenerated();


            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, EmployeeDossier);
        }
    }
}
