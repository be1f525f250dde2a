namespace PRILEDOR.Properties
{
    /// <summary>
    /// Strongly-typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("PRILEDOR.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap router
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("router", null); }
        }

        internal static System.Drawing.Bitmap HP1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("HP1", null); }
        }

        internal static System.Drawing.Bitmap _switch
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("switch", null); }
        }

        internal static System.Drawing.Bitmap phone
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("phone", null); }
        }

        internal static System.Drawing.Bitmap aironet
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("aironet", null); }
        }

        internal static System.Drawing.Bitmap ata
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ata", null); }
        }

        internal static System.Drawing.Bitmap ethernet_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ethernet_green", null); }
        }

        internal static System.Drawing.Bitmap ethernet_grey
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ethernet_grey", null); }
        }

        internal static System.Drawing.Bitmap reload
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reload", null); }
        }

        internal static System.Drawing.Bitmap reload_off
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reload_off", null); }
        }

        internal static System.Drawing.Bitmap play
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play", null); }
        }

        internal static System.Drawing.Bitmap play_off
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play_off", null); }
        }

        internal static System.Drawing.Bitmap save
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save", null); }
        }

        internal static System.Drawing.Bitmap to
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("to", null); }
        }

        internal static System.Drawing.Bitmap settings02
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings02", null); }
        }

        internal static System.Drawing.Bitmap help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help", null); }
        }

        internal static System.Drawing.Bitmap guy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("guy", null); }
        }

        internal static System.Drawing.Bitmap revision
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("revision", null); }
        }

        internal static System.Drawing.Bitmap search
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("search", null); }
        }

        internal static System.Drawing.Bitmap button_grey
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_grey", null); }
        }

        internal static System.Drawing.Bitmap plus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("plus", null); }
        }
    }
}
