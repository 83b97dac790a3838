using System;

namespace Monetization.Payments
{
    /// <summary>
    /// The store ids of the products that PackOffersFactory builds, the same that
    /// PayPalLinkGenerator gives them. Unknown throws InvalidOperationException, and any other
    /// product ArgumentOutOfRangeException.
    /// </summary>
    public static class OfferNameToCanonicalProductIdMapping
    {
        public static string GetCanonicalProductId(Products product)
        {
            switch (product)
            {
                case Products.FvcWebPack1WeekSubscription:
                    return "dravoto-web-pack-1-week-sub-promotion";
                case Products.FvcWebPack1MonthSecondPosSubscription:
                    return "dravoto-web-pack-1-month-secondposition-sub-promotion";
                case Products.FvcWebPackUnlimited:
                    return "dravotovideoconverterwebpackunlimited";
                case Products.FvcGoldPack1WeekSubscription:
                    return "dravoto-gold-pack-1-week-sub-promotion";
                case Products.FvcGoldPack1MonthSecondPosSubscription:
                    return "dravoto-gold-pack-1-month-secondposition-sub-promotion";
                case Products.FvcGoldPackFull:
                    return "dravotovideoconvertergoldpackunlimited";
                case Products.FvcMegaPackSubscription:
                    return "dravoto-mega-pack-1-month-sb";
                case Products.FvcMegaPack6MonthSubscription:
                    return "dravoto-mega-pack-6-months-sb";
                case Products.FvcFull:
                    return "dravotovideoconvertermegapackunlimited";
                case Products.FvcMegaPack1WeekSubscription:
                    return "dravoto-mega-pack-1-week-sub-promotion";
                case Products.FvcMegaPack1MonthSecondPosSubscription:
                    return "dravoto-mega-pack-1-month-secondposition-sub-promotion";
                case Products.FvcMegaPackLifetime:
                    return "dravoto-mega-pack-lifetime";
                case Products.FvcMp3Pack1WeekSubscription:
                    return "dravoto-mp3-1-week-sub-promotion";
                case Products.FvcMp3Pack1MonthSecondPosSubscription:
                    return "dravoto-mp3-1-month-secondposition-sub-promotion";
                case Products.FvcVideoMp3Unlimited:
                    return "videotomp3forever";
                case Products.FvcSubtitles1WeekSubscription:
                    return "dravoto-subtitles-pack-1-week-sub-promotion";
                case Products.FvcSubtitles1MonthSecondPosSubscription:
                    return "dravoto-subtitles-pack-1-month-secondposition-sub-promotion";
                case Products.FvcSubtitlesPackUnlimited:
                    return "dravotovideoconvertersubtitlepackunlimited";
                case Products.FvcSuperSpeedPack1WeekSubscription:
                    return "dravoto-super-speed-pack-1-week-sub-promotion";
                case Products.FvcSuperSpeedPack1MonthSecondPosSubscription:
                    return "dravoto-super-speed-pack-1-month-secondposition-sub-promotion";
                case Products.FvcVideoSuperSpeedUnlimited:
                    return "superspeedpackunlimited";
                case Products.FvcRemovingBranding1WeekSubscription:
                    return "dravoto-remove-branding-1-week-sub-promotion";
                case Products.FvcRemovingBranding1MonthSecondPosSubscription:
                    return "dravoto-remove-branding-1-month-secondposition-sub-promotion";
                case Products.FvcRemovingBranding:
                    return "dravotogoldpackunlimiteda";
                case Products.FvcMegaPackEverywhereExitWithoutInstallWindow:
                    return "dravoto-mega-pack-lifetime-exit-offer";
                case Products.FvcGoldPackExitWithoutInstallWindow2:
                    return "dravoto-gold-pack-exit-offer";
                case Products.FvcSuperSaleWithoutInstallWindow:
                    return "dravotosupersale";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
