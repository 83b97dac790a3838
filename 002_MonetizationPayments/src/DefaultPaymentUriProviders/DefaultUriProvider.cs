using System;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// Gives the address it was built with.
    /// </summary>
    public class DefaultUriProvider : IUriProvider
    {
        private readonly Uri _uri;

        public DefaultUriProvider(Uri uri)
        {
            _uri = uri;
        }

        public Uri GetUri()
        {
            return _uri;
        }
    }
}
