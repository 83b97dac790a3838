using System;
using Common.Tools;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// Gives the FastSpring contextual-commerce store: the test store in a test environment, else
    /// the live one.
    /// </summary>
    public class DirectContextualCommerceUriProvider : IUriProvider
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public DirectContextualCommerceUriProvider(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public Uri GetUri()
        {
            return new Uri(_environmentProvider.IsTestEnvironment ? "https://dravoto.test.onfastspring.com/" : "https://dravoto.onfastspring.com/");
        }
    }
}
