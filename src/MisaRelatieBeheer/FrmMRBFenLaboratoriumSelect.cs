namespace MisaRelatieBeheer
{
    /// <summary>
    /// Stamgegevens: Soorten laboratorium Dordavan (MA01MRBFenLaboratorium).
    /// </summary>
    public class FrmMRBFenLaboratoriumSelect : FrmMRBStamSelect
    {
        public FrmMRBFenLaboratoriumSelect() : base("FenLaboratorium", "Soorten laboratorium Dordavan")
        {
        }
    }
}
