using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IWatermarkPro
{
    public static partial class utilFileIOAndImage
    {
        #region Watermark model

        /// <summary>
        /// The mark drawn diagonally across every output while the copy is not registered: the
        /// program name and "Not registered", centred, scaled to the picture width, half opaque, with a dark shadow so it shows on light pictures too.
        /// </summary>
        public static WatermarkItem CreateRegisterationWatermark()
        {
            WatermarkItem item = new WatermarkItem();
            item.Type = WatermarkItem.WatermarkTypes.ios_TEXT;
            item.Name = globalDefines.Software;
            item.Text = globalDefines.Software + "\n" + Properties.Resources.InvalidRegistration;
            item.FontName = "Arial";
            item.FontSize = 10;
            item.fontStyle = FontStyle.Bold;
            item.TextColor = Color.White;
            item.BackgroundColor = Color.Transparent;
            item.BorderColor = Color.Transparent;
            item.ShadowColor = Color.Black;
            item.ShadowOffset = 2;
            item.ShadowAngle = 315;
            item.ShadowBlur = 5;
            item.Opacity = 50;
            item.Effect = 1;
            item.TextAlignment = 1;
            item.location = (int)WatermarkItem.WatermarkPosition.Center;
            item.LocationUnit = WatermarkItem.LocationUnits.Percentage;
            item.ScaleOrientation = WatermarkItem.ScaleOrientations.Horizontal;
            item.ScalePercent = 70;
            item.Rotation = -30;
            item.BlendModes = WatermarkItem.BlendingMode.Normal;
            return item;
        }

        /// <summary>
        /// The image format a file is saved in, by its extension.
        /// </summary>
        public static ImageFormat GetImageFileFormats(string imageFilePath)
        {
            return globalDefines.GetImageFormat(imageFilePath);
        }

        #endregion
    }
}
