namespace BelvoBex.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (blank placeholder art).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BelvoBex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _45Back => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_45Back");

        internal static global::System.Drawing.Bitmap _45Forward => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_45Forward");
    }
}
