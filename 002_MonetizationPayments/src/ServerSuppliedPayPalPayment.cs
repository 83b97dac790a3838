/*
 * Posts the product, price, currency, culture, discount and session id as a form to the payment
 * server and returns the link from its answer. On any failure it sends an inaccessibility event
 * and returns the default address instead. The call blocks the calling thread until the server
 * answers. The HttpClient is passed in and never disposed here, so the caller controls its
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Analytics;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    /// <summary>
    /// A PayPal payment whose link the vendor's payment server builds. Where the server gives no
    /// link, the default link is used and PayPalLinkServerInaccessibilityEvent is sent.
    /// </summary>
    public class ServerSuppliedPayPalPayment : Payment
    {
        private readonly string _productId;
        private readonly double _price;
        private readonly string _applicationCulture;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IAnalytics _analytics;
        private readonly HttpClient _httpClient;
        private readonly string _currencyCode;
        private readonly IUriProvider _defaultUriProvider;
        private readonly PayPalAdvancedSubscriptionModel _advancedSubscription;
        private readonly double _discountAmountForProduct;

        public ServerSuppliedPayPalPayment(string productId, double price, string applicationCulture, IEnvironmentProvider environmentProvider, IAnalytics analytics,
            HttpClient httpClient, string currencyCode, IUriProvider defaultUriProvider, PayPalAdvancedSubscriptionModel advancedSubscription, double discountAmountForProduct)
        {
            _productId = productId;
            _price = price;
            _applicationCulture = applicationCulture;
            _environmentProvider = environmentProvider;
            _analytics = analytics;
            _httpClient = httpClient;
            _currencyCode = currencyCode;
            _defaultUriProvider = defaultUriProvider;
            _advancedSubscription = advancedSubscription;
            _discountAmountForProduct = discountAmountForProduct;
        }

        /// <summary>
        /// Posts the payment to {PaymentServerUri}paypal/link; the trimmed body of a 2xx answer is
        /// the link.
        /// </summary>
        public override string GenerateLink()
        {
            // Numbers use the invariant culture, so a price of 9.95 is posted as "9.95" and a
            // discount of 0 as "0"; the session id goes in its hyphenated form.
            var form = new Dictionary<string, string>
            {
                { "productId", _productId },
                { "price", _price.ToString(CultureInfo.InvariantCulture) },
                { "currency", _currencyCode },
                { "culture", _applicationCulture },
                { "discount", _discountAmountForProduct.ToString(CultureInfo.InvariantCulture) },
                { "sessionId", PaymentSessionId.ToString("D") }
            };
            // Without subscription terms the server gets only the flat price. With them, a first
            // period of 6 "M" at 1.95 followed by 9.95 adds firstPaymentPrice=1.95,
            // firstPeriodLength=6, firstPeriodTimeUnit=M and afterPaymentPrice=9.95.
            if (_advancedSubscription != null)
            {
                form.Add("firstPaymentPrice", _advancedSubscription.FirstPaymentPrice.ToString(CultureInfo.InvariantCulture));
                form.Add("firstPeriodLength", _advancedSubscription.FirstPeriodLength.ToString(CultureInfo.InvariantCulture));
                form.Add("firstPeriodTimeUnit", _advancedSubscription.FirstPeriodTimeUnit);
                form.Add("afterPaymentPrice", _advancedSubscription.AfterPaymentPrice.ToString(CultureInfo.InvariantCulture));
            }

            try
            {
                // GetAwaiter().GetResult() rethrows the task's own exception instead of wrapping
                // it in an AggregateException, which lets the catch clauses below see
                // HttpRequestException, and TaskCanceledException, which HttpClient raises on a
                // timeout.
                using (var response = _httpClient.PostAsync(_environmentProvider.PaymentServerUri.AbsoluteUri + "paypal/link", new FormUrlEncodedContent(form)).GetAwaiter().GetResult())
                {
                    // The body is read before the status is checked, so an empty or
                    // whitespace-only body counts as no link even on a 2xx answer.
                    var link = response.Content.ReadAsStringAsync().GetAwaiter().GetResult().Trim();
                    if (response.IsSuccessStatusCode && link.Length > 0)
                    {
                        return link;
                    }
                }
            }
            catch (HttpRequestException)
            {
            }
            catch (TaskCanceledException)
            {
            }

            // This is reached on a non-2xx status, an empty body, a network failure or a timeout;
            // any other exception passes up to the caller.
            _analytics.SendEvent(new PayPalLinkServerInaccessibilityEvent());
            // The default address carries no product, price or session, so the checkout it leads
            // to cannot be traced to this payment.
            return _defaultUriProvider.GetUri().AbsoluteUri;
        }
    }
}
