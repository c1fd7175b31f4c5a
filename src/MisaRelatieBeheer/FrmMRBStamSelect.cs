/*
 * Provides a generic list and edit form pair for lookup tables whose table, column and form names
 * all derive from one subject word. FrmMRBStamSelect builds those names from Onderwerp, fills the
 * grid through the overridable SelectSQL and ExtraKolommen, and opens the form that MaakMaint
 * returns; subclasses can override those three hooks. FrmMRBStamMaint holds a code, description
 * and active field and requires a code before saving.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Lijst van een stamtabel van relatiebeheer, MA{vv}MRB{Onderwerp} met de kolommen {Onderwerp}ID, Code, Omschrijving
    /// en Actief; Nieuw en Bewerk openen FrmMRBStamMaint.
    /// </summary>
    public class FrmMRBStamSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// The subject word; for example SubGroepType gives table MA{vv}MRBSubGroepType, columns
        /// SubGroepTypeID, SubGroepTypeCode, SubGroepTypeOmschrijving and SubGroepTypeActief, and
        /// form name FrmMRBSubGroepTypeSelect.
        /// </summary>
        protected string Onderwerp = "";

        /// <summary>
        /// Protected, so a list exists only as a subclass that supplies subject and title.
        /// </summary>
        protected FrmMRBStamSelect(string OnderwerpStam, string Titel)
        {
            pubGebruikDGVAsync = true;
            Onderwerp = OnderwerpStam;
            Name = "FrmMRB" + OnderwerpStam + "Select";
            Text = Titel;
            tbFormulierNaam.Text = Titel;
        }

        /// <summary>
        /// Default query: all rows of the subject's table ordered by its Code column; subclasses
        /// override it to join extra data.
        /// </summary>
        protected virtual string SelectSQL()
        {
            string sql = "Select * from MA" + Program.VestigingString + "MRB" + Onderwerp;
            // Unless rbActief is checked, inactive rows are listed as well.
            if (rbActief.Checked)
            {
                sql += " where " + Onderwerp + "Actief = true";
            }
            return sql + " order by " + Onderwerp + "Code";
        }

        protected override async Task VulDGVAsync()
        {
            string sql = SelectSQL();
            DataTable dt = await clMisaData.dtAlgemeenAsync(sql);
            dgvSelect.pubSQLDGV = sql;
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, Onderwerp + "Code", "Code", Onderwerp + "Code", 10);
            Formulieren.AddTekstKolom(dgvSelect, Onderwerp + "Omschrijving", "Omschrijving", Onderwerp + "Omschrijving", 40);
            // The hook's columns land between Omschrijving and Actief.
            ExtraKolommen();
            Formulieren.AddCheckBoxKolom(dgvSelect, Onderwerp + "Actief", "Actief", Onderwerp + "Actief", 5, "", true);
            Formulieren.AddTekstKolom(dgvSelect, Onderwerp + "ID", "Nummer", Onderwerp + "ID", Program.ScriptaBreedte);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze regel");
            await base.VulDGVAsync();
        }

        protected virtual void ExtraKolommen()
        {
        }

        protected virtual FrmMRBStamMaint MaakMaint()
        {
            // The edit form gets the list's title, since Text was set to Titel in the constructor.
            return new FrmMRBStamMaint(Onderwerp, Text);
        }

        protected override void Nieuw()
        {
            Bewerk(-1);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // The ID column is named Onderwerp + ID, as added in VulDGVAsync.
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells[Onderwerp + "ID"].Value));
            }
        }

        private void Bewerk(int ID)
        {
            FrmMRBStamMaint frm = MaakMaint();
            frm.pubID = ID;
            // The list is refilled when it is activated again, so the saved row shows up.
            pubVulDGVonActivated = true;
            frm.Show();
        }
    }

    /// <summary>
    /// Onderhoud van één regel van een stamtabel van relatiebeheer (formuliervelden van FrmMRB{Onderwerp}Maint).
    /// </summary>
    public class FrmMRBStamMaint : FrmMRBBasisMaint
    {
        /// <summary>
        /// Protected so subclasses can reach it; Bewaar checks it.
        /// </summary>
        protected ScriptaTextBox tbCode;

        public FrmMRBStamMaint(string Onderwerp, string Titel)
        {
            Name = "FrmMRB" + Onderwerp + "Maint";
            Text = Titel;
            tbCode = Tekst("tbCode", "Code", 100);
            Tekst("tbOmschrijving", "Omschrijving");
            Veld(new ScriptaCheckBox() { Name = "cbActief", Checked = true, AutoSize = true }, "Actief");
        }

        protected override async Task Bewaar()
        {
            // A code of only spaces counts as missing; Bewaar then stops before base.Bewaar.
            if (!Verplicht(tbCode.Text.Trim() != "", "Geef nog een code"))
            {
                return;
            }
            await base.Bewaar();
        }
    }
}
