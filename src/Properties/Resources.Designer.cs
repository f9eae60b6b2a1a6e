namespace 钢筋检测分析软件.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the edit dialogs' icons and the grids' pass/fail
    /// marks.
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
                    resourceMan = new global::System.Resources.ResourceManager("钢筋检测分析软件.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon edit_i
        {
            get
            {
                return (global::System.Drawing.Icon)ResourceManager.GetObject("edit_i");
            }
        }

        internal static global::System.Drawing.Icon underAdd
        {
            get
            {
                return (global::System.Drawing.Icon)ResourceManager.GetObject("underAdd");
            }
        }

        internal static global::System.Drawing.Bitmap pass
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pass");
            }
        }

        internal static global::System.Drawing.Bitmap fail
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("fail");
            }
        }
    }
}
