using System.Net.Http;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// Shared HttpClient for the general calls. DisposeInstance drops it so the next call can set
    /// its own BaseAddress.
    /// </summary>
    public static class SeldetraHttpClient
    {
        private static HttpClient _instance;
        public static HttpClient Instance
        {
            get { return _instance ?? (_instance = new HttpClient()); }
        }
        public static void DisposeInstance()
        {
            if (_instance != null)
                _instance.Dispose();
            _instance = null;
        }
    }

    /// <summary>
    /// HttpClient for watermark uploads, kept apart so other calls do not cancel an upload.
    /// </summary>
    public static class SeldetraWatermarkHttpClient
    {
        private static HttpClient _instance;
        public static HttpClient Instance
        {
            get { return _instance ?? (_instance = new HttpClient()); }
        }
        public static void DisposeInstance()
        {
            if (_instance != null)
                _instance.Dispose();
            _instance = null;
        }
    }

    /// <summary>
    /// HttpClient for watermarked image uploads, kept apart so other calls do not cancel an upload.
    /// </summary>
    public static class SeldetraWatermarkedImageHttpClient
    {
        private static HttpClient _instance;
        public static HttpClient Instance
        {
            get { return _instance ?? (_instance = new HttpClient()); }
        }
        public static void DisposeInstance()
        {
            if (_instance != null)
                _instance.Dispose();
            _instance = null;
        }
    }
}
