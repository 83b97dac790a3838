/*
 * Joins a FastSpring product page address, product id and query values into one checkout link. The
 * private constructor leaves the two factory methods as the only way to get a payment, and they
 * differ only in the store address prefix, live one-step or test two-step. The session id has to
 * be set through SetPaymentSessionGuid before GenerateLink is called.
 */
using System.Globalization;

namespace Monetization.Payments
{
    /// <summary>
    /// A FastSpring product page payment: one step on the live store, or two steps on the test store.
    /// </summary>
    public class FastSpringPayment : Payment
    {
        private readonly string _storeUri;
        private readonly string _productId;
        private readonly double _price;
        private readonly string _customField;
        private readonly string _currencySymbol;

        private FastSpringPayment(string storeUri, string productId, double price, string customField, string currencySymbol)
        {
            _storeUri = storeUri;
            _productId = productId;
            _price = price;
            _customField = customField;
            _currencySymbol = currencySymbol;
        }

        public static FastSpringPayment CreateOneStepPayment(string productId, double price, string customField, string currencySymbol)
        {
            return new FastSpringPayment("https://sites.fastspring.com/dravoto/instant/", productId, price, customField, currencySymbol);
        }

        public static FastSpringPayment CreateTwoStepTestStorePayment(string productId, double price, string customField, string currencySymbol)
        {
            return new FastSpringPayment("https://sites.fastspring.com/dravototest/product/", productId, price, customField, currencySymbol);
        }

        public override string GenerateLink()
        {
            // The price is written with the invariant culture, so 9.95 stays "9.95" even under a
            // culture with a decimal comma; the product id, custom field and currency symbol go in
            // exactly as given.
            return _storeUri + _productId + "?referrer=" + _customField + "&session=" + PaymentSessionId.ToString("D") +
                "&price=" + _price.ToString(CultureInfo.InvariantCulture) + "&currency=" + _currencySymbol;
        }
    }
}
