namespace Monetization.Payments
{
    /// <summary>
    /// Builds the checkout link for an offer, in one payment system.
    /// </summary>
    public interface ILinkGenerator
    {
        string GenerateLinkFor(IPaymentInfo paymentInfo);
    }
}
