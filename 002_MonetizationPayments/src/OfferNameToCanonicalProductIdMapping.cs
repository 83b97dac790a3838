/*
 * Looks up a product's store id only after checking it against the set of pack offer products, so
 * a product outside the set never reaches the shared lookup. Unknown is tested first and gets its
 * own exception, even though it is also missing from the set.
 */
using System;
using System.Collections.Generic;

namespace Monetization.Payments
{
    /// <summary>
    /// The store ids of the products that PackOffersFactory builds, taken from
    /// PayPalLinkGenerator's mapping so the two never differ. Unknown throws
    /// InvalidOperationException, and any other product ArgumentOutOfRangeException.
    /// </summary>
    public static class OfferNameToCanonicalProductIdMapping
    {
        /// <summary>
        /// A product missing from this set throws ArgumentOutOfRangeException here even when
        /// PayPalLinkGenerator knows its id, so a new pack product has to be added both here and
        /// there. Being a HashSet, any listed product costs one lookup.
        /// </summary>
        private static readonly HashSet<Products> PackOfferProducts = new HashSet<Products>
        {
            Products.FvcWebPack1WeekSubscription,
            Products.FvcWebPack1MonthSecondPosSubscription,
            Products.FvcWebPackUnlimited,
            Products.FvcGoldPack1WeekSubscription,
            Products.FvcGoldPack1MonthSecondPosSubscription,
            Products.FvcGoldPackFull,
            Products.FvcMegaPackSubscription,
            Products.FvcMegaPack6MonthSubscription,
            Products.FvcFull,
            Products.FvcMegaPack1WeekSubscription,
            Products.FvcMegaPack1MonthSecondPosSubscription,
            Products.FvcMegaPackLifetime,
            Products.FvcMp3Pack1WeekSubscription,
            Products.FvcMp3Pack1MonthSecondPosSubscription,
            Products.FvcVideoMp3Unlimited,
            Products.FvcSubtitles1WeekSubscription,
            Products.FvcSubtitles1MonthSecondPosSubscription,
            Products.FvcSubtitlesPackUnlimited,
            Products.FvcSuperSpeedPack1WeekSubscription,
            Products.FvcSuperSpeedPack1MonthSecondPosSubscription,
            Products.FvcVideoSuperSpeedUnlimited,
            Products.FvcRemovingBranding1WeekSubscription,
            Products.FvcRemovingBranding1MonthSecondPosSubscription,
            Products.FvcRemovingBranding,
            Products.FvcMegaPackEverywhereExitWithoutInstallWindow,
            Products.FvcGoldPackExitWithoutInstallWindow2,
            Products.FvcSuperSaleWithoutInstallWindow
        };

        public static string GetCanonicalProductId(Products product)
        {
            // For example, FvcGoldPackFull passes both checks and returns its store id, while
            // FacUnlimited passes this check and then fails the set check.
            if (product == Products.Unknown)
            {
                throw new InvalidOperationException("Unknown product");
            }
            if (!PackOfferProducts.Contains(product))
            {
                // This exception carries no parameter name or value, so the caller sees only that
                // the product is out of range.
                throw new ArgumentOutOfRangeException();
            }
            // The id comes from PayPalLinkGenerator's own mapping, so these callers and the PayPal
            // links always use the same id for a product.
            return PayPalLinkGenerator.GetProductId(product);
        }
    }
}
