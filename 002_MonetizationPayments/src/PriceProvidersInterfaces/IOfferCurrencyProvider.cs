namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// The currency the user's offers are priced in.
    /// </summary>
    public interface IOfferCurrencyProvider
    {
        Currency GetCurrency();
    }
}
