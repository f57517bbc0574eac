using System.Net.Http;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// One shared HttpClient per holder type. DisposeInstance drops it so the next call can set
    /// its own BaseAddress.
    /// </summary>
    public abstract class SeldetraHttpClientHolder<THolder> where THolder : SeldetraHttpClientHolder<THolder>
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
    /// HttpClient for the general calls.
    /// </summary>
    public sealed class SeldetraHttpClient : SeldetraHttpClientHolder<SeldetraHttpClient>
    {
    }

    /// <summary>
    /// HttpClient for watermark uploads, kept apart so other calls do not cancel an upload.
    /// </summary>
    public sealed class SeldetraWatermarkHttpClient : SeldetraHttpClientHolder<SeldetraWatermarkHttpClient>
    {
    }

    /// <summary>
    /// HttpClient for watermarked image uploads, kept apart so other calls do not cancel an upload.
    /// </summary>
    public sealed class SeldetraWatermarkedImageHttpClient : SeldetraHttpClientHolder<SeldetraWatermarkedImageHttpClient>
    {
    }
}
