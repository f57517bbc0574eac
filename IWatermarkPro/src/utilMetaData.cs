using System.Drawing;
using System.Globalization;
using System.Linq;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    /// <summary>
    /// The output resolution chosen on the resizing panel.
    /// </summary>
    public static class utilMetaData
    {
        /// <summary>
        /// The dpi of the resample choice ("72 dpi" gives 72); 96 when it holds no number.
        /// </summary>
        public static double GetSelectedResolutionFromResizingPanel()
        {
            string value = Settings.Default.comboBoxResampleResolution ?? string.Empty;
            double dpi;
            if (double.TryParse(new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), NumberStyles.Float, CultureInfo.InvariantCulture, out dpi) && dpi > 0)
            {
                return dpi;
            }
            return 96;
        }

        /// <summary>
        /// Gives the image the resample resolution when resampling to a dpi value is on.
        /// </summary>
        public static void SetResolution(Image image)
        {
            Bitmap bitmap = image as Bitmap;
            if (bitmap != null && Settings.Default.checkBoxResampleImages && Settings.Default.comboBoxResampleResolution != globalDefines.sameAsInput)
            {
                float dpi = (float)GetSelectedResolutionFromResizingPanel();
                bitmap.SetResolution(dpi, dpi);
            }
        }
    }
}
