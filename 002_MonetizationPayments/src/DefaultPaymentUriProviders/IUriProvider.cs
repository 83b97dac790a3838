using System;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// Gives a payment system's address.
    /// </summary>
    public interface IUriProvider
    {
        Uri GetUri();
    }
}
