// Stand-in for the retired Dropbox v1 client (OAuth 1.0 part). The service is gone and this
// machine has no network: tokens are made locally, and the consumer key and secret are ignored.
using System;

namespace IWatermarkPro
{
    public class OAuthToken
    {
        public OAuthToken(string token, string secret)
        {
            Token = token;
            Secret = secret;
        }

        public string Token { get; private set; }
        public string Secret { get; private set; }
    }

    public class OAuth
    {
        public OAuthToken GetRequestToken(Uri baseUri, string consumerKey, string consumerSecret)
        {
            return new OAuthToken(Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// The page where the user authorizes the request token, as the client built it.
        /// </summary>
        public Uri GetAuthorizeUri(Uri baseUri, OAuthToken requestToken)
        {
            return new Uri(baseUri, "oauth/authorize?oauth_token=" + requestToken.Token);
        }

        public OAuthToken GetAccessToken(Uri baseUri, string consumerKey, string consumerSecret, OAuthToken requestToken)
        {
            return new OAuthToken(Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N"));
        }
    }
}
