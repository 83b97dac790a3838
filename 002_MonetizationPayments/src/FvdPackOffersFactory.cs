/*
 * Builds the fixed three-offer set for one pack: two subscriptions and a one-off unlimited offer.
 * The offers are priced by the given subscription prices provider, and all use the currency read
 * once in the constructor.
 */
using Monetization.Payments.PriceProvidersInterfaces;
using System.Collections.Generic;

namespace Monetization.Payments
{
    public class FvdPackOffersFactory : IFvdPackOffersFactory
    {
        private readonly Currency _currency;

        public FvdPackOffersFactory(IOfferCurrencyProvider offerCurrencyProvider)
        {
            // The currency is fetched once here, so every offer from this instance carries it even
            // if the provider would later answer differently.
            _currency = offerCurrencyProvider.GetCurrency();
        }

        public IEnumerable<IOffer> GetPremiumPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetShortPeriodPrice(),
                Products.FvdPremiumPackSubscription, PackType.FvdPremiumPack, OfferType.LongPeriod, _currency);
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetLongPeriodPrice(),
                Products.FvdPremiumPack6MonthSubscription, PackType.FvdPremiumPack, OfferType.ExtraLongPeriod, _currency);
            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvdFull, PackType.FvdPremiumPack, OfferType.General, _currency);

            // The order is always short subscription, long subscription, general offer.
            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }
    }
}
