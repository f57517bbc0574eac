/*
 * Declares bindings to the native FreeImage library for loading, saving and freeing images in the
 * formats listed by FIF; the handle that FreeImage_Load returns is what FreeImage_Save and
 * FreeImage_Unload take.
 */
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace IWatermarkPro
{
    class CustomImageFormates
    {
        [DllImport(@"packages\FreeImage\FreeImage.dll", EntryPoint = "FreeImage_Load")]
        public static extern int FreeImage_Load(FIF format, string filename, int flags);

        [DllImport(@"packages\FreeImage\FreeImage.dll", EntryPoint = "FreeImage_Unload")]
        public static extern void FreeImage_Unload(int handle);

        [DllImport(@"packages\FreeImage\FreeImage.dll", EntryPoint = "FreeImage_Save")]
        public static extern bool FreeImage_Save(FIF format, int handle, string filename, int flags);
    }

    /// <summary>
    /// FreeImage's FREE_IMAGE_FORMAT values.
    /// </summary>
    public enum FIF
    {
        /// <summary>
        /// These numbers are passed unchanged to the native calls, so each one must match
        /// FreeImage's own format code.
        /// </summary>
        FIF_UNKNOWN = -1,
        FIF_BMP = 0,
        FIF_JPEG = 2,
        FIF_PNG = 13,
        FIF_TIFF = 18,
        FIF_PSD = 20,
        FIF_JP2 = 31
    }
}
