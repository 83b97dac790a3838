namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// The subscription prices and the long period's terms; the caller hands it in.
    /// </summary>
    public interface ISubscriptionPricesProvider
    {
        double GetShortPeriodPrice();
        double GetLongPeriodPrice();
        double GetUnlimitedPeriodPrice();
        double GetInitialShortPeriodPrice();
        double GetInitialLongPeriodPrice();
        int GetLongPeriodLength();
        string GetLongPeriodUnit();
    }
}
