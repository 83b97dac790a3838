/*
 * Produces contextual-commerce checkout links. Each call builds a
 * DirectContextualCommerceUriProvider from the stored environment provider and resolves the
 * offer's product to a store id. It then hands the price, id and country to a
 * DirectContextualCommercePayment, which is tagged with the session id before its link is
 * generated. Two subscription products pick their id from the AdvancedCrossSaleSplitTest group, so
 * the same product can yield different links in different groups.
 */
using System;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;
using SplitTesting;
using SplitTesting.Tests;

namespace Monetization.Payments
{
    public class FvdFastSpringContextualCommerceLinkGenerator : ILinkGenerator
    {
        /// <summary>
        /// Country passed unchanged into every payment built here.
        /// </summary>
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IEnvironmentProvider  _environmentProvider;

        public FvdFastSpringContextualCommerceLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IEnvironmentProvider environmentProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _environmentProvider = environmentProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
           // A new URI provider is built on each call from the stored environment provider;
           // nothing is cached between calls.
           IUriProvider provider = new DirectContextualCommerceUriProvider(_environmentProvider);

            var directContextualCommercePayment = new DirectContextualCommercePayment(_webPaymentAnalyticsSender, paymentInfo.Offer.Price, provider,
                GetProductId(paymentInfo.Offer.Product), _country);
            directContextualCommercePayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);
            return directContextualCommercePayment.GenerateLink();
        }

        /// <summary>
        /// Several products share one id; for example, FvdPremiumPackUnlimited, FvdPremiumPack1Year
        /// and Fvd all map to "premiumpacksale". Unknown throws InvalidOperationException, and any
        /// unlisted value throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetProductId(Products product)
        {
            switch (product)
            {
                case Products.FvdPremiumPackUnlimited:
                case Products.FvdPremiumPack1Year:
                case Products.Fvd:
                    return "premiumpacksale";
                case Products.FvdFull:
                    return "dravotovideodownloaderpremiumpackunlimited";
                case Products.Fvd1Year:
                    return "dravotovideodownloaderpremiumpack1year";
                case Products.FvcPremiumConversionUnlimited:
                    return "premiumconversionunlimited";
                case Products.FvcPremiumConversionUnlimited1Year:
                    return "premiumconversion1year";
                case Products.FvdFullConversionUnlimited:
                    return "fvdpremiumpackunlimited";
                case Products.FvdFullConversionUnlimited1Year:
                    return "fvdpremiumpack1year";
                case Products.Fvc3WauWithUpsale:
                    return "fvdpremiumpack";
                case Products.FvdRemoveBranding:
                    return "dravotovideodownloaderremovebranding1month";
                case Products.FvdPremiumPack:
                    return "dravotovideodownloaderpremiumpack1month";
                case Products.FvdPremiumPackSubscription:
                    // The split-test group is read on every call. Only the Enabled group gets the
                    // "-with-promotion" id; every other group falls through to the plain one-month
                    // id.
                    if (SplitTests.GetSplitTestGroupFor<AdvancedCrossSaleSplitTest>() == AdvancedCrossSaleSplitTest.Groups.Enabled)
                        return "fvd-premium-pack-subscription-1-month-with-promotion";
                    return "fvd-premium-pack-subscription-1-month";
                case Products.FvdPremiumPack6MonthSubscription:
                    // Same rule for the six-month subscription: Enabled yields the
                    // "-with-promotion" id, anything else yields the plain six-month id.
                    if (SplitTests.GetSplitTestGroupFor<AdvancedCrossSaleSplitTest>() == AdvancedCrossSaleSplitTest.Groups.Enabled)
                        return "fvd-premium-pack-subscription-6-months-with-promotion";
                    return "fvd-premium-pack-subscription-6-months";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
