/*
 * Wraps a remote web API for a user who logs in, manages albums and uploads images and watermarks.
 * Each request method renews a static HttpClient, then sends either a GET with a query string or a
 * POST with form content. The JSON reply is parsed in chained task continuations, and the outcome
 * goes to the _reply, _loadAlbumsReply or _loadFilesInPublicAlbumReply delegates rather than to a
 * return value. Session state lives in the Endclient object that Login creates. The login chain
 * getToken, GetLicenceInfo, GetUserID and getUserAccountDetails fills it one step at a time, each
 * step starting the next only after its own reply passes. The Load and Get getters send nothing
 * and read what those requests stored.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Net;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// Holds one user session and turns each public call into an HTTP request whose result arrives
    /// later through a callback. Callers assign the reply delegates before starting any request,
    /// because the completion and failure paths invoke them from task continuations after the
    /// calling method has already returned.
    /// </summary>
    public class APIMessages
    {
        /// <summary>
        /// Session shared by all requests. It is null until Login assigns a new Client, which then
        /// holds the email, secret, token, user id, licence flags and cached album data that
        /// requests read and continuations write. IsUserLogin checks it for null; the other methods
        /// use it directly. Inside a request method's try block, a missing session therefore
        /// becomes a Fail reply, while the plain getters throw.
        /// </summary>
        private Client Endclient;
        /// <summary>
        /// Invoked by getUserAlbums with MessageStatus.Success and the session's album list once
        /// the reply has been parsed; failures of that request go to _reply instead.
        /// </summary>
        public LoadAlbumsReply _loadAlbumsReply { get; set; }
        /// <summary>
        /// General completion callback taking the operation (a _responseBy value), a code and a
        /// text. Success passes MessageStatus.Success with SUCCESS; a refusal in the JSON body
        /// passes the body's status value with an empty text, e.g. 401 arrives as 401; an exception
        /// passes MessageStatus.Fail with the exception's text.
        /// </summary>
        public Reply _reply { get; set; }
        /// <summary>
        /// Invoked by GetAllFilesInPublicAlbum with the album id and name taken from the reply body
        /// and the files the session stored under that id.
        /// </summary>
        public LoadFilesInPublicAlbumReply _loadFilesInPublicAlbumReply { get; set; }
        /// <summary>
        /// Creates no session; Login must run before any method that reads Endclient.
        /// </summary>
        public APIMessages()
        {
        }
        /// <summary>
        /// Answered from the session alone with no request, so it throws if Login has not run.
        /// </summary>
        public string GetAlbumItemsCount(String _albumName)
        {
            return Endclient.GetAlbumItemCount(_albumName);
        }
        /// <summary>
        /// Looks the album up in the session's cached albums; nothing is fetched from the server
        /// here.
        /// </summary>
        public ClientAlbum GetAlbumFromName(string _albumName)
        {
            return Endclient.GetAlbumFromName(_albumName);
        }

        /// <summary>
        /// Passed straight to the session; no request is made.
        /// </summary>
        public string GetPictureURL()
        {
            return Endclient.GetPictureURL();
        }
        //General Functions
        public bool IsUserLogin()
        {
            // True only when a session exists and its token passes Client.VerifyToken, so a caller
            // that never logged in gets false instead of an exception.
            if (Endclient != null)
                return Endclient.VerifyToken();
            else
                return false;
        }
        /// <summary>
        /// Tells the server to end the token's session and reports the outcome through _reply with
        /// _responseBy.Logout.
        /// </summary>
        public void Logout()
        {
            try
            {
                // DisposeInstance runs before Instance is touched. HttpClient refuses BaseAddress
                // changes once it has sent a request, so the assignment below relies on Instance
                // being a client that has not yet been used.
                SeldetraHttpClient.DisposeInstance();
                String data = "?access_token=" + Endclient.Token + "&email=" + Endclient.Email;
                // BaseAddress holds the full endpoint path and the request passes only a query. A
                // relative reference made of just a query keeps the base path, so the call goes to
                // the logout endpoint followed by ?access_token=...&email=....
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/oauthapi/oauthapi/logout");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // GetAsync returns at once, so Logout returns before the server answers.
                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            // Result rethrows a failed send wrapped in AggregateException, which
                            // the catch below reports as Fail with that exception's message.
                            var response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            // Reading the body is itself asynchronous, so parsing waits in a
                            // second continuation.
                            read.ContinueWith((readTask) =>
                            {
                                string responseinfo = readTask.Result;
                                JObject responsejobject = JObject.Parse(responseinfo);
                                // The outcome comes from the status field of the JSON body, not
                                // the HTTP status line. A body of {"status":200} counts as success
                                // even if the line said otherwise, and int.Parse needs that field
                                // to be integer text.
                                int responseCode = int.Parse(responsejobject["status"].ToString());
                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    _reply(_responseBy.Logout, (int)MessageStatus.Success, "SUCCESS");
                                }
                                else
                                {
                                    _reply(_responseBy.Logout, responseCode, "");
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.Logout, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                
                // Catches failures raised before the request is sent, such as a null Endclient
                // when Login has not run.
                _reply(_responseBy.Logout, (int)MessageStatus.Fail, e.Message);
            }
        }

        /// <summary>
        /// Stores the credentials in a new session and starts the login chain. It returns true once
        /// the token request has been started; the real login result arrives later through _reply
        /// with _responseBy.Login.
        /// </summary>
        public bool Login(string userID, string secret)
        {
            // A new Client replaces any previous session, so an earlier token, user id and cached
            // albums are no longer referenced by this object.
            Endclient = new Client();
            Endclient.Email = userID;
            Endclient.Secret = secret;
            try
            {
                // getToken reports its own failures through _reply, so this catch only sees
                // exceptions that escape it.
                getToken();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// First login step. Asks for a token using the stored email and hashed secret, and on
        /// success hands over to GetLicenceInfo.
        /// </summary>
        public void getToken()
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                // The secret is sent as GetHashedPassword returns it rather than the raw Secret;
                // the query is appended to the getToken endpoint in the same way as in Logout.
                String data = "?email=" + Endclient.Email + "&secret=" + Endclient.GetHashedPassword();
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/oauthapi/oauthapi/getToken");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                
                var request =                
                     SeldetraHttpClient.Instance.GetAsync(data);
                // Same two-stage pattern as Logout: one continuation for the response, one for the
                // body text.
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {
                                string responseinfo = readTask.Result;
                                JObject responsejobject = JObject.Parse(responseinfo);
                                // As in the other handlers, success is decided by the body's
                                // status field.
                                int responseCode = int.Parse(responsejobject["status"].ToString());
                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    // The token is stored on the session before VerifyToken is
                                    // called without arguments, and every later request reads it
                                    // from Endclient.Token.
                                    Endclient.Token = responsejobject["token"].ToString();
                                    // If VerifyToken returns false here, no further request is
                                    // made and no Login callback is raised.
                                    if (Endclient.VerifyToken())
                                    {
                                        GetLicenceInfo();
                                    }
                                }
                                else
                                {
                                    // A refusal passes the body's status value on unchanged, e.g.
                                    // 403 arrives as code 403 with an empty text.
                                    _reply(_responseBy.Login, responseCode, "");
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
            }
        }
        /// <summary>
        /// Second login step. Fetches licence data, then decides whether the chain may continue to
        /// GetUserID.
        /// </summary>
        public void GetLicenceInfo()
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                // Uses the token stored by getToken, so this step only makes sense after that one
                // has succeeded.
                String data = "?email=" + Endclient.Email + "&access_token=" + Endclient.Token;
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/oauthapi/oauthapi/getLicenseInfo");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {
                                string responseinfo = readTask.Result;
                                JObject responsejobject = JObject.Parse(responseinfo);
                                // This handler reads a field named code, unlike the status field
                                // read by the other handlers.
                                int responseCode = int.Parse(responsejobject["code"].ToString());

                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    // LicenseInfo, Locked and Verified are written to the session
                                    // before the checks below run. Locked and Verified must be
                                    // integer text, or int.Parse throws.
                                    Endclient.LicenseInfo = responsejobject["licenseinfo"].ToString();
                                    Endclient.Locked = int.Parse(responsejobject["locked"].ToString());
                                    Endclient.Verified = int.Parse(responsejobject["verified"].ToString());
                                    // The checks run in order: client type, then token, then lock
                                    // state. The first one to fail ends the login with a Fail
                                    // reply naming it (Invalid Client, Invalid Token or Client
                                    // Locked); GetUserID starts only if all three pass.
                                    if (Endclient.IsSeldetraClient())
                                    {
                                        if (Endclient.VerifyToken())
                                        {
                                            if (!Endclient.IsClientLocked())
                                            {
                                                GetUserID();
                                            }
                                            else
                                            {
                                                _reply(_responseBy.Login, (int)MessageStatus.Fail, "Client Locked");
                                            }
                                        }
                                        else
                                        {
                                            _reply(_responseBy.Login, (int)MessageStatus.Fail, "Invalid Token");
                                        }
                                    }
                                    else
                                    {
                                        _reply(_responseBy.Login, (int)MessageStatus.Fail, "Invalid Client");
                                    }
                                }
                                else
                                {
                                    // A non-200 code from the licence endpoint is passed on as the
                                    // reply code with an empty text.
                                    _reply(_responseBy.Login, responseCode, "");
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
            }
        }

        /// <summary>
        /// Third login step. Looks up the account's user id from the email and token.
        /// </summary>
        public void GetUserID()
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                String data = "?email=" + Endclient.Email + "&access_token=" + Endclient.Token;
                // From here on, account and album calls go to paths under /pn/seldetra/API instead
                // of /oauthapi.
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/pn/seldetra/API/getUserID");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {
                                string responseinfo = readTask.Result;
                                JObject responsejobject = JObject.Parse(responseinfo);
                                int responseCode = int.Parse(responsejobject["status"].ToString());

                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    // UserID is sent as userid by getUserAccountDetails,
                                    // getUserAlbums, CreateAlbum, DeleteAlbum, RenameAlbum and
                                    // both uploads, so it is set before the next step starts.
                                    Endclient.UserID = responsejobject["userid"].ToString();
                                    getUserAccountDetails();
                                }
                                else
                                {
                                    _reply(_responseBy.Login, responseCode, "");
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
            }
        }
        /// <summary>
        /// Last login step. Loads the account details into the session and, on success, raises the
        /// one Success reply for _responseBy.Login.
        /// </summary>
        private void getUserAccountDetails()
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                // This request identifies the account by userid rather than email, using the id
                // stored by GetUserID.
                String data = "?userid=" + Endclient.UserID + "&access_token=" + Endclient.Token;
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/pn/seldetra/API/getUserAccountDetail");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            // EnsureSuccessStatusCode throws for any non-2xx HTTP status, so such
                            // a response is reported from the catch below as Fail with the
                            // exception message. Unlike the earlier steps, this handler does not
                            // read a status field from the body.
                            response.EnsureSuccessStatusCode();
                            if (response.IsSuccessStatusCode)
                            {
                                var read = response.Content.ReadAsStringAsync();
                                read.ContinueWith((readTask) =>
                                {
                                    string responseinfo = readTask.Result;
                                    // Parsing the raw body is left to
                                    // Client.SetUserAccountDetails; GetUserDisplayName later reads
                                    // Endclient.AccountDetails, which no code in this class sets
                                    // directly.
                                    Endclient.SetUserAccountDetails(responseinfo);
                                    // Success is reported only after the details are stored, so
                                    // the caller can read the session as soon as this callback
                                    // arrives.
                                    _reply(_responseBy.Login, (int)MessageStatus.Success, "SUCCESS");
                                });
                            }
                            else
                            {
                                _reply(_responseBy.Login, (int)response.StatusCode, response.ReasonPhrase);
                            }
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.Login, (int)MessageStatus.Fail, e.Message);
            }
        }


        //Albums

        public String GetUserDisplayName()
        {
            // Reads the display name from the session's account details without any request;
            // throws if Endclient is null.
            return Endclient.AccountDetails.displayname;
        }
        /// <summary>
        /// Fetches the user's albums. On success the parsed list goes to _loadAlbumsReply rather
        /// than _reply; failures go to _reply with _responseBy.LoadUserAlbums.
        /// </summary>
        public void getUserAlbums()
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                // Identified by userid and token, both filled in during login.
                String data = "?userid=" + Endclient.UserID + "&access_token=" + Endclient.Token;
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/pn/seldetra/API/getUserAlbums");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            // A non-2xx HTTP status throws here and ends in the catch below as a
                            // Fail reply.
                            response.EnsureSuccessStatusCode();
                            if (response.IsSuccessStatusCode)
                            {
                                var read = response.Content.ReadAsStringAsync();
                                read.ContinueWith((readTask) =>
                                {
                                    string responseinfo = readTask.Result;
                                    // SetUserAlbums parses the body into the session before the
                                    // callback, so the list handed over already holds the new
                                    // data.
                                    Endclient.SetUserAlbums(responseinfo);
                                    // The callback receives Endclient.Albums as it stands after
                                    // parsing; CreateAlbum later adds to this same property.
                                    _loadAlbumsReply((int)MessageStatus.Success, Endclient.Albums);
                                });
                            }
                            else
                            {
                                _reply(_responseBy.LoadUserAlbums, (int)response.StatusCode, response.ReasonPhrase);
                            }
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.LoadUserAlbums, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.LoadUserAlbums, (int)MessageStatus.Fail, e.Message);
            }
        }

        //Public Albums
        public List<PublicAlbum> LoadPublicAlbums()
        {
            // Sends no request and returns what the last successful GetPublicAlbums stored in the
            // session.
            return Endclient.GetPublicAlbums();
        }

        /// <summary>
        /// Requests the public album ids using only the access token, stores them through
        /// SetPublicAlbums and signals Success for LoadPublicAlbums. The caller then reads the list
        /// with LoadPublicAlbums.
        /// </summary>
        public void GetPublicAlbums()
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                String data = "?access_token=" + Endclient.Token;
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/pn/seldetra/API/getPublicAlbumIDs");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            response.EnsureSuccessStatusCode();
                            if (response.IsSuccessStatusCode)
                            {
                                var read = response.Content.ReadAsStringAsync();
                                read.ContinueWith((readTask) =>
                                {
                                    string responseinfo = readTask.Result;
                                    // The parsed albums stay in the session; only a status and
                                    // SUCCESS are sent to the caller.
                                    Endclient.SetPublicAlbums(responseinfo);
                                    _reply(_responseBy.LoadPublicAlbums, (int)MessageStatus.Success, "SUCCESS");
                                });
                            }
                            else
                            {
                                _reply(_responseBy.LoadPublicAlbums, (int)response.StatusCode, response.ReasonPhrase);
                            }
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.LoadPublicAlbums, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.LoadPublicAlbums, (int)MessageStatus.Fail, e.Message);
            }
        }

        /// <summary>
        /// Lists the files of one public album. Unlike the other calls, it sends only the album id,
        /// with no token, to a path under /pn/register/register.
        /// </summary>
        public void GetAllFilesInPublicAlbum(PublicAlbum _publicAlbum)
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                // Only the id of the passed album is used; its other fields play no part in the
                // request.
                String data = "?albumid=" + _publicAlbum.id;
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/pn/register/register/getPublicFiles");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            response.EnsureSuccessStatusCode();
                            if (response.IsSuccessStatusCode)
                            {
                                var read = response.Content.ReadAsStringAsync();
                                read.ContinueWith((readTask) =>
                                {
                                    string responseinfo = readTask.Result;
                                    JObject responsejobject = JObject.Parse(responseinfo);
                                    // The id and name passed to the callback are read from the
                                    // response body, not from _publicAlbum.
                                    String albumId = responsejobject["albumid"].ToString();
                                    String albumName = responsejobject["albumname"].ToString();
                                    // Files are stored under the id returned by the server and
                                    // read back with that same id for the callback, so storage and
                                    // lookup agree even if it differs from _publicAlbum.id.
                                    Endclient.SetFilesInPublicAlbum(albumId, responseinfo);
                                    _loadFilesInPublicAlbumReply((int)MessageStatus.Success, albumId, albumName, Endclient.GetFilesInPublicAlbum(albumId));
                                });
                            }
                            else
                            {
                                _reply(_responseBy.LoadFilesInPublicAlbums, (int)response.StatusCode, response.ReasonPhrase);
                            }
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.LoadFilesInPublicAlbums, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.LoadFilesInPublicAlbums, (int)MessageStatus.Fail, e.Message);
            }
        }


        //Albums

        public List<FileInAlbum> LoadAlbumFiles(String _albumName)
        {
            // Sends no request and returns the files GetAllFilesInAlbum stored for that album
            // name.
            return Endclient.GetAlbumFiles(_albumName);
        }
        /// <summary>
        /// Loads the files of one of the user's albums, chosen by name. The name is turned into an
        /// id through the session, so this relies on Endclient already knowing that album name.
        /// </summary>
        public void GetAllFilesInAlbum(string _albumName)
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();

                // The album id is resolved before the request is built; the query carries the id
                // and token but no userid.
                String data = "?albumid=" + Endclient.GetAlbumIDFromName(_albumName) + "&access_token=" + Endclient.Token;
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress + "/pn/seldetra/API/getAllFilesInAlbum");
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var request =
                     SeldetraHttpClient.Instance.GetAsync(data);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            response.EnsureSuccessStatusCode();
                            if (response.IsSuccessStatusCode)
                            {
                                var read = response.Content.ReadAsStringAsync();
                                read.ContinueWith((readTask) =>
                                {
                                    string responseinfo = readTask.Result;
                                    JObject responsejobject = JObject.Parse(responseinfo);
                                    String albumId = responsejobject["albumid"].ToString();
                                    responsejobject["albumname"].ToString();

                                    // Files are stored under the album id returned in the body;
                                    // the caller is told only Success and reads them with
                                    // LoadAlbumFiles by name.
                                    Endclient.SetFilesInAlbum(albumId, responseinfo);
                                    _reply(_responseBy.LoadFilesInAlbum, (int)MessageStatus.Success, "SUCCESS");
                                });
                            }
                            else
                            {
                                _reply(_responseBy.LoadFilesInAlbum, (int)response.StatusCode, response.ReasonPhrase);
                            }
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.LoadFilesInAlbum, (int)MessageStatus.Fail, e.Message);
                        }
                    });


            }
            catch (Exception e)
            {
                _reply(_responseBy.LoadFilesInAlbum, (int)MessageStatus.Fail, e.Message);
            }
        }


        /// <summary>
        /// Creates an album on the server from form-encoded fields and, on success, adds it to the
        /// session so no list reload is needed.
        /// </summary>
        public void CreateAlbum (string _albumName, string _albumType, string _accessType)
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                // Here BaseAddress is only the service base; the post path below starts with a
                // slash, so it resolves from the root of that host.
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress);
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Sends the caller's type and access strings as they are; the server decides
                // whether they are valid.
                var parameters = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("userid", Endclient.UserID),
                    new KeyValuePair<string, string>("access_token", Endclient.Token),
                    new KeyValuePair<string, string>("name", _albumName),
                    new KeyValuePair<string, string>("type", _albumType),
                    new KeyValuePair<string, string>("access", _accessType),
                };
                // FormUrlEncodedContent percent-encodes names and values, so an album name
                // containing spaces or & arrives intact.
                var content = new FormUrlEncodedContent(parameters);
                var request =
                     SeldetraHttpClient.Instance.PostAsync("/pn/seldetra/API/createAlbumForContents", content);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {
                                string data = readTask.Result;
                                JObject responsejobject = JObject.Parse(data);
                                int responseCode = int.Parse(responsejobject["status"].ToString());

                                // The body's status field decides the result, as in the GET
                                // handlers.
                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    // The local album takes its id from the reply and its name,
                                    // type and access from the arguments, so the session knows the
                                    // new album without fetching the list again.
                                    ClientAlbum newAlbum = new ClientAlbum();
                                    newAlbum.id = responsejobject["id"].ToString();
                                    newAlbum.name = _albumName;
                                    newAlbum.type = _albumType;
                                    newAlbum.access = _accessType;
                                    Endclient.Albums.Add(newAlbum);
                                    _reply(_responseBy.CreateAlbum, (int)MessageStatus.Success, "SUCCESS");
                                }
                                else
                                {
                                    _reply(_responseBy.CreateAlbum, responseCode, "");
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.CreateAlbum, (int)MessageStatus.Fail, e.Message);
                        }
                    });
            }
            catch (Exception e)
            {
                _reply(_responseBy.CreateAlbum, (int)MessageStatus.Fail, e.Message);
            }
        }

        /// <summary>
        /// Builds a file description from the arguments and hands it to UploadPicture. Type and
        /// access travel as decimal text, e.g. imageType 2 is sent as "2".
        /// </summary>
        public void UploadImage(string imagePath, string imageName, string albumName, int imageType, int imageAccess)
        {
            ClientImageFile image = new ClientImageFile();
            image.ImagePath = imagePath;
            image.ParentAlbum = albumName;
            image.Name = imageName;
            image.Type = imageType.ToString();
            image.Access = imageAccess.ToString();
            UploadPicture(image);
        }
        /// <summary>
        /// Same as UploadImage, but sent through the watermark client and reported with
        /// _responseBy.UploadWatermark.
        /// </summary>
        public void UploadWatermark(string watermarkPath, string watermarkName, string albumName, int watermarkType, int watermarkAccess)
        {
            // The private UploadWatermark reads every field, image data included, into its form
            // parameters before PostAsync is called, so those values are taken before this using
            // block disposes the file.
            using (ClientImageFile watermark = new ClientImageFile())
            {
                watermark.ImagePath = watermarkPath;
                watermark.ParentAlbum = albumName;
                watermark.Name = watermarkName;
                watermark.Type = watermarkType.ToString();
                watermark.Access = watermarkAccess.ToString();
                UploadWatermark(watermark);
            }
        }
        /// <summary>
        /// Posts a watermark file as multipart form data and reports the body's status through
        /// _reply.
        /// </summary>
        private void UploadWatermark(ClientImageFile watermarkFile)
        {
            try
            {
                // Watermark uploads use SeldetraWatermarkHttpClient rather than SeldetraHttpClient,
                // so the DisposeInstance calls made by other operations do not replace this
                // client.
                SeldetraWatermarkHttpClient.DisposeInstance();
                SeldetraWatermarkHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress);
                SeldetraWatermarkHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraWatermarkHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
               

                // The image goes as the string from ConvertImageToString in a part named data,
                // with its mime type beside it. The album is given by the id looked up from
                // ParentAlbum.
                var parameters = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("userid", Endclient.UserID),
                    new KeyValuePair<string, string>("access_token", Endclient.Token),
                    new KeyValuePair<string, string>("albumid", Endclient.GetAlbumIDFromName(watermarkFile.ParentAlbum)),
                    new KeyValuePair<string, string>("mimetype", watermarkFile.GetImageMimeType()),
                    new KeyValuePair<string, string>("data", watermarkFile.ConvertImageToString()),
                    new KeyValuePair<string, string>("name", watermarkFile.Name),
                    new KeyValuePair<string, string>("type", watermarkFile.Type),
                    new KeyValuePair<string, string>("access", watermarkFile.Access),
                };

                // Each pair becomes its own StringContent part named by its key, so the server
                // receives eight form fields.
                var content = new MultipartFormDataContent();
                foreach (var param in parameters)
                {
                    content.Add(new StringContent(param.Value), param.Key);
                }
                // Same upload path as UploadPicture; only the client instance and the _responseBy
                // value differ.
                var request =
                    SeldetraWatermarkHttpClient.Instance.PostAsync("/pn/seldetra/API/uploadFile", content);
                
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {

                                string data = readTask.Result;
                                JObject responsejobject = JObject.Parse(data);
                                // Success is judged from the body's status field, not the HTTP
                                // status.
                                int responseCode = int.Parse(responsejobject["status"].ToString());

                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    _reply(_responseBy.UploadWatermark, (int)MessageStatus.Success, "SUCCESS");
                                }
                                else
                                {
                                    _reply(_responseBy.UploadWatermark, responseCode, "");
                                }
                            });
                        }
                        catch (Exception e)
                        {                            
                            _reply(_responseBy.UploadWatermark, (int)MessageStatus.Fail, e.Message);
                        }
                    });
            }
            catch (Exception e)
            {
                _reply(_responseBy.UploadWatermark, (int)MessageStatus.Fail, e.Message);
            }
        }

        /// <summary>
        /// Posts an image with the same eight multipart fields as UploadWatermark, through
        /// SeldetraWatermarkedImageHttpClient. The login and album calls renew only
        /// SeldetraHttpClient, not this client.
        /// </summary>
        private void UploadPicture(ClientImageFile file)
        {
            try
            {
                // Renewed per upload so BaseAddress can be set on a client that has not yet sent a
                // request.
                SeldetraWatermarkedImageHttpClient.DisposeInstance();
                SeldetraWatermarkedImageHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress);
                SeldetraWatermarkedImageHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraWatermarkedImageHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                
                // ConvertImageToString and GetImageMimeType run here, before the request is sent,
                // so any failure reading the file is caught by the outer handlers.
                var parameters = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("userid", Endclient.UserID),
                    new KeyValuePair<string, string>("access_token", Endclient.Token),
                    new KeyValuePair<string, string>("albumid", Endclient.GetAlbumIDFromName(file.ParentAlbum)),
                    new KeyValuePair<string, string>("mimetype", file.GetImageMimeType()),
                    new KeyValuePair<string, string>("data", file.ConvertImageToString()),
                    new KeyValuePair<string, string>("name", file.Name),
                    new KeyValuePair<string, string>("type", file.Type),
                    new KeyValuePair<string, string>("access", file.Access),
                };

                
                var content = new MultipartFormDataContent();
                foreach (var param in parameters)
                {
                    content.Add(new StringContent(param.Value), param.Key);
                }
                var request =
                     SeldetraWatermarkedImageHttpClient.Instance.PostAsync("/pn/seldetra/API/uploadFile", content);
                
                
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {

                                string data = readTask.Result;
                                JObject responsejobject = JObject.Parse(data);
                                int responseCode = int.Parse(responsejobject["status"].ToString());

                                // A body status of 200 gives Success; any other value is passed on
                                // as the code with an empty text.
                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    _reply(_responseBy.UploadPicture, (int)MessageStatus.Success, "SUCCESS");
                                }
                                else
                                {
                                    _reply(_responseBy.UploadPicture, responseCode, "");
                                }
                            });
                        }
                        catch(TaskCanceledException tce)
                        {
                            // TaskCanceledException is caught before the general handler because
                            // C# requires the more specific type first; both report Fail with the
                            // message.
                            _reply(_responseBy.UploadPicture, (int)MessageStatus.Fail, tce.Message);
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.UploadPicture, (int)MessageStatus.Fail, e.Message);
                        }
                    });
            }
            catch(TaskCanceledException tce)
            {
                _reply(_responseBy.UploadPicture, (int)MessageStatus.Fail, tce.Message);
            }
            catch (Exception e)
            {
                // This handler passes the exception's stack trace as the reply text instead of its
                // message.
                _reply(_responseBy.UploadPicture, (int)MessageStatus.Fail, e.StackTrace);
            }
        }

        /// <summary>
        /// Deletes an album by name. The id is looked up in the session before posting, and the
        /// local copy is removed only after the body's status is 200.
        /// </summary>
        public void DeleteAlbum(string _albumName)
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress);
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var parameters = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("userid", Endclient.UserID),
                    new KeyValuePair<string, string>("access_token", Endclient.Token),
                    new KeyValuePair<string, string>("albumid", Endclient.GetAlbumIDFromName(_albumName))
                };

                // Sent form-encoded, like CreateAlbum and RenameAlbum, rather than as multipart
                // data.
                var content = new FormUrlEncodedContent(parameters);

                var request =
                    SeldetraHttpClient.Instance.PostAsync("/pn/seldetra/API/deleteAlbum", content);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            var read = response.Content.ReadAsStringAsync();
                            read.ContinueWith((readTask) =>
                            {
                                string data = readTask.Result;
                                JObject responsejobject = JObject.Parse(data);
                                int responseCode = int.Parse(responsejobject["status"].ToString());

                                if (responseCode == (int)HttpStatusCode.OK)
                                {
                                    // GetAlbumIDFromName is called again rather than reusing the
                                    // id that was sent, so this lookup runs against the session as
                                    // it is when the reply arrives.
                                    Endclient.DeleteAlbum(Endclient.GetAlbumIDFromName(_albumName));
                                    _reply(_responseBy.DeleteAlbum, (int)MessageStatus.Success, "SUCCESS");
                                }
                                else
                                {
                                    _reply(_responseBy.DeleteAlbum, responseCode, "");
                                }
                            });

                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.DeleteAlbum, (int)MessageStatus.Fail, e.Message);
                        }
                    });
            }
            catch (Exception e)
            {
                _reply(_responseBy.DeleteAlbum, (int)MessageStatus.Fail, e.Message);
            }
        }
        /// <summary>
        /// Renames an album on the server, then in the session.
        /// </summary>
        public void RenameAlbum(string _albumOldName, string _albumNewName)
        {
            try
            {
                SeldetraHttpClient.DisposeInstance();
                SeldetraHttpClient.Instance.BaseAddress = new Uri(SeldetraService.BaseAddress);
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Clear();
                SeldetraHttpClient.Instance.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var parameters = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("userid", Endclient.UserID),
                    new KeyValuePair<string, string>("access_token", Endclient.Token),
                    new KeyValuePair<string, string>("albumid", Endclient.GetAlbumIDFromName(_albumOldName)),
                    new KeyValuePair<string, string>("name", _albumNewName),
                };
                var content = new FormUrlEncodedContent(parameters);
                var request =
                     SeldetraHttpClient.Instance.PostAsync("/pn/seldetra/API/renameAlbum", content);
                request.ContinueWith(
                    (requestTask) =>
                    {
                        try
                        {
                            HttpResponseMessage response = requestTask.Result;
                            // Any non-2xx status throws here and ends as a Fail reply. Unlike
                            // CreateAlbum and DeleteAlbum, the body's status field is not checked.
                            response.EnsureSuccessStatusCode();
                            response.Content.ReadAsStringAsync()
                                        .ContinueWith((readTask) =>
                                        {
                                            if (response.IsSuccessStatusCode)
                                            {
                                                string responseinfo = readTask.Result;

                                                // The id is looked up by the old name, which the
                                                // session still holds at this point, and the new
                                                // name is then written to that album.
                                                Endclient.UpdateAlbumName(Endclient.GetAlbumIDFromName(_albumOldName), _albumNewName);
                                                _reply(_responseBy.RenameAlbum, (int)MessageStatus.Success, "SUCCESS");
                                            }
                                            else
                                            {
                                                _reply(_responseBy.RenameAlbum, (int)response.StatusCode, response.ReasonPhrase);
                                            }
                                        });
                        }
                        catch (Exception e)
                        {
                            _reply(_responseBy.RenameAlbum, (int)MessageStatus.Fail, e.Message);
                        }
                    });
            }
            catch (Exception e)
            {
                _reply(_responseBy.RenameAlbum, (int)MessageStatus.Fail, e.Message);
            }
        }
    }
}
