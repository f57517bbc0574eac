// Stand-in for the Seldetra service: users from a seed file, random tokens, per-user albums,
// files stored on disk. It reports each user's stored licence values and never changes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldetraServer
{
    public class User
    {
        public string email, password, userid, displayname, licenseinfo;
        public int locked, verified;
    }

    public class Album
    {
        public string id, owner, name, type, access;
        public List<StoredFile> files = new List<StoredFile>();
    }

    public class StoredFile
    {
        public string id, name, mimetype, type, access;
        public long size;
    }

    public class Server
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<User> _users;
        private readonly string _dataFolder;
        private readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        private List<Album> _albums;
        private int _nextId;
        public string BaseAddress { get; private set; }

        public Server(string address, int port, string seedFile, string dataFolder)
        {
            BaseAddress = "http://" + address + ":" + port;
            _listener.Prefixes.Add(BaseAddress + "/");
            _users = JObject.Parse(File.ReadAllText(seedFile))["users"].ToObject<List<User>>();
            _dataFolder = dataFolder;
            Directory.CreateDirectory(Path.Combine(_dataFolder, "files"));
            string store = Path.Combine(_dataFolder, "albums.json");
            _albums = File.Exists(store) ? JsonConvert.DeserializeObject<List<Album>>(File.ReadAllText(store)) : new List<Album>();
            _nextId = _albums.Select(a => int.Parse(a.id)).Concat(_albums.SelectMany(a => a.files).Select(f => int.Parse(f.id))).DefaultIfEmpty(0).Max() + 1;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            _listener.Close();
        }

        private void Handle(HttpListenerContext ctx)
        {
            int http = 200;
            object body;
            try
            {
                Dictionary<string, string> p = ReadParameters(ctx.Request);
                lock (this)
                    body = Dispatch(ctx.Request.Url.AbsolutePath, p, ref http, ctx);
            }
            catch (Exception e)
            {
                http = 500;
                body = new { status = 500, message = e.Message };
            }
            if (body == null)
                return;
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            ctx.Response.StatusCode = http;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private object Dispatch(string path, Dictionary<string, string> p, ref int http, HttpListenerContext ctx)
        {
            User user = Get(p, "access_token") != null && _tokens.ContainsKey(p["access_token"]) ? _tokens[p["access_token"]] : null;
            // A token is valid for its own user only: the e-mail or user id sent with it must match.
            if (user != null && ((p.ContainsKey("email") && p["email"] != user.email) || (p.ContainsKey("userid") && p["userid"] != user.userid)))
                user = null;
            Album album = _albums.FirstOrDefault(a => a.id == Get(p, "albumid"));
            switch (path)
            {
                case "/oauthapi/oauthapi/getToken":
                    User u = _users.FirstOrDefault(x => x.email == Get(p, "email") && x.password == Get(p, "secret"));
                    if (u == null)
                        return new { status = 401 };
                    string token = NewToken();
                    _tokens[token] = u;
                    return new { status = 200, token };
                case "/oauthapi/oauthapi/getLicenseInfo":
                    if (user == null)
                        return new { code = 498 };
                    return new { code = 200, user.licenseinfo, user.locked, user.verified };
                case "/oauthapi/oauthapi/logout":
                    if (user == null)
                        return new { status = 498 };
                    _tokens.Remove(p["access_token"]);
                    return new { status = 200 };
                case "/pn/seldetra/API/getUserID":
                    if (user == null)
                        return new { status = 498 };
                    return new { status = 200, user.userid };
                case "/pn/seldetra/API/getUserAccountDetail":
                    if (user == null)
                        return Unauthorized(ref http);
                    return new { user.userid, user.email, user.displayname, picture = "" };
                case "/pn/seldetra/API/getUserAlbums":
                    if (user == null)
                        return Unauthorized(ref http);
                    return new { albums = _albums.Where(a => a.owner == user.userid).Select(a => new { a.id, a.name, a.type, a.access, count = a.files.Count.ToString() }) };
                case "/pn/seldetra/API/getPublicAlbumIDs":
                    if (user == null)
                        return Unauthorized(ref http);
                    return new { albums = _albums.Where(a => a.access == "1").Select(a => new { a.id, a.name }) };
                case "/pn/register/register/getPublicFiles":
                    if (album == null || album.access != "1")
                    {
                        http = 404;
                        return new { status = 404 };
                    }
                    return FileList(album, ctx);
                case "/pn/seldetra/API/getAllFilesInAlbum":
                    if (user == null || album == null || (album.owner != user.userid && album.access != "1"))
                        return Unauthorized(ref http);
                    return FileList(album, ctx);
                case "/pn/seldetra/API/createAlbumForContents":
                    if (user == null)
                        return new { status = 498 };
                    if (string.IsNullOrWhiteSpace(Get(p, "name")))
                        return new { status = 206 };
                    if (_albums.Any(a => a.owner == user.userid && a.name == p["name"]))
                        return new { status = 302 };
                    Album created = new Album { id = (_nextId++).ToString(), owner = user.userid, name = p["name"], type = Get(p, "type"), access = Get(p, "access") };
                    _albums.Add(created);
                    Save();
                    return new { status = 200, created.id };
                case "/pn/seldetra/API/uploadFile":
                    if (OwnerRefusal(user, album) != null)
                        return OwnerRefusal(user, album);
                    byte[] data = Convert.FromBase64String(Get(p, "data") ?? "");
                    StoredFile file = new StoredFile { id = (_nextId++).ToString(), name = Get(p, "name"), mimetype = Get(p, "mimetype"), type = Get(p, "type"), access = Get(p, "access"), size = data.Length };
                    File.WriteAllBytes(Path.Combine(_dataFolder, "files", file.id), data);
                    album.files.Add(file);
                    Save();
                    return new { status = 200, file.id };
                case "/pn/seldetra/API/deleteAlbum":
                    if (OwnerRefusal(user, album) != null)
                        return OwnerRefusal(user, album);
                    foreach (StoredFile f in album.files)
                        File.Delete(Path.Combine(_dataFolder, "files", f.id));
                    _albums.Remove(album);
                    Save();
                    return new { status = 200 };
                case "/pn/seldetra/API/renameAlbum":
                    if (user == null || album == null || album.owner != user.userid)
                        return Unauthorized(ref http);
                    if (string.IsNullOrWhiteSpace(Get(p, "name")) || _albums.Any(a => a.owner == user.userid && a.name == p["name"] && a != album))
                    {
                        http = 409;
                        return new { status = 409 };
                    }
                    album.name = p["name"];
                    Save();
                    return new { status = 200 };
                default:
                    if (path.StartsWith("/files/") && ServeFile(path.Substring(7), ctx))
                        return null;
                    http = 404;
                    return new { status = 404 };
            }
        }

        // 498 without a signed-in user, 206 without the album, 401 when the album is another user's
        private static object OwnerRefusal(User user, Album album)
        {
            if (user == null)
                return new { status = 498 };
            if (album == null)
                return new { status = 206 };
            if (album.owner != user.userid)
                return new { status = 401 };
            return null;
        }

        private static object Unauthorized(ref int http)
        {
            http = 401;
            return new { status = 401 };
        }

        private object FileList(Album album, HttpListenerContext ctx)
        {
            return new
            {
                albumid = album.id,
                albumname = album.name,
                files = album.files.Select(f => new { f.id, f.name, f.mimetype, url = BaseAddress + "/files/" + f.id })
            };
        }

        private bool ServeFile(string id, HttpListenerContext ctx)
        {
            StoredFile file = _albums.SelectMany(a => a.files).FirstOrDefault(f => f.id == id);
            if (file == null)
                return false;
            byte[] bytes = File.ReadAllBytes(Path.Combine(_dataFolder, "files", file.id));
            ctx.Response.ContentType = file.mimetype;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
            return true;
        }

        private void Save()
        {
            File.WriteAllText(Path.Combine(_dataFolder, "albums.json"), JsonConvert.SerializeObject(_albums, Formatting.Indented));
        }

        private static string NewToken()
        {
            byte[] b = new byte[24];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(b);
            return string.Concat(b.Select(x => x.ToString("x2")));
        }

        private static string Get(Dictionary<string, string> p, string key)
        {
            string v;
            return p.TryGetValue(key, out v) ? v : null;
        }

        /// <summary>
        /// Query (sent unescaped: '+' stays '+'), url-encoded form or multipart form.
        /// </summary>
        private static Dictionary<string, string> ReadParameters(HttpListenerRequest request)
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            foreach (string pair in request.Url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    p[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            if (!request.HasEntityBody)
                return p;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string contentType = request.ContentType ?? "";
            if (contentType.StartsWith("multipart/form-data"))
            {
                string boundary = contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
                foreach (string part in body.Split(new[] { "--" + boundary }, StringSplitOptions.None))
                {
                    int split = part.IndexOf("\r\n\r\n");
                    if (split < 0)
                        continue;
                    string headers = part.Substring(0, split);
                    int n = headers.IndexOf("name=");
                    if (n < 0)
                        continue;
                    string name = headers.Substring(n + 5).Split(';', '\r', '\n')[0].Trim().Trim('"');
                    string value = part.Substring(split + 4);
                    p[name] = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
                }
            }
            else
            {
                foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0)
                        p[Uri.UnescapeDataString(pair.Substring(0, eq).Replace('+', ' '))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                }
            }
            return p;
        }
    }
}
