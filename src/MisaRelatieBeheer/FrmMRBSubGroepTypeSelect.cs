namespace MisaRelatieBeheer
{
    /// <summary>
    /// Stamgegevens: Subgroep types (MA01MRBSubGroepType).
    /// </summary>
    public class FrmMRBSubGroepTypeSelect : FrmMRBStamSelect
    {
        public FrmMRBSubGroepTypeSelect() : base("SubGroepType", "Subgroep types")
        {
        }
    }
}
