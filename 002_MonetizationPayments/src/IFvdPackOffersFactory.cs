using System.Collections.Generic;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Monetization.Payments
{
    /// <summary>
    /// Builds the downloader's pack offers; see FvdPackOffersFactory.
    /// </summary>
    public interface IFvdPackOffersFactory
    {
        IEnumerable<IOffer> GetPremiumPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);
    }
}
