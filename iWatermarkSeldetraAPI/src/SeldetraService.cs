using System.Configuration;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// Address of the service (scheme, host and port, no path and no trailing slash), from the
    /// appSettings key SeldetraServiceBaseAddress of the calling program's configuration file.
    /// The program may also set it before the first call.
    /// </summary>
    public static class SeldetraService
    {
        public static string BaseAddress = ConfigurationManager.AppSettings["SeldetraServiceBaseAddress"] ?? "https://service.example";
    }
}
