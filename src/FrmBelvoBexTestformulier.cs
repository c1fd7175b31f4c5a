using System.Drawing;

namespace BelvoBex
{
    /// <summary>
    /// Leeg formulier om tijdens de ontwikkeling iets op te proberen.
    /// </summary>
    public class FrmBelvoBexTestformulier : FrmBelvoBexBasis
    {
        public FrmBelvoBexTestformulier()
        {
            Name = "FrmBelvoBexTestformulier";
            Text = "Testformulier";
            ClientSize = new Size(600, 300);
        }
    }
}
