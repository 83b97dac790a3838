namespace Monetization.Payments
{
    /// <summary>
    /// PayPal subscription terms: a first period at its own price, then the regular price for each
    /// period of the same length.
    /// </summary>
    public class PayPalAdvancedSubscriptionModel
    {
        public double FirstPaymentPrice { get; set; }
        public int FirstPeriodLength { get; set; }

        /// <summary>
        /// PayPal's unit letter: D, W, M or Y.
        /// </summary>
        public string FirstPeriodTimeUnit { get; set; }
        public double AfterPaymentPrice { get; set; }
    }
}
