using System;

namespace Monetization.Payments
{
    /// <summary>
    /// The offer being paid for and the id of the payment session; the caller hands it in.
    /// </summary>
    public interface IPaymentInfo
    {
        IOffer Offer { get; }
        Guid PaymentSessionId { get; }
    }
}
