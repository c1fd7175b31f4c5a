/*
 * Builds and shows a project post-calculation report in FastReport for one project code and a
 * month range of the current year. The caller fills the public fields, then awaits
 * pubAfdrukkenNacalculatie. That method checks the fields, fills the header parameters from the
 * project record, and runs one query per section, registering each table with the report and
 * binding it to its data band. Section flags either bind data or hide bands; the report layout
 * comes from the form's resources at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using FastReport;
using ScriptaUtil;

// 11-12-2019:  Aangemaakt. Voor nacalculatie project
// 13-04-2022:  Aanpassingen voor het rapport

namespace BelvoBex
{
    /// <summary>
    /// The form holds the report component; pubAfdrukkenNacalculatie shows the report, not the
    /// form.
    /// </summary>
    public class FrmBelvoBexNacalculatieProject : Form
    {
        /// <summary>
        /// Project codes to report on; only the first entry is read, and an empty list makes the
        /// print call return false.
        /// </summary>
        public List<string> pubProjectCode = new List<string>();
        /// <summary>
        /// First and last month (1–12) of the period; -1 means unset and stops the report. Both
        /// index the month-name array, so values outside 0–12 throw.
        /// </summary>
        public int pubPeriodeVan = -1;
        public int pubPeriodeTM = -1;

        /// <summary>
        /// False opens the report preview at the end of pubAfdrukkenNacalculatie.
        /// </summary>
        public bool pubGelijkAfdrukken;
        /// <summary>
        /// Section switches: hours and kilometres are on by default, purchase, sales and costs off.
        /// </summary>
        public bool pubToonDataUren = true;
        public bool pubToonDataInkoop;
        public bool pubToonDataKM = true;
        public bool pubToonDataVerkoop;
        public bool pubToonDataKosten;
        /// <summary>
        /// Collects messages for the caller; here only the empty-project case adds one.
        /// </summary>
        public List<string> pubErrorMessages = new List<string>();

        private System.ComponentModel.IContainer components = null;
        public FastReport.Report rptNacalculatieProject;

        public FrmBelvoBexNacalculatieProject()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns false when no project code is given (with an entry in pubErrorMessages) or when
        /// either period bound is -1 (after a message box); otherwise it returns true, even if the
        /// project record is missing.
        /// </summary>
        public async Task<bool> pubAfdrukkenNacalculatie()
        {
            if (this.pubProjectCode.Count == 0)
            {
                this.pubErrorMessages.Add("Geen projectcode ingevoerd");
                return false;
            }
            // Extra codes are ignored; every query below uses the first code.
            if (this.pubProjectCode.Count > 1)
            {
                ScriptaMessageBoxNew.Show("Testsituatie, alleen het eerste project wordt afgedrukt", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }

            if (this.pubPeriodeVan == -1 || this.pubPeriodeTM == -1)
            {
                ScriptaMessageBoxNew.Show("Periode van/tm moet worden ingevoerd, rapport afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return false;
            }

            // 13-04-2022
            clFastReport.ScriptaPageFooter(this.rptNacalculatieProject, "BelvoBex");
            clFastReport.ScriptaPageHeader(this.rptNacalculatieProject, "Nacalculatie project");            

            DataTable rs;

            // i stays 0, so pubProjectCode[i] is the same entry as pubProjectCode[0].
            int i = 0;
            // Single quotes in the code are doubled so they stay inside the SQL string literal;
            // the lookup is also limited to the current administration.
            rs = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Projects where Proj_Code = '" + pubProjectCode[i].ToString().Trim().Replace("'", "''") + "'  and Adm_Code = '" + Program.Adm_Code + "'");
            // Fallbacks for the report header when no project row is found; the report still
            // continues after the message.
            string strProjectOmschrijving = "Omschrijving nog te vullen";
            string strProjectLeider = "N/A";
            if (rs.Rows.Count > 0)
            {
                strProjectOmschrijving = rs.Rows[0]["Proj_Desc"].ToString();
                strProjectLeider = rs.Rows[0]["Emp_Nr"].ToString();
            }
            else
            {
                ScriptaMessageBoxNew.Show("Geen project, waarschuw Voorbeeld Softwarehuis FrmBelvoBexNacalculatieProject", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }

            // Index 0 is a placeholder so month numbers map directly to names.
            string[] strWerk = { "Onbekend", "Januari", "Februari", "Maart", "April", "Mei", "Juni", "Juli", "Augustus", "September", "Oktober", "November", "December"};
            string strPeriode = strWerk[this.pubPeriodeVan].ToString();
            // A range adds the end month: Van=3, TM=5, Jaar=2022 gives "Maart T/M Mei 2022"; a TM
            // equal to or below Van gives only "Maart 2022".
            if (this.pubPeriodeTM > this.pubPeriodeVan)  strPeriode += " T/M " + strWerk[this.pubPeriodeTM].ToString();
            strPeriode += " " + Program.Jaar.ToString();

            // These parameter names must match the ones in the report layout.
            this.rptNacalculatieProject.SetParameterValue("ParProjectCode", this.pubProjectCode[0].ToString()); 
            this.rptNacalculatieProject.SetParameterValue("ParProjectOmschrijving", strProjectOmschrijving);
            this.rptNacalculatieProject.SetParameterValue("ParProjectLeider", strProjectLeider);
            this.rptNacalculatieProject.SetParameterValue("ParPeriodeOmschrijving", strPeriode);

            // Hour rows in the month range of Program.Jaar, oldest first, each with UurBedrag
            // computed as hours times rate.
            if (this.pubToonDataUren == true)
            {
                // Uren omschrijven
                rs = await clMisaData.dtAlgemeenAsync("Select *, UurAantal * UurTarief as UurBedrag from MA" + Program.VestigingString + 
                                "Uren where  UurProject = '" + pubProjectCode[i].ToString().Trim().Replace("'", "''") + "' and month(UurDatum) >= " + 
                                this.pubPeriodeVan.ToString() + " and month(UurDatum) <= " + this.pubPeriodeTM.ToString() + " and UurJaar = '" + Program.Jaar.ToString() + "' order by UurDatum");
                // RegisterData must come before GetDataSource, which looks the table up by this
                // name.
                this.rptNacalculatieProject.RegisterData(rs, "Uren");
                DataBand rp2 = (DataBand)this.rptNacalculatieProject.FindObject("DataUrenDetail");
                rp2.DataSource = rptNacalculatieProject.GetDataSource("Uren");
            }

            // Same hour table, but only rows with non-zero kilometres, with UurKMBedrag as
            // kilometres times KM rate: 40 km at 0.19 gives 7.60.
            if (this.pubToonDataKM == true)
            {
                rs = await clMisaData.dtAlgemeenAsync("Select *, UurKilometer * UurTariefKM as UurKMBedrag from MA" + Program.VestigingString + 
                                "Uren where  UurProject = '" + pubProjectCode[0].ToString().Trim().Replace("'", "''") + "' and month(UurDatum) >= " + 
                                this.pubPeriodeVan.ToString() + " and month(UurDatum) <= " + this.pubPeriodeTM.ToString() + 
                                " and UurKilometer != 0  and UurJaar = '" + Program.Jaar.ToString() + "' order by UurDatum");
                this.rptNacalculatieProject.RegisterData(rs, "KM");
                DataBand rp3 = (DataBand)this.rptNacalculatieProject.FindObject("DataKMDetail");
                rp3.DataSource = rptNacalculatieProject.GetDataSource("KM");
            }
            else
            {
                // With kilometres off, the whole DataKM band is hidden rather than left empty.
                DataBand rp8 = (DataBand)this.rptNacalculatieProject.FindObject("DataKM");
                rp8.Visible = false;
            }
            
            // The purchase band is only hidden here; the Transact query below still runs and binds
            // to it.
            if (this.pubToonDataInkoop == false)
            {
                DataBand rp4 = (DataBand)this.rptNacalculatieProject.FindObject("DataInkoopDetail");
                rp4.Visible = false;
            }

            // All transactions of the project in this administration, with no period filter.
            rs = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + 
                            "Transact where  Proj_Code = '" + pubProjectCode[0].ToString().Trim().Replace("'", "''") + "' and Adm_Code = '" + Program.Adm_Code + "'");
            this.rptNacalculatieProject.RegisterData(rs, "Transact");
            DataBand rp5 = (DataBand)this.rptNacalculatieProject.FindObject("DataInkoopDetail");
            rp5.DataSource = rptNacalculatieProject.GetDataSource("Transact");
            
            // Sales and costs bands get no data here; their flags only decide visibility.
            if (this.pubToonDataVerkoop == false)
            {
                DataBand rp6 = (DataBand)this.rptNacalculatieProject.FindObject("DataVerkoop");
                rp6.Visible = false;
            }

            if (this.pubToonDataKosten == false)
            {
                DataBand rp7 = (DataBand)this.rptNacalculatieProject.FindObject("DataKosten");
                rp7.Visible = false;
            }

            // Show opens the FastReport preview window; the method returns true in both branches.
            if (this.pubGelijkAfdrukken == false)
            {
                this.rptNacalculatieProject.Show();                    
            }
            else
            {
               ScriptaMessageBoxNew.Show("Functionaliteit exporteren PDF nog maken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }

            return true;
        }

        /// <summary>
        /// Releases designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The report layout is loaded from the form's resource string, so the band and parameter
        /// names used above live there.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexNacalculatieProject));
            this.rptNacalculatieProject = new FastReport.Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptNacalculatieProject)).BeginInit();
            this.SuspendLayout();
            // 
            // rptNacalculatieProject
            // 
            this.rptNacalculatieProject.ReportResourceString = resources.GetString("rptNacalculatieProject.ReportResourceString");
            // 
            // FrmBelvoBexNacalculatieProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FrmBelvoBexNacalculatieProject";
            this.Text = "FrmBelvoBexNacalculatieProject";
            ((System.ComponentModel.ISupportInitialize)(this.rptNacalculatieProject)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
