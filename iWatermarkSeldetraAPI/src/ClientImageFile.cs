using System;
using System.IO;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// A local file (watermark or watermarked image) to upload into an album.
    /// </summary>
    public class ClientImageFile : IDisposable
    {
        public string ImagePath { get; set; }
        public string ParentAlbum { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Access { get; set; }

        public string GetImageMimeType()
        {
            switch (Path.GetExtension(ImagePath).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".gif":
                    return "image/gif";
                case ".bmp":
                    return "image/bmp";
                case ".tif":
                case ".tiff":
                    return "image/tiff";
                default:
                    return "application/octet-stream";
            }
        }

        /// <summary>
        /// The file's bytes as base64, read at once so the file may go away after the call.
        /// </summary>
        public string ConvertImageToString()
        {
            return Convert.ToBase64String(File.ReadAllBytes(ImagePath));
        }

        public void Dispose()
        {
        }
    }
}
