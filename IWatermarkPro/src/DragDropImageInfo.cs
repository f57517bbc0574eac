/*
 * Holds the path details of one dropped image. The path as dropped and the full file path are
 * stored as given, and the file's folder and bare name are derived from that path through
 * FileInfo. All of these are fixed at construction; only the previewer flag can change afterwards.
 */
using System.Linq;
using System.IO;

namespace IWatermarkPro
{
    /// <summary>
    /// This class designed and developed to hold drag n drop image file information and 
    /// separate this complete from our GUI application
    /// </summary>
    public class DragDropImageInfo
    {
        private string _dragDropPath;
        private string _imageFullyQualifiedPath;
        private string _imageFolder;
        private string _imageFileNameOnly;

        /// <summary>
        /// FileInfo only parses the path string and does not need the file to exist. A null path
        /// makes FileInfo throw, so the constructor fails.
        /// </summary>
        public DragDropImageInfo(string droppedPath, string fullyQualifiedFilePath)
        {
            _dragDropPath = droppedPath;
            _imageFullyQualifiedPath = fullyQualifiedFilePath;
            _imageFolder = new FileInfo(fullyQualifiedFilePath).DirectoryName;
            _imageFileNameOnly = new FileInfo(fullyQualifiedFilePath).Name;
            // Every new instance starts as a non-preview image; callers switch it on through the
            // setter.
            IsPreviwerImage = false;
            
        }

        public string DragDropPath
        {
            get
            {
                return _dragDropPath;
            }
        }

        public string ImageFullyQualifiedPath
        {
            get
            {
                return _imageFullyQualifiedPath;
            }
        }

        public string ImageFolder
        {
            get
            {
                return _imageFolder;
            }
        }

        public string ImageFileNameOnly
        {
            get
            {
                return _imageFileNameOnly;
            }
        }

        public bool IsPreviwerImage
        {
            get;
            set;
        }
    }
}
