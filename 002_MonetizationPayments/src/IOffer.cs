namespace Monetization.Payments
{
    /// <summary>
    /// A product offered at a price; CrossedOutPrice, where set, is shown struck through beside it.
    /// </summary>
    public interface IOffer
    {
        Products Product { get; }
        double Price { get; }
        Currency Currency { get; }
        PackType PackType { get; }
        OfferType OfferType { get; }
        double? CrossedOutPrice { get; }
    }
}
