namespace ElviRel.Properties
{
    /// <summary>
    /// The images the designers name, from Resources.resx (blank placeholders: the art is not in
    /// this source).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ElviRel.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap alert
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("alert"); }
        }

        internal static global::System.Drawing.Bitmap close_icon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_icon"); }
        }

        internal static global::System.Drawing.Bitmap delete_dgv_icon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete_dgv_icon"); }
        }

        internal static global::System.Drawing.Bitmap help
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help"); }
        }

        internal static global::System.Drawing.Bitmap new_icon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("new_icon"); }
        }

        internal static global::System.Drawing.Bitmap ok
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ok"); }
        }

        internal static global::System.Drawing.Bitmap print
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("print"); }
        }

        internal static global::System.Drawing.Bitmap refresh
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static global::System.Drawing.Bitmap save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("save"); }
        }
    }
}
