// Stand-in for the BarcodeLib library: Barcode.Encode for EAN-13 and Bookland (ISBN) codes,
// drawn through the ZXing.Net package.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE { EAN13, BOOKLAND }

    public class Barcode
    {
        /// <summary>The 13 digits encoded by the last Encode, check digit included.</summary>
        public string RawData { get; private set; }

        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            string digits = data.Replace("-", "").Replace(" ", "");
            if (type == TYPE.BOOKLAND)
            {
                // An ISBN-10 drops its own check digit and gets the 978 prefix.
                digits = "978" + digits.Substring(0, 9);
            }
            if (digits.Length > 12)
            {
                digits = digits.Substring(0, 12);
            }
            int sum = 0;
            for (int i = 0; i < 12; i++)
            {
                sum += (digits[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }
            RawData = digits + ((10 - sum % 10) % 10);

            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.EAN_13,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = true, Margin = 0 },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            Bitmap bmp = writer.Write(RawData);
            return bmp;
        }
    }
}
