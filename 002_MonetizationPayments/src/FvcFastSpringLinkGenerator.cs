/*
 * Builds a contextual-commerce link for an offer, using a country, analytics sender and URI
 * provider fixed at construction. Only the price, product and session id come from each payment.
 */
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class FvcFastSpringLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IUriProvider _contextualCommerceUriProvider;
        
        public FvcFastSpringLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IUriProvider contextualCommerceUriProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _contextualCommerceUriProvider = contextualCommerceUriProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // The product id comes from OfferNameToCanonicalProductIdMapping rather than a local
            // switch, so supporting a new product means extending that mapping, not this class.
            var directContextualCommercePayment = new DirectContextualCommercePayment(_webPaymentAnalyticsSender, paymentInfo.Offer.Price, _contextualCommerceUriProvider,
                OfferNameToCanonicalProductIdMapping.GetCanonicalProductId(paymentInfo.Offer.Product) , _country);
            directContextualCommercePayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);
            return directContextualCommercePayment.GenerateLink();
        }
    }
}
