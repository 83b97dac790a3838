using Analytics;

namespace Monetization.Payments
{
    /// <summary>
    /// Carries no data; records that the payment server gave no PayPal link.
    /// </summary>
    public class PayPalLinkServerInaccessibilityEvent : IEvent
    {
    }
}
