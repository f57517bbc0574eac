using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using QRCoder;

namespace IWatermarkPro.Watermarks
{
    /// <summary>
    /// A QR code of QRCodeText (QRCoder), drawn like a graphic.
    /// </summary>
    public class QRCodeWatermark : ImageWatermark
    {
        public string QRCodeText { get; set; }

        /// <summary>
        /// 0-3 = L, M, Q, H (the rows of the editor's error correction list).
        /// </summary>
        public int ErrorCorrection { get; set; }

        /// <summary>
        /// generate: makes SourceImage from QRCodeText first; otherwise draws the SourceImage
        /// already set (the stored QR picture).
        /// </summary>
        public void DrawQRCode(bool generate)
        {
            if (generate && !string.IsNullOrEmpty(QRCodeText))
            {
                try
                {
                    SourceImage = CreateQRCodeImage(QRCodeText, ErrorCorrection);
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error while creating QR code. Error detail is:\n\t" + ex.Message, 9);
                }
            }
            DrawSourceImage();
        }

        protected override void Redraw()
        {
            DrawQRCode(!string.IsNullOrEmpty(QRCodeText));
        }

        /// <summary>
        /// The QR code picture (black on white, 10 pixels a module).
        /// </summary>
        public static Bitmap CreateQRCodeImage(string text, int errorCorrection)
        {
            QRCodeGenerator.ECCLevel level;
            switch (errorCorrection)
            {
                case 0: level = QRCodeGenerator.ECCLevel.L; break;
                case 2: level = QRCodeGenerator.ECCLevel.Q; break;
                case 3: level = QRCodeGenerator.ECCLevel.H; break;
                default: level = QRCodeGenerator.ECCLevel.M; break;
            }
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, level))
            {
                byte[] png = new PngByteQRCode(data).GetGraphic(10);
                using (MemoryStream ms = new MemoryStream(png))
                {
                    return new Bitmap(Image.FromStream(ms));
                }
            }
        }

        /// <summary>
        /// To convert to WatermarkItem object; the QR picture is kept in the QRCode folder, since
        /// the batch draws it from its file.
        /// </summary>
        public new WatermarkItem ToWatermarkItem()
        {
            WatermarkItem item = base.ToWatermarkItem();
            item.Text = QRCodeText;
            item.QRCodeError = ErrorCorrection;
            if (SourceImage != null && !string.IsNullOrEmpty(QRCodeText))
            {
                string name;
                using (MD5 md5 = MD5.Create())
                {
                    name = MD5Calculator.ConvertMD5HashValueToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(ErrorCorrection + QRCodeText)));
                }
                string path = Path.Combine(globalDefines.GetQRCodeFolderFullyQualifiedPath(), name + ".png");
                if (!File.Exists(path))
                {
                    SourceImage.Save(path, ImageFormat.Png);
                }
                item.FileRelativePath = "/QRCode/" + name + ".png";
                item.FileFullyQualifiedName = path;
            }
            return item;
        }

        public void ToQRCodeWatermark(WatermarkItem watermarkitem)
        {
            FromWatermarkItem(watermarkitem);
            QRCodeText = watermarkitem.Text;
            ErrorCorrection = watermarkitem.QRCodeError;
        }
    }
}
