/*
 * Builds a FastSpring link the same way as FacFastSpringLinkGenerator, but through a two-step
 * test-store payment and with a separate set of ids for the same two products. The session id is
 * passed twice: as text in the custom field and again through SetPaymentSessionGuid.
 */
using System;

namespace Monetization.Payments
{
    public class FacFastspringWithPaypalLinkGenerator : ILinkGenerator
    {
        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var fastSpringPayment = FastSpringPayment.CreateTwoStepTestStorePayment(GetProductId(paymentInfo.Offer.Product), price: paymentInfo.Offer.Price,
               customField: paymentInfo.PaymentSessionId.ToString(), currencySymbol: paymentInfo.Offer.Currency.ToCurrencyCode());
            fastSpringPayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);
            return fastSpringPayment.GenerateLink();
        }

        /// <summary>
        /// Only the two mapped products return an id; every other value throws.
        /// </summary>
        private static string GetProductId(Products product)
        {
            switch (product)
            {
                case Products.FacUnlimited:
                    return "dravotoaudioconverterinfinitepackunlimitedppt";
                case Products.Fac1Year:
                    return "dravotoaudioconverterinfinitepack1yearppt";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
