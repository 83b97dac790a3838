namespace Monetization.Payments
{
    /// <summary>
    /// A subscription offer. Price is what the first period costs; RegularPrice, where set, is what
    /// each period costs after it, and SecondPosition the regular price shown in the second slot.
    /// </summary>
    public class SubscriptionOffer : Offer
    {
        public SubscriptionOffer(double price, Products product, PackType packType, OfferType offerType, Currency currency, string description = null, double? crossedOutPrice = null, double? regularPrice = null, double? secondPosition = null)
            : base(price, product, packType, offerType, currency, description, crossedOutPrice)
        {
            RegularPrice = regularPrice;
            SecondPosition = secondPosition;
        }

        public double? RegularPrice { get; }
        public double? SecondPosition { get; }
    }
}
