namespace Crystal_X.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the images of Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("Crystal_X.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap About
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("About"); }
        }

        internal static global::System.Drawing.Bitmap License
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("License"); }
        }

        internal static global::System.Drawing.Bitmap CrystalCheckupGUI
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CrystalCheckupGUI"); }
        }
    }
}
