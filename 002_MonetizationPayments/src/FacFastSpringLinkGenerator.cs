/*
 * Turns a payment session into a FastSpring checkout link. The offer's product is mapped to a
 * store product id, then a one-step payment is created with the offer's price and currency code,
 * tagged with the session id, and asked for its link.
 */
using System;

namespace Monetization.Payments
{
    public class FacFastSpringLinkGenerator : ILinkGenerator
    {
        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var fastSpringPayment = FastSpringPayment.CreateOneStepPayment(GetProductId(paymentInfo.Offer.Product),price:paymentInfo.Offer.Price,
                customField:paymentInfo.PaymentSessionId.ToString(),currencySymbol:paymentInfo.Offer.Currency.ToCurrencyCode());
            fastSpringPayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);
            return fastSpringPayment.GenerateLink();
        }

        /// <summary>
        /// Only the two products below have ids here; Unknown throws InvalidOperationException and
        /// any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetProductId(Products product)
        {
            switch (product)
            {
                case Products.FacUnlimited:
                    return "dravotoaudioconverterinfinitepackunlimited";
                case Products.Fac1Year:
                    return "dravotoaudioconverterinfinitepack1year";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
