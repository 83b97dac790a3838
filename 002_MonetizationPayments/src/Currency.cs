namespace Monetization.Payments
{
    /// <summary>
    /// The currencies that offers are priced in.
    /// </summary>
    public enum Currency
    {
        Usd,
        Eur
    }

    public static class CurrencyExtensions
    {
        /// <summary>
        /// The ISO 4217 code, such as "USD", that the payment links carry.
        /// </summary>
        public static string ToCurrencyCode(this Currency currency)
        {
            return currency.ToString().ToUpperInvariant();
        }
    }
}
