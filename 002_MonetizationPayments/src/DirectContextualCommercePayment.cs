/*
 * Builds a contextual-commerce checkout link from the store address, product id, country and
 * session id, and reports the payment through the sender before it returns the link.
 * SetPaymentSessionGuid has to be called first, because both the report and the link read the
 * session id.
 */
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    /// <summary>
    /// A FastSpring contextual-commerce payment. Making its link reports the payment through the
    /// web payment analytics sender.
    /// </summary>
    public class DirectContextualCommercePayment : Payment
    {
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly double _price;
        private readonly IUriProvider _uriProvider;
        private readonly string _productId;
        private readonly string _country;

        public DirectContextualCommercePayment(IWebPaymentAnalyticsSender webPaymentAnalyticsSender, double price, IUriProvider uriProvider, string productId, string country)
        {
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _price = price;
            _uriProvider = uriProvider;
            _productId = productId;
            _country = country;
        }

        public override string GenerateLink()
        {
            // The report goes out on every call, whether or not the link is opened, so calling
            // GenerateLink twice reports the same payment twice.
            _webPaymentAnalyticsSender.Send(PaymentSessionId, _productId, _price);
            // Where the store address ends in a slash, a product "p1", country "US" and a session
            // id give address + "product/p1?country=US&session=" followed by the id in its
            // 36-character hyphenated form.
            return _uriProvider.GetUri().AbsoluteUri + "product/" + _productId + "?country=" + _country + "&session=" + PaymentSessionId.ToString("D");
        }
    }
}
