/*
 * Specialises the generic lookup list and edit form for subgroups, which carry a type. The list
 * query joins the type table to show the type's description in an extra column, and the edit form
 * adds a required type choice on top of the inherited code, description and active fields.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Stamgegevens: subgroepen van Dordavan (commissies, werkgroepen etc., MA01MRBSubGroep) met hun type.
    /// </summary>
    public class FrmMRBSubGroepSelect : FrmMRBStamSelect
    {
        public FrmMRBSubGroepSelect() : base("SubGroep", "Subgroepen")
        {
        }

        protected override string SelectSQL()
        {
            // The left join keeps subgroups whose type ID has no match; their Type cell stays
            // empty.
            string sql = "Select g.*, t.SubGroepTypeOmschrijving from MA" + Program.VestigingString + "MRBSubGroep g left join MA" + Program.VestigingString +
                "MRBSubGroepType t on t.SubGroepTypeID = g.SubGroepTypeID";
            if (rbActief.Checked)
            {
                sql += " where g.SubGroepActief = true";
            }
            return sql + " order by g.SubGroepCode";
        }

        protected override void ExtraKolommen()
        {
            Formulieren.AddTekstKolom(dgvSelect, "SubGroepTypeOmschrijving", "Type", "SubGroepTypeOmschrijving", 25);
        }

        protected override FrmMRBStamMaint MaakMaint()
        {
            return new FrmMRBSubGroepMaint();
        }
    }

    /// <summary>
    /// Onderhoud van één subgroep; het type is verplicht.
    /// </summary>
    public class FrmMRBSubGroepMaint : FrmMRBStamMaint
    {
        private ComboBox cbSubGroepTypeID;

        public FrmMRBSubGroepMaint() : base("SubGroep", "Subgroep")
        {
            // Added after the base constructor has placed Code, Omschrijving and Actief; only
            // active types are offered.
            cbSubGroepTypeID = Keuze("cbSubGroepTypeID", "Type", "Select SubGroepTypeID, SubGroepTypeOmschrijving from MA" + Program.VestigingString +
                "MRBSubGroepType where SubGroepTypeActief = true order by SubGroepTypeOmschrijving");
        }

        protected override async Task Bewaar()
        {
            // The type is checked first; base.Bewaar then checks the code, so a form missing both
            // reports the type.
            if (!Verplicht(Gekozen(cbSubGroepTypeID) > 0, "Kies nog een type voor deze subgroep"))
            {
                return;
            }
            await base.Bewaar();
        }
    }
}
