/*
 * Assembles offer lists for each paid pack, plus single offers for exit and sale screens. Every
 * Get...Offers method follows one shape. It casts the prices provider to
 * ICrossedOutSubscriptionPricesProvider, builds a short-period and a long-period SubscriptionOffer
 * from the initial prices with their crossed-out prices, builds a general Offer from the unlimited
 * price, and returns the three in that order. The currency is read once at construction and shared
 * by every offer. GetPackThroughExitOffer picks its product from the MegaPackEverywhereSplitTest
 * group.
 */
using System.Collections.Generic;
using Monetization.Payments.PriceProvidersInterfaces;
using SplitTesting;
using SplitTesting.Tests;

namespace Monetization.Payments
{
    public class PackOffersFactory : IPackOffersFactory
    {
        /// <summary>
        /// Set once in the constructor; every offer from this factory carries this currency.
        /// </summary>
        private readonly Currency _currency;

        /// <summary>
        /// GetCurrency is called only here, so the currency provider must be ready when the factory
        /// is built.
        /// </summary>
        public PackOffersFactory(IOfferCurrencyProvider offerCurrencyProvider)
        {
            _currency = offerCurrencyProvider.GetCurrency();
        }

        /// <summary>
        /// Web pack offers: a one-week and a second-position one-month subscription, plus an
        /// unlimited offer.
        /// </summary>
        public IEnumerable<IOffer> GetWebPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            // The provider must also implement ICrossedOutSubscriptionPricesProvider; if it does
            // not, this cast throws InvalidCastException before any offer is built. The same cast
            // opens every Get...Offers method below.
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;

            // The offer price is the initial (first-period) price, while the crossed-out price
            // comes from the second interface; no secondPosition price is given for the web pack.
            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcWebPack1WeekSubscription, PackType.WebPack, OfferType.ShortPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice());
                
