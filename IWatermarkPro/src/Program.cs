using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// The start of the program: the main window, or with -shellapply the quiet watermarking of
    /// the files the Explorer extension passes.
    /// </summary>
    public static class Program
    {
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        private const int RTLD_NOW = 2;

        /// <summary>
        /// [STAThread] iWatermarkPro.exe [iWatermarkPro | -shellapply "preset" "file" ...]
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            InitializeNativeLibraries();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args != null && args.Length >= 2 && args[0].Equals("-shellapply", StringComparison.OrdinalIgnoreCase))
            {
                ShellApply(args[1], args.Skip(2));
                return;
            }
            Application.Run(new frmIWaterMarkPro());
        }

        /// <summary>
        /// Under Mono, Magick.NET's native library carries its own GLib and fontconfig: it must
        /// be loaded before System.Drawing sets up its fonts, and GDI+ must then have its fonts
        /// before the first Magick call. After this the order no longer matters.
        /// </summary>
        public static void InitializeNativeLibraries()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return;
            }
            try
            {
                string native = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "Magick.Native-Q8-arm64.dll" : "Magick.Native-Q8-x64.dll";
                dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, native), RTLD_NOW);
            }
            catch (Exception)
            {
            }
            FontFamily sansSerif = FontFamily.GenericSansSerif;
            Font defaultFont = SystemFonts.DefaultFont;
        }

        /// <summary>
        /// Applies the preset to the files without the main window. The process stays up while
        /// the progress window is open.
        /// </summary>
        public static int ShellApply(string presetFilePath, IEnumerable<string> files)
        {
            List<DragDropImageInfo> images = files.Select(f => new DragDropImageInfo(f, f)).ToList();
            int processedImageCount;
            frmIWaterMarkPro.StartProcessingQuietMode(presetFilePath, images, out processedImageCount);

            // The background window hides itself while the preview is collapsed: the inner
            // progress window tells whether the progress is still shown.
            Form progress = Application.OpenForms.OfType<frmOutputProgressBg>().FirstOrDefault();
            // Hiding the progress window (its only close box) ends quiet mode too.
            while (progress != null && frmIWaterMarkPro.IsFrmOutPutProgressVisible)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return processedImageCount;
        }
    }
}
