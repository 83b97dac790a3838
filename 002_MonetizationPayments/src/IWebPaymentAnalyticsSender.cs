using System;

namespace Monetization.Payments
{
    /// <summary>
    /// Reports a web payment that is about to start; the caller hands it in.
    /// </summary>
    public interface IWebPaymentAnalyticsSender
    {
        void Send(Guid paymentSessionId, string productId, double price);
    }
}
