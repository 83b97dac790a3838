/*
 * The constructor copies every value into get-only properties, so an offer cannot change after it
 * is built and can be handed to several generators in turn.
 */
namespace Monetization.Payments
{
    /// <summary>
    /// A one-off offer; all its values are fixed at construction.
    /// </summary>
    public class Offer : IOffer
    {
        public Offer(double price, Products product, PackType packType, OfferType offerType, Currency currency, string description = null, double? crossedOutPrice = null)
        {
            Price = price;
            Product = product;
            PackType = packType;
            OfferType = offerType;
            Currency = currency;
            // Description and the crossed-out price are optional and stay null when left out.
            Description = description;
            CrossedOutPrice = crossedOutPrice;
        }

        public Products Product { get; }
        public double Price { get; }
        public Currency Currency { get; }
        public PackType PackType { get; }
        public OfferType OfferType { get; }
        public double? CrossedOutPrice { get; }
        public string Description { get; }
    }
}
