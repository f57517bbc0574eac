/*
 * Lazily creates one ResourceManager over the assembly's embedded resources named
 * iWatermarkProExtension.Properties.Resources and reads the icon_16_FINAL bitmap through it.
 */
namespace iWatermarkProExtension.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on the first read and reused by every later access.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("iWatermarkProExtension.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap icon_16_FINAL
        {
            // GetObject gives null when no resource has that name, and the cast then passes the
            // null on.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_FINAL"); }
        }
    }
}
