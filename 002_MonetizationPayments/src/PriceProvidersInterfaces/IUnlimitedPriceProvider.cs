namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// The price of a single one-off offer, such as an exit or super-sale offer.
    /// </summary>
    public interface IUnlimitedPriceProvider
    {
        double GetUnlimitedPrice();
    }
}
