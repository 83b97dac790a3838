namespace Monetization.Payments
{
    /// <summary>
    /// The pack an offer unlocks.
    /// </summary>
    public enum PackType
    {
        NoPack,
        WebPack,
        GoldPack,
        MegaPack,
        Mp3Pack,
        SubtitlePack,
        SuperSpeedPack,
        RemoveBrandingPack,
        SuperSalePack,
        FvdPremiumPack
    }
}
