/*
 * Creates PayPal payment links. The offer's product is mapped to a product id, and a
 * ServerSuppliedPayPalPayment is built from the price, culture, currency code, environment,
 * analytics, HTTP client, a fallback URI, an optional advanced-subscription model and a discount.
 * The payment is then tagged with the session id and asked for its link. The subscription model
 * depends on the product: a fixed one-week or one-month model, a six-month model read from the
 * prices provider, or null. The discount follows the MegaPackEverywhereSplitTest group and the
 * exit products. Constructor arguments are kept and reused for every link.
 */
using System;
using System.Net.Http;
using Analytics;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;
using Monetization.Payments.PriceProvidersInterfaces;
using SplitTesting;
using SplitTesting.Tests;

namespace Monetization.Payments
{
    public class PayPalLinkGenerator : ILinkGenerator
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IAnalytics _analytics;
        /// <summary>
        /// This HttpClient is handed to every payment built here; this class never disposes it.
        /// </summary>
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Culture string passed to every ServerSuppliedPayPalPayment.
        /// </summary>
        private readonly string _applicationCulture;
        /// <summary>
        /// Optional, and only read when a six-month subscription product is paid for.
        /// </summary>
        private readonly ISubscriptionPricesProvider _pricesProvider;
        /// <summary>
        /// Fallback PayPal checkout URL used when no defaultPaypalLink is given; it is wrapped in a
        /// new DefaultUriProvider on every call.
        /// </summary>
        private readonly string _paypalDefaultUriString = "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=payments%40vendor.example&item_name=Dravoto+Video+Converter+Mega+Pack+Unlimited&amount=99&lc=US&no_shipping=1&currency_code=USD";
        
