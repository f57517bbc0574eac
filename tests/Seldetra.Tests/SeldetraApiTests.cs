/*
 * xUnit makes a new instance for every test, so each test gets its own server on a fresh port,
 * data folder and APIMessages. The API answers through callbacks: general replies and album-load
 * statuses are queued in two blocking collections, and the tests take them in order with a
 * 15-second limit. Each request is followed by one take before the next request, since replies are
 * matched only by their order.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using iWatermarkSeldetraAPI;
using Xunit;

namespace Seldetra.Tests
{
    // The library through APIMessages against the replacement server on a free loopback port.
    public class SeldetraApiTests : IDisposable
    {
        private readonly SeldetraServer.Server _server;
        private readonly string _data = Path.Combine(Path.GetTempPath(), "seldetra-test-" + Guid.NewGuid().ToString("N"));
        private readonly APIMessages _api = new APIMessages();
        /// <summary>
        /// Holds the request kind, the status code and the message of each reply.
        /// </summary>
        private readonly BlockingCollection<Tuple<_responseBy, int, string>> _replies = new BlockingCollection<Tuple<_responseBy, int, string>>();
        private readonly BlockingCollection<int> _albumReplies = new BlockingCollection<int>();

        public SeldetraApiTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new SeldetraServer.Server("127.0.0.1", port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed-users.json"), _data);
            _server.Start();
            SeldetraService.BaseAddress = _server.BaseAddress;
            // Callbacks may arrive on another thread; BlockingCollection is thread-safe, so the
            // test thread can wait on it.
            _api._reply = (by, status, message) => _replies.Add(Tuple.Create(by, status, message));
            _api._loadAlbumsReply = (status, albums) => _albumReplies.Add(status);
        }

        public void Dispose()
        {
            _server.Stop();
            // Removes the data folder and everything in it, uploaded files included, after the
            // server has stopped.
            Directory.Delete(_data, true);
        }

        private Tuple<_responseBy, int, string> Next()
        {
            Tuple<_responseBy, int, string> r;
            Assert.True(_replies.TryTake(out r, 15000), "no reply");
            return r;
        }

        private int Login(string email, string password)
        {
            _api.Login(email, password);
            Tuple<_responseBy, int, string> r = Next();
            // A reply to some other request fails here instead of being read as the login's
            // status.
            Assert.Equal(_responseBy.Login, r.Item1);
            return r.Item2;
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndAcceptsTheRightOne()
        {
            // A wrong password gives 401; the right one gives Success and a logged-in user.
            Assert.Equal(401, Login("alice@example.com", "wrong"));
            Assert.Equal((int)MessageStatus.Success, Login("alice@example.com", "alice-pass"));
            Assert.True(_api.IsUserLogin());
            Assert.Equal("Alice Example", _api.GetUserDisplayName());
        }

        [Fact]
        public void LockedUserIsRefusedByTheLicenceGate()
        {
            _api.Login("bob@example.com", "bob-pass");
            Tuple<_responseBy, int, string> r = Next();
            Assert.Equal((int)MessageStatus.Fail, r.Item2);
            // Bob is refused with Fail and the message "Client Locked".
            Assert.Equal("Client Locked", r.Item3);
        }

        [Fact]
        public void AlbumsAreCreatedRenamedDeletedAndFilled()
        {
            // Success is 1 here, the literal status every later step is checked against.
            Assert.Equal(1, Login("alice@example.com", "alice-pass"));
            _api.CreateAlbum("First", "2", "1");
            Assert.Equal(1, Next().Item2);
            _api.CreateAlbum("First", "2", "1");
            // Creating a second album with an existing name answers 302.
            Assert.Equal(302, Next().Item2);
            _api.CreateAlbum("Second", "2", "1");
            Assert.Equal(1, Next().Item2);
            _api.RenameAlbum("Second", "Renamed");
            Assert.Equal(1, Next().Item2);
            _api.DeleteAlbum("First");
            Assert.Equal(1, Next().Item2);

            string image = Path.Combine(_data, "a.jpg");
            // Five bytes that start with the JPEG start-of-image marker FF D8.
            File.WriteAllBytes(image, new byte[] { 0xFF, 0xD8, 1, 2, 3 });
            _api.UploadImage(image, "a.jpg", "Renamed", 3, 1);
            Tuple<_responseBy, int, string> upload = Next();
            Assert.Equal(_responseBy.UploadPicture, upload.Item1);
            Assert.Equal(1, upload.Item2);

            int status;
            _api.getUserAlbums();
            // getUserAlbums answers through _loadAlbumsReply, not _reply, and waiting for it means
            // the album list has been refreshed before the lookups below.
            Assert.True(_albumReplies.TryTake(out status, 15000));
            Assert.Null(_api.GetAlbumFromName("First"));
            Assert.Equal("1", _api.GetAlbumItemsCount("Renamed"));
            // The server keeps the upload byte for byte, as the only file under files.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 1, 2, 3 }, File.ReadAllBytes(Directory.GetFiles(Path.Combine(_data, "files")).Single()));
        }
    }
}
