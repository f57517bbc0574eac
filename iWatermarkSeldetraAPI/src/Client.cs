/*
 * Holds the signed-in user's state and turns the service's JSON replies into cached lists.
 * SetUserAlbums fills Albums from the "albums" array. SetFilesInAlbum caches files by album id and
 * writes their number into that album's count. GetAlbumFiles maps an album name back to its id to
 * read that cache, so albums must be loaded before files can be found by name. Public albums and
 * their files have their own caches keyed the same way, and a missing array or an uncached id
 * gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// The signed-in user: credentials, token, ids, licence state and the cached albums and files.
    /// </summary>
    public class Client
    {
        /// <summary>
        /// This is keyed by album id, and each SetFilesInAlbum replaces an entry whole.
        /// </summary>
        private Dictionary<string, List<FileInAlbum>> _filesInAlbum = new Dictionary<string, List<FileInAlbum>>();
        private Dictionary<string, List<FileInAlbum>> _filesInPublicAlbum = new Dictionary<string, List<FileInAlbum>>();
        private List<PublicAlbum> _publicAlbums = new List<PublicAlbum>();

        public string Email { get; set; }
        /// <summary>
        /// The secret is write-only from outside; only GetHashedPassword reads it.
        /// </summary>
        public string Secret { private get; set; }
        public string Token { get; set; }
        public string UserID { get; set; }
        public string LicenseInfo { get; set; }
        public int Locked { get; set; }
        public int Verified { get; set; }
        public AccountDetails AccountDetails { get; set; }
        public List<ClientAlbum> Albums { get; set; }

        public Client()
        {
            AccountDetails = new AccountDetails();
            Albums = new List<ClientAlbum>();
        }

        /// <summary>
        /// MD5 of the UTF-8 secret as lower-case hex, the form the service stores.
        /// </summary>
        public string GetHashedPassword()
        {
            using (MD5 md5 = MD5.Create())
            {
                // A null Secret is hashed as zero bytes instead of throwing. The 16-byte digest
                // becomes 32 hex characters.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Secret ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public bool VerifyToken()
        {
            // This checks only that a token is present, not whether the service still accepts it.
            return !string.IsNullOrEmpty(Token);
        }

        /// <summary>
        /// A verified account with licence information.
        /// </summary>
        public bool IsSeldetraClient()
        {
            // Verified must be exactly 1, so a value of 2 fails, and LicenseInfo must also be
            // non-empty.
            return Verified == 1 && !string.IsNullOrEmpty(LicenseInfo);
        }

        public bool IsClientLocked()
        {
            // Any non-zero value, negative included, counts as locked.
            return Locked != 0;
        }

        public void SetUserAccountDetails(string json)
        {
            // JSON "null" deserializes to null, which is replaced here so that GetPictureURL does
            // not dereference null.
            AccountDetails = JsonConvert.DeserializeObject<AccountDetails>(json) ?? new AccountDetails();
        }

        public string GetPictureURL()
        {
            return AccountDetails.picture;
        }

        public void SetUserAlbums(string json)
        {
            JObject o = JObject.Parse(json);
            Albums = o["albums"] != null ? o["albums"].ToObject<List<ClientAlbum>>() : new List<ClientAlbum>();
        }

        public ClientAlbum GetAlbumFromName(string name)
        {
            // If several albums share a name, the first one in list order wins.
            return Albums.FirstOrDefault(a => a.name == name);
        }

        public string GetAlbumIDFromName(string name)
        {
            ClientAlbum album = GetAlbumFromName(name);
            return album != null ? album.id : "";
        }

        public string GetAlbumItemCount(string name)
        {
            ClientAlbum album = GetAlbumFromName(name);
            // The count is kept as a string and is "0" when the album is unknown or has no count.
            return album != null && album.count != null ? album.count : "0";
        }

        public void DeleteAlbum(string id)
        {
            Albums.RemoveAll(a => a.id == id);
            // This also drops the album's cached files. The public-album cache is not touched.
            _filesInAlbum.Remove(id);
        }

        public void UpdateAlbumName(string id, string newName)
        {
            // Every album with this id is renamed. Cached files stay keyed by id, so GetAlbumFiles
            // finds them under the new name.
            foreach (ClientAlbum album in Albums.Where(a => a.id == id))
                album.name = newName;
        }

        public void SetPublicAlbums(string json)
        {
            JObject o = JObject.Parse(json);
            _publicAlbums = o["albums"] != null ? o["albums"].ToObject<List<PublicAlbum>>() : new List<PublicAlbum>();
        }

        public List<PublicAlbum> GetPublicAlbums()
        {
            return _publicAlbums;
        }

        public void SetFilesInPublicAlbum(string id, string json)
        {
            _filesInPublicAlbum[id] = ReadFiles(json);
        }

        public List<FileInAlbum> GetFilesInPublicAlbum(string id)
        {
            List<FileInAlbum> files;
            return _filesInPublicAlbum.TryGetValue(id, out files) ? files : new List<FileInAlbum>();
        }

        /// <summary>
        /// Caches the album's files and updates its item count.
        /// </summary>
        public void SetFilesInAlbum(string id, string json)
        {
            List<FileInAlbum> files = ReadFiles(json);
            _filesInAlbum[id] = files;
            // The local file count overrides the server's; three cached files set count to "3".
            foreach (ClientAlbum album in Albums.Where(a => a.id == id))
                album.count = files.Count.ToString();
        }

        public List<FileInAlbum> GetAlbumFiles(string name)
        {
            List<FileInAlbum> files;
            return _filesInAlbum.TryGetValue(GetAlbumIDFromName(name), out files) ? files : new List<FileInAlbum>();
        }

        private static List<FileInAlbum> ReadFiles(string json)
        {
            JObject o = JObject.Parse(json);
            return o["files"] != null ? o["files"].ToObject<List<FileInAlbum>>() : new List<FileInAlbum>();
        }
    }
}