        /// <summary>
        /// pricesProvider and defaultPaypalLink are optional; a null, empty or whitespace-only
        /// defaultPaypalLink keeps the built-in fallback URL.
        /// </summary>
        public PayPalLinkGenerator(IEnvironmentProvider environmentProvider, IAnalytics analytics, HttpClient httpClient, string applicationCulture, ISubscriptionPricesProvider pricesProvider = null, string defaultPaypalLink = null)
        {
            // Any other text replaces the fallback as given; it is not parsed until the first
            // GenerateLinkFor call.
            if (!string.IsNullOrWhiteSpace(defaultPaypalLink))
            {
                _paypalDefaultUriString = defaultPaypalLink;
            }

            _environmentProvider = environmentProvider;
            _analytics = analytics;
            _httpClient = httpClient;
            _applicationCulture = applicationCulture;
            _pricesProvider = pricesProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // A new Uri is parsed on each call; a malformed replacement link throws
            // UriFormatException here, before any payment object is built.
            var defaultUriProvider = new DefaultUriProvider(new Uri(_paypalDefaultUriString));
            // This runs before the constructor call below, so a six-month product with no prices
            // provider fails here, before GetProductId runs.
            var advSubscription = GetAdvancedSubscription(paymentInfo);

            // GetProductId throws for Unknown and for unmapped products, so only mapped products
            // reach the payment; the discount is looked up from the same product.
            var serverSuppliedPayPalPayment = new ServerSuppliedPayPalPayment(GetProductId(paymentInfo.Offer.Product), paymentInfo.Offer.Price,
                _applicationCulture, environmentProvider: _environmentProvider, analytics: _analytics, httpClient: _httpClient,
                currencyCode: paymentInfo.Offer.Currency.ToCurrencyCode(), defaultUriProvider: defaultUriProvider,
                advancedSubscription: advSubscription, discountAmountForProduct: GetDiscountAmountForProduct(paymentInfo.Offer.Product));
            // The session id is set on the payment before GenerateLink, as in the other link
            // generators.
            serverSuppliedPayPalPayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);
            return serverSuppliedPayPalPayment.GenerateLink();
        }

        /// <summary>
        /// Fixed one-week model: 0.95 for the first period of length 1 with unit "W", then 4.95 as
        /// AfterPaymentPrice; the prices provider is not consulted.
        /// </summary>
        private PayPalAdvancedSubscriptionModel GetOneWeekSubscriptionForRegularPack()
        {
            return new PayPalAdvancedSubscriptionModel
            {
                FirstPaymentPrice = 0.95,
                FirstPeriodLength = 1,
                FirstPeriodTimeUnit = "W",
                AfterPaymentPrice = 4.95
            };
        }
        /// <summary>
        /// Fixed one-month model: 1.95 for the first period of length 1 with unit "M", then 9.95 as
        /// AfterPaymentPrice, regardless of any prices provider.
        /// </summary>
        private PayPalAdvancedSubscriptionModel GetOneMonthSubscriptionForRegularPack()
        {
            return new PayPalAdvancedSubscriptionModel
            {
                FirstPaymentPrice = 1.95,
                FirstPeriodLength = 1,
                FirstPeriodTimeUnit = "M",
                AfterPaymentPrice = 9.95
            };
        }


        /// <summary>
        /// Unlike the two fixed models, every field comes from _pricesProvider: the initial long
        /// price, length and unit for the first period, then the regular long price afterwards. It
        /// therefore requires a non-null prices provider.
        /// </summary>
        private PayPalAdvancedSubscriptionModel GetSixMonthsSubscriptionForRegularPack()
        {
            return new PayPalAdvancedSubscriptionModel
            {
                FirstPaymentPrice = _pricesProvider.GetInitialLongPeriodPrice(),
                FirstPeriodLength = _pricesProvider.GetLongPeriodLength(),
                FirstPeriodTimeUnit = _pricesProvider.GetLongPeriodUnit(),
                AfterPaymentPrice = _pricesProvider.GetLongPeriodPrice()
            };
        }

        /// <summary>
        /// Three groups of products get a model, and every other product gets null; for example,
        /// FvcMegaPackLifetime gets null, while FvcMegaPack1WeekSubscription gets the 0.95 then
        /// 4.95 one-week model.
        /// </summary>
        private PayPalAdvancedSubscriptionModel GetAdvancedSubscription(IPaymentInfo paymentInfo)
        {
            // Only the product is switched on; the price, currency and session id play no part in
            // choosing the model.
            switch (paymentInfo.Offer.Product)
            {
                //short period packs
                case Products.FvcRemovingBranding1WeekSubscription:
                case Products.FvcSubtitles1WeekSubscription:
                case Products.FvcWebPack1WeekSubscription:
                case Products.FvcSuperSpeedPack1WeekSubscription:
                case Products.FvcMp3Pack1WeekSubscription:
                case Products.FvcGoldPack1WeekSubscription:
                case Products.FvcMegaPack1WeekSubscription:
                    // All seven one-week products share the same fixed model.
                    return GetOneWeekSubscriptionForRegularPack();
                //long period packs
                case Products.FvcRemovingBranding1MonthSubscription:
                case Products.FvcRemovingBranding1MonthSecondPosSubscription:
                case Products.FvcSubtitles1MonthSubscription:
                case Products.FvcSubtitles1MonthSecondPosSubscription:
                case Products.FvcWebPack1MonthSubscription:
                case Products.FvcWebPack1MonthSecondPosSubscription:
                case Products.FvcSuperSpeedPack1MonthSubscription:
                case Products.FvcSuperSpeedPack1MonthSecondPosSubscription:
                case Products.FvcMp3Pack1MonthSubscription:
                case Products.FvcMp3Pack1MonthSecondPosSubscription:
                case Products.FvcGoldPack1MonthSubscription:
                case Products.FvcGoldPack1MonthSecondPosSubscription:
                case Products.FvcMegaPack1MonthSecondPosSubscription:
                     // One-month and second-position one-month products share the fixed monthly
                     // model.
                     return GetOneMonthSubscriptionForRegularPack();
                 //six month packs
                case Products.FvcRemovingBranding6MonthSubscription:
                case Products.FvcSubtitles6MonthSubscription:
                case Products.FvcWebPack6MonthsSubscription:
                case Products.FvcSuperSpeedPack6MonthsSubscription:
                case Products.FvcMp3Pack6MonthsSubscription:
                case Products.FvcGoldPack6MonthsSubscription:
                     // Six-month products take their model from the prices provider.
                     return GetSixMonthsSubscriptionForRegularPack();
                default:
                    // Any other product, including Unknown, gets null here rather than an
                    // exception.
                    return null;
            }
        }

        /// <summary>
        /// Returns 10 or 0. With MegaPackEverywhereSplitTest added and Enabled, both exit products
        /// (per IsExitOffer) get 10; otherwise only FvcGoldPackExitWithoutInstallWindow2 does. For
        /// example, FvcMegaPackEverywhereExitWithoutInstallWindow gets 10 when the test is enabled
        /// but 0 when it was never added.
        /// </summary>
        private static double GetDiscountAmountForProduct(Products product)
        {
            // WasAdded guards the group lookup through && short-circuiting, mirroring
            // PackOffersFactory.GetPackThroughExitOffer.
            if (SplitTests.WasAdded<MegaPackEverywhereSplitTest>() &&
                SplitTests.GetSplitTestGroupFor<MegaPackEverywhereSplitTest>() == MegaPackEverywhereSplitTest.Groups.Enabled)
            {
                return IsExitOffer(product) ? 10 : 0;
            }
            // If the test was not added or is not Enabled, only the gold-pack exit product is
            // discounted, so the mega-pack exit product gets 0.
            return product == Products.FvcGoldPackExitWithoutInstallWindow2 ? 10 : 0;
        }

        /// <summary>
        /// Internal, so it is callable from anywhere in this assembly. Unknown throws
        /// InvalidOperationException, and any product without a case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static string GetProductId(Products product)
        {
            switch (product)
            {
                // These two products get the same ids that FacFastSpringLinkGenerator uses for
                // them.
                case Products.FacUnlimited:
                    return "dravotoaudioconverterinfinitepackunlimited";
                case Products.Fac1Year:
                    return "dravotoaudioconverterinfinitepack1year";
                case Products.FvcFull:
                    return "dravotovideoconvertermegapackunlimited";
                case Products.FvcFull1Year:
                    return "dravotovideoconvertermegapack1year";
                case Products.FvcWebPack1Year:
                    return "dravotovideoconverterwebpack1year";
                case Products.FvcWebPackUnlimited:
                    return "dravotovideoconverterwebpackunlimited";
                case Products.FvcWebPackExitWithoutInstallWindow:
                    return "webpacksale";
                case Products.FvcGoldPackFull:
                    return "dravotovideoconvertergoldpackunlimited";
                case Products.FvcGoldPackFull1Year:
                    return "dravotovideoconvertergoldpack1year";
                case Products.FvcGoldPackExitWithoutInstallWindow:
                    return "goldpacksale85";
                case Products.FvcKingLevel:
                    return "kinglevel";
                // This is the gold-pack exit product that
                // PackOffersFactory.GetPackThroughExitOffer returns when the mega-pack test is
                // off, and the one product that gets the discount of 10 in either split-test
                // state.
                case Products.FvcGoldPackExitWithoutInstallWindow2:
                    return "dravoto-gold-pack-exit-offer";
                // FvcRemovingBranding and NewGoldPackUnlimited share one id, so editing it affects
                // both.
                case Products.FvcRemovingBranding:
                case Products.NewGoldPackUnlimited:
                    return "dravotogoldpackunlimiteda";
                case Products.FvcGoldPack1Year:
                    return "dravotogoldpack1yeara";
                case Products.FvcRemovingBrandingExitWithoutInstallWindow:
                    return "removebrandingsale85";
                case Products.FvcSubtitlesPackUnlimited:
                    return "dravotovideoconvertersubtitlepackunlimited";
                case Products.FvcSubtitlesPack1Year:
                    return "dravotovideoconvertersubtitle1year";
                case Products.FvcSubtitlesPackExitWithoutInstallWindow:
                    return "subtitlespacksale85";
                case Products.FvcVideoSuperSpeedUnlimited:
                    return "superspeedpackunlimited";
                case Products.FvcVideoSuperSpeedUnlimitedYearly:
                    return "superspeedpack1year";
                case Products.FvcSuperSpeedPackExitWithoutInstallWindow:
                    return "superspeedpacksale45";
                case Products.FvcVideoMp3Unlimited:
                    return "videotomp3forever";
                case Products.FvcVideoMp3UnlimitedYearly:
                    return "videotomp31year";
                case Products.FvcMp3PackExitWithoutInstallWindow:
                    return "conversiontomp3sale85";
                // Fvc3WauWithUpsale maps to the same id here as in the contextual-commerce
                // generator.
                case Products.Fvc3WauWithUpsale:
                    return "fvdpremiumpack";
                case Products.FvdFull:
                    return "dravotovideodownloaderpremiumpackunlimited";
                case Products.Fvd1Year:
                    return "dravotovideodownloaderpremiumpack1year";
                // The same three-to-one grouping as in
                // FvdFastSpringContextualCommerceLinkGenerator, with the same id.
                case Products.FvdPremiumPackUnlimited:
                case Products.FvdPremiumPack1Year:
                case Products.Fvd:
                    return "premiumpacksale";
                case Products.FvcPremiumConversionUnlimited:
                    return "premiumconversionunlimited";
                case Products.FvcPremiumConversionUnlimited1Year:
                    return "premiumconversion1year";
                case Products.FvdFullConversionUnlimited:
                    return "fvdpremiumpackunlimited";
                case Products.FvdFullConversionUnlimited1Year:
                    return "fvdpremiumpack1year";
                case Products.FvdRemoveBranding:
                    return "dravotoremovebrandingsubscriptionfor1month";
                case Products.FvdPremiumPack:
                    return "dravotopremiumpacksubscriptionfor1month";
                // Unlike the contextual-commerce generator, no split test is consulted here; these
                // two products always get the plain ids.
                case Products.FvdPremiumPackSubscription:
                    return "fvd-premium-pack-subscription-1-month";
                case Products.FvdPremiumPack6MonthSubscription:
                    return "fvd-premium-pack-subscription-6-months";
                // From here on, each subscription is paired with its SecondPod variant under one
                // id.
                case Products.FvcGoldPackSubscription:
                case Products.FvcGoldPackSubscriptionSecondPod:
                    return "dravoto-gold-pack-1-month-sb";
                case Products.FvcGoldPack6MonthSubscription:
                case Products.FvcGoldPack6MonthSubscriptionSecondPod:
                    return "dravoto-gold-pack-6-month-sb";
                case Products.FvcSuperSpeedPackSubscription:
                case Products.FvcSuperSpeedPackSubscriptionSecondPod:
                    return "dravoto-super-speed-pack-1-month-sb";
                case Products.FvcSuperSpeedPack6MonthSubscription:
                case Products.FvcSuperSpeedPack6MonthSubscriptionSecondPod:
                    return "dravoto-super-speed-pack-6-month-sb";
                case Products.FvcWebPackSubscription:
                case Products.FvcWebPackSubscriptionSecondPod:
                    return "dravoto-web-pack-1-month-sb";
                case Products.FvcWebPack6MonthSubscription:
                case Products.FvcWebPack6MonthSubscriptionSecondPod:
                    return "dravoto-web-pack-6-month-sb";
                case Products.FvcMegaPackSubscription:
                case Products.FvcMegaPackSubscriptionSecondPod:
                    return "dravoto-mega-pack-1-month-sb";
                case Products.FvcMegaPack6MonthSubscription:
                // FvcMegaPackSubscriptionEverywhereSecondPod shares the six-month mega id with
                // FvcMegaPack6MonthSubscription.
                case Products.FvcMegaPackSubscriptionEverywhereSecondPod:
                    return "dravoto-mega-pack-6-months-sb";
                case Products.FvcMp3PackSubscription:
                case Products.FvcMp3PackSubscriptionSecondPod:
                    return "dravoto-mp3-1-month-sb";
                case Products.FvcMp3Pack6MonthSubscription:
                case Products.FvcMp3Pack6MonthSubscriptionSecondPod:
                    return "dravoto-mp3-6-month-sb";
                // FvdRemoveBrandingOffer shares the one-month remove-branding id, and
                // FvdRemoveBrandingOffers2d8mGoldPackEntry shares the six-month one below.
                case Products.FvcRemoveBrandingSubscription:
                case Products.FvcRemoveBrandingSubscriptionSecondPod:
                case Products.FvdRemoveBrandingOffer:
                    return "dravoto-remove-branding-1-month-sb";
                case Products.FvcRemoveBranding6MonthSubscription:
                case Products.FvcRemoveBranding6MonthSubscriptionSecondPod:
                case Products.FvdRemoveBrandingOffers2d8mGoldPackEntry:
                    return "dravoto-remove-branding-6-month-sb";
                // The one-week, one-month, second-position and six-month promotion products below
                // each have a distinct id, with no sharing.
                case Products.FvcRemovingBranding1WeekSubscription:
                    return "dravoto-remove-branding-1-week-sub-promotion";
                case Products.FvcRemovingBranding1MonthSubscription:
                    return "dravoto-remove-branding-1-month-sub-promotion";
                case Products.FvcRemovingBranding1MonthSecondPosSubscription:
                    return "dravoto-remove-branding-1-month-secondposition-sub-promotion";
                case Products.FvcRemovingBranding6MonthSubscription:
                    return "dravoto-remove-branding-6-month-sub-promotion";
                case Products.FvcSubtitlesPackSubscription:
                case Products.FvcSubtitlesPackSubscriptionSecondPod:
                    return "dravoto-subtitles-pack-1-month-sb";
                case Products.FvcSubtitlesPack6MonthSubscription:
                case Products.FvcSubtitlesPack6MonthSubscriptionSecondPod:
                    return "dravoto-subtitles-pack-6-month-sb";
                // The super-sale product built by PackOffersFactory.GetSuperSalePackOffer.
                case Products.FvcSuperSaleWithoutInstallWindow:
                    return "dravotosupersale";
                case Products.FvcSubtitles1WeekSubscription:
                    return "dravoto-subtitles-pack-1-week-sub-promotion";
                case Products.FvcSubtitles1MonthSubscription:
                    return "dravoto-subtitles-pack-1-month-sub-promotion";
                case Products.FvcSubtitles1MonthSecondPosSubscription:
                    return "dravoto-subtitles-pack-1-month-secondposition-sub-promotion";
                case Products.FvcSubtitles6MonthSubscription:
                    return "dravoto-subtitles-pack-6-months-sub-promotion";
                case Products.FvcWebPack1WeekSubscription:
                    return "dravoto-web-pack-1-week-sub-promotion";
                case Products.FvcWebPack1MonthSubscription:
                    return "dravoto-web-pack-1-month-sub-promotion";
                case Products.FvcWebPack1MonthSecondPosSubscription:
                    return "dravoto-web-pack-1-month-secondposition-sub-promotion";
                case Products.FvcWebPack6MonthsSubscription:
                    return "dravoto-web-pack-6-months-sub-promotion";
                case Products.FvcMp3Pack1WeekSubscription:
                    return "dravoto-mp3-1-week-sub-promotion";
                case Products.FvcMp3Pack1MonthSubscription:
                    return "dravoto-mp3-1-month-sub-promotion";
                case Products.FvcMp3Pack1MonthSecondPosSubscription:
                    return "dravoto-mp3-1-month-secondposition-sub-promotion";
                case Products.FvcMp3Pack6MonthsSubscription:
                    return "dravoto-mp3-6-months-sub-promotion";
                case Products.FvcSuperSpeedPack1WeekSubscription:
                    return "dravoto-super-speed-pack-1-week-sub-promotion";
                case Products.FvcSuperSpeedPack1MonthSubscription:
                    return "dravoto-super-speed-pack-1-month-sub-promotion";
                case Products.FvcSuperSpeedPack1MonthSecondPosSubscription:
                    return "dravoto-super-speed-pack-1-month-secondposition-sub-promotion";
                case Products.FvcSuperSpeedPack6MonthsSubscription:
                    return "dravoto-super-speed-pack-6-months-sub-promotion";
                case Products.FvcGoldPack1WeekSubscription:
                    return "dravoto-gold-pack-1-week-sub-promotion";
                case Products.FvcGoldPack1MonthSubscription:
                    return "dravoto-gold-pack-1-month-sub-promotion";
                case Products.FvcGoldPack1MonthSecondPosSubscription:
                    return "dravoto-gold-pack-1-month-secondposition-sub-promotion";
                case Products.FvcGoldPack6MonthsSubscription:
                    return "dravoto-gold-pack-6-months-sub-promotion";
                case Products.FvcMegaPack1WeekSubscription:
                    return "dravoto-mega-pack-1-week-sub-promotion";
                case Products.FvcMegaPack1MonthSecondPosSubscription:
                    return "dravoto-mega-pack-1-month-secondposition-sub-promotion";
                // The lifetime mega product, the general offer of GetMegaPackEverywhereOffers,
                // gets no advanced subscription.
                case Products.FvcMegaPackLifetime:
                    return "dravoto-mega-pack-lifetime";
                case Products.FvcMegaPackLifetimeSale:
                    return "dravoto-mega-pack-lifetime-sale";
                // The mega-pack exit product that PackOffersFactory.GetPackThroughExitOffer
                // returns when the split test is enabled.
                case Products.FvcMegaPackEverywhereExitWithoutInstallWindow:
                    return "dravoto-mega-pack-lifetime-exit-offer";
                // Unknown is rejected explicitly; any value without a case reaches the default and
                // throws.
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
                default:
                    throw new ArgumentOutOfRangeException("Product not found");
            }
        }

        /// <summary>
        /// The two exit products that get the discount when the mega-pack split test is enabled.
        /// </summary>
        private static bool IsExitOffer(Products product)
        {
            return product == Products.FvcGoldPackExitWithoutInstallWindow2 || product == Products.FvcMegaPackEverywhereExitWithoutInstallWindow;
        }
    }
}