            // The second-position one-month product fills the long slot, again at its initial
            // price.
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcWebPack1MonthSecondPosSubscription, PackType.WebPack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice());

            // The general offer takes the unlimited price. A null is passed positionally before
            // the crossed-out unlimited price, the same pattern every general offer in this class
            // uses.
            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcWebPackUnlimited, PackType.WebPack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            // Callers receive short, long and general offers in this fixed order; every
            // Get...Offers method returns exactly three offers.
            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// Gold pack differs from web pack by also passing the regular recurring prices:
        /// GetShortPeriodPrice to the short offer and GetLongPeriodPrice to the long one.
        /// </summary>
        public IEnumerable<IOffer> GetGoldPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;

            // Here the trailing arguments are positional (null, the crossed-out short price, the
            // regular short price), while the long offer below passes its crossed-out and regular
            // prices by name.
            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcGoldPack1WeekSubscription, PackType.GoldPack, OfferType.ShortPeriod, _currency, null,
                crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice(), subscriptionPricesProvider.GetShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcGoldPack1MonthSecondPosSubscription, PackType.GoldPack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice(),
                secondPosition: subscriptionPricesProvider.GetLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcGoldPackFull, PackType.GoldPack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// Mega pack offers use FvcMegaPackSubscription and FvcMegaPack6MonthSubscription, with
        /// OfferType LongPeriod and ExtraLongPeriod instead of ShortPeriod and LongPeriod. Prices
        /// still come from the initial short and long getters.
        /// </summary>
        public IEnumerable<IOffer> GetMegaPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;

            // The short slot uses the initial short price even though its OfferType is LongPeriod.
            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcMegaPackSubscription, PackType.MegaPack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcMegaPack6MonthSubscription, PackType.MegaPack, OfferType.ExtraLongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcFull, PackType.MegaPack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// The everywhere variant uses the one-week and second-position one-month mega products
        /// with a lifetime general offer. Only its short offer carries the regular short-period
        /// price.
        /// </summary>
        public IEnumerable<IOffer> GetMegaPackEverywhereOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;

            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcMegaPack1WeekSubscription, PackType.MegaPack, OfferType.ShortPeriod, _currency, null,
                crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice(), subscriptionPricesProvider.GetShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcMegaPack1MonthSecondPosSubscription, PackType.MegaPack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcMegaPackLifetime, PackType.MegaPack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// MP3 pack passes no regular-price argument to either subscription, only crossed-out
        /// prices.
        /// </summary>
        public IEnumerable<IOffer> GetMp3PackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;
            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcMp3Pack1WeekSubscription, PackType.Mp3Pack, OfferType.ShortPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcMp3Pack1MonthSecondPosSubscription, PackType.Mp3Pack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcVideoMp3Unlimited, PackType.Mp3Pack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// Subtitles pack follows the same shape as MP3 pack, with its own product values.
        /// </summary>
        public IEnumerable<IOffer> GetSubtitlesPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;

            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcSubtitles1WeekSubscription, PackType.SubtitlePack, OfferType.ShortPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcSubtitles1MonthSecondPosSubscription, PackType.SubtitlePack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcSubtitlesPackUnlimited, PackType.SubtitlePack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// Super speed pack passes regular prices to both subscriptions, like gold pack.
        /// </summary>
        public IEnumerable<IOffer> GetSuperSpeedPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;

            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(),
                Products.FvcSuperSpeedPack1WeekSubscription, PackType.SuperSpeedPack, OfferType.ShortPeriod, _currency, null,
                crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice(), subscriptionPricesProvider.GetShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(),
                Products.FvcSuperSpeedPack1MonthSecondPosSubscription, PackType.SuperSpeedPack, OfferType.LongPeriod, _currency,
                crossedOutPrice: crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice(),
                secondPosition: subscriptionPricesProvider.GetLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.FvcVideoSuperSpeedUnlimited, PackType.SuperSpeedPack, OfferType.General, _currency,
                null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// Remove-branding pack passes the regular short price only to the short offer; the long
        /// offer gets null and its crossed-out price positionally.
        /// </summary>
        public IEnumerable<IOffer> GetRemoveBrandingPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var crossedOutSubscriptionPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            var shortPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(), Products.FvcRemovingBranding1WeekSubscription, PackType.RemoveBrandingPack, OfferType.ShortPeriod, _currency, null, crossedOutSubscriptionPricesProvider.GetCrossedOutShortPeriodPrice(), subscriptionPricesProvider.GetShortPeriodPrice());
            var longPeriodSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(), Products.FvcRemovingBranding1MonthSecondPosSubscription, PackType.RemoveBrandingPack, OfferType.LongPeriod, _currency, null, crossedOutSubscriptionPricesProvider.GetCrossedOutLongPeriodPrice());

            var generalOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(), Products.FvcRemovingBranding, PackType.RemoveBrandingPack, OfferType.General, _currency, null, crossedOutSubscriptionPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

            return new IOffer[] { shortPeriodSubscription, longPeriodSubscription, generalOffer };
        }

        /// <summary>
        /// Returns one exit offer priced by the given unlimited price provider, with null and 0 as
        /// the trailing arguments.
        /// </summary>
        public IOffer GetPackThroughExitOffer(IUnlimitedPriceProvider exitOfferPriceProvider)
        {
            // WasAdded is checked first and && short-circuits, so the group is only read for a
            // test that was added. Enabled yields the mega-pack exit product; a test that was not
            // added, or any other group, yields the gold-pack exit product with PackType.NoPack.
            if (SplitTests.WasAdded<MegaPackEverywhereSplitTest>() &&
                SplitTests.GetSplitTestGroupFor<MegaPackEverywhereSplitTest>() == MegaPackEverywhereSplitTest.Groups.Enabled)
            {
                // PayPalLinkGenerator.GetDiscountAmountForProduct tests the same split-test
                // condition, so its discount lines up with whichever exit product is returned
                // here.
                return new Offer(exitOfferPriceProvider.GetUnlimitedPrice(),
                Products.FvcMegaPackEverywhereExitWithoutInstallWindow, PackType.MegaPack, OfferType.General, _currency, null, 0);
            }

            return new Offer(exitOfferPriceProvider.GetUnlimitedPrice(),
                Products.FvcGoldPackExitWithoutInstallWindow2, PackType.NoPack, OfferType.General, _currency, null, 0);
        }

        /// <summary>
        /// A single super-sale offer from the given unlimited price, with no split-test branching.
        /// </summary>
        public IOffer GetSuperSalePackOffer(IUnlimitedPriceProvider superSalePriceProvider)
        {
            return new Offer(superSalePriceProvider.GetUnlimitedPrice(),
                Products.FvcSuperSaleWithoutInstallWindow, PackType.SuperSalePack, OfferType.General, _currency, null, 0);
        }
    }
}
