namespace Monetization.Payments
{
    /// <summary>
    /// The slot of an offer in its set: a subscription period, or a one-off offer.
    /// </summary>
    public enum OfferType
    {
        ShortPeriod,
        LongPeriod,
        ExtraLongPeriod,
        General
    }
}
