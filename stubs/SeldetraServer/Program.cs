// Stand-in for the Seldetra service: a small local replacement server for the endpoints the
// library iWatermarkSeldetraAPI calls (the real service can't be had).
using System;
using System.IO;

namespace SeldetraServer
{
    class Program
    {
        /// <summary>
        /// SeldetraServer.exe [port] [seed file] [data folder] [loopback address]
        /// Defaults: 8765, seed-users.json beside the exe, ./seldetra-data, 127.0.0.1.
        /// </summary>
        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string seed = args.Length > 1 ? args[1] : Path.Combine(baseDir, "seed-users.json");
            string data = args.Length > 2 ? args[2] : Path.Combine(Directory.GetCurrentDirectory(), "seldetra-data");
            string address = args.Length > 3 ? args[3] : "127.0.0.1";
            Server server = new Server(address, port, seed, data);
            server.Start();
            Console.WriteLine("Seldetra replacement server on " + server.BaseAddress + " (data in " + data + "). Press Ctrl+C to stop.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
