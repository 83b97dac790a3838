using System;

namespace Monetization.Payments
{
    /// <summary>
    /// One payment in a payment system. The session id is set before GenerateLink is called.
    /// </summary>
    public abstract class Payment
    {
        protected Guid PaymentSessionId { get; private set; }

        public void SetPaymentSessionGuid(Guid paymentSessionGuid)
        {
            PaymentSessionId = paymentSessionGuid;
        }

        public abstract string GenerateLink();
    }
}
