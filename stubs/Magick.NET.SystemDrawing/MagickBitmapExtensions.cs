// Stand-in for Magick.NET.SystemDrawing (not served here): its IMagickImage.Read(Bitmap) and
// ToBitmap() extension methods, done through an in-memory PNG.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;

public static class MagickBitmapExtensions
{
    /// <summary>
    /// Reads the pixels of a System.Drawing bitmap into the Magick image.
    /// </summary>
    public static void Read(this IMagickImage<byte> image, Bitmap bitmap)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            bitmap.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            image.Read(stream, MagickFormat.Png);
        }
    }

    /// <summary>
    /// A System.Drawing bitmap of the Magick image.
    /// </summary>
    public static Bitmap ToBitmap(this IMagickImage<byte> image)
    {
        using (MemoryStream stream = new MemoryStream(image.ToByteArray(MagickFormat.Png)))
        using (Bitmap decoded = new Bitmap(stream))
        {
            return new Bitmap(decoded);
        }
    }
}
