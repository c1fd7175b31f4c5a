namespace BelvoBex
{
    /// <summary>
    /// The projects that have no product group yet, to give them one through Bewerk.
    /// </summary>
    public class FrmBelvoBexProjectsWithoutProductGroepSelect : FrmBelvoBexProjectSelect
    {
        public FrmBelvoBexProjectsWithoutProductGroepSelect()
        {
            Name = "FrmBelvoBexProjectsWithoutProductGroepSelect";
            Text = "Projecten zonder productgroep";
            ZonderProductGroep = true;
        }
    }
}
