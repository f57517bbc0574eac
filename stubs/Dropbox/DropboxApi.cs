// Stand-in for the retired Dropbox v1 client (files API). The account is a local folder: the
// appSettings key "DropboxAccountFolder", by default "Dropbox" under the program's data folder.
// The consumer key, secret and token are ignored.
using System;
using System.Configuration;
using System.IO;
using Newtonsoft.Json.Linq;

namespace IWatermarkPro
{
    public class DropboxApi
    {
        public DropboxApi(string consumerKey, string consumerSecret, OAuthToken accessToken)
        {
        }

        public static string AccountFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["DropboxAccountFolder"];
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "iWatermark Pro", "Dropbox");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        // root is "dropbox" (the whole account); path is relative to it, with '/' separators.
        private static string LocalPath(string root, string path)
        {
            return Path.Combine(AccountFolder, path.Trim('/').Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Null when the local file does not exist.
        /// </summary>
        public FileSystemInfo UploadFile(string root, string path, string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            string target = LocalPath(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
            return new FileSystemInfo(path, null);
        }

        /// <summary>
        /// Null when the account has no such file.
        /// </summary>
        public FileSystemInfo DownloadFile(string root, string path)
        {
            string source = LocalPath(root, path);
            if (!File.Exists(source))
            {
                return null;
            }
            return new FileSystemInfo(path, File.ReadAllBytes(source));
        }

        /// <summary>
        /// Null when the account has no such file or folder.
        /// </summary>
        public FileSystemInfo Delete(string root, string path)
        {
            string target = LocalPath(root, path);
            if (File.Exists(target))
            {
                File.Delete(target);
            }
            else if (Directory.Exists(target))
            {
                Directory.Delete(target, true);
            }
            else
            {
                return null;
            }
            return new FileSystemInfo(path, null);
        }

        /// <summary>
        /// Throws when the folder exists, as the service did.
        /// </summary>
        public FileSystemInfo CreateFolder(string root, string path)
        {
            string target = LocalPath(root, path);
            if (Directory.Exists(target))
            {
                throw new IOException("A folder already exists at '" + path + "'.");
            }
            Directory.CreateDirectory(target);
            return new FileSystemInfo(path, null);
        }

        /// <summary>
        /// JSON with the link in "url": the file's own file:// address.
        /// </summary>
        public string GetSharedUrlByHttpPost(string root, string path)
        {
            string target = LocalPath(root, path);
            if (!File.Exists(target) && !Directory.Exists(target))
            {
                throw new FileNotFoundException("No file at '" + path + "'.", path);
            }
            JObject response = new JObject();
            response["url"] = new Uri(target).AbsoluteUri;
            return response.ToString();
        }
    }

    /// <summary>
    /// The metadata of one file or folder, with the bytes of a downloaded file.
    /// </summary>
    public class FileSystemInfo
    {
        public FileSystemInfo(string path, byte[] data)
        {
            Path = path;
            Data = data;
        }

        public string Path { get; private set; }
        public byte[] Data { get; private set; }

        public void Save(string path)
        {
            File.WriteAllBytes(path, Data);
        }
    }
}
