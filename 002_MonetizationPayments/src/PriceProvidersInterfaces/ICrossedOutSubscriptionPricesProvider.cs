namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// The struck-through prices shown beside the offers. PackOffersFactory casts its prices
    /// provider to this type, so the provider it is given must implement both.
    /// </summary>
    public interface ICrossedOutSubscriptionPricesProvider
    {
        double GetCrossedOutShortPeriodPrice();
        double GetCrossedOutLongPeriodPrice();
        double GetCrossedOutUnlimitedPeriodPrice();
    }
}
