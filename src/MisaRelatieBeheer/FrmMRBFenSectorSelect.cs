namespace MisaRelatieBeheer
{
    /// <summary>
    /// Stamgegevens: Sectoren Dordavan (MA01MRBFenSector).
    /// </summary>
    public class FrmMRBFenSectorSelect : FrmMRBStamSelect
    {
        public FrmMRBFenSectorSelect() : base("FenSector", "Sectoren Dordavan")
        {
        }
    }
}
