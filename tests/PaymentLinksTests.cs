/*
 * Checks the payment links each generator builds from a payment's offer and session. FastSpring
 * store links are put together from a store id, price and currency. PayPal links are asked of a
 * payment server by form post, with a default link when the server gives none. Analytics reports
 * are checked through RecordingAnalytics, and the posted request through the PaymentServer
 * handler, which records the form before it answers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using Xunit;

namespace Tests
{
    public class PaymentLinksTests
    {
        /// <summary>
        /// Same session id as the PaymentInfo double, so it appears in every link and analytics
        /// record.
        /// </summary>
        private const string Session = "0f8fad5b-d9cb-469f-a165-70867728950e";

        [Fact]
        public void FacLinksGoToTheOneStepAndTheTwoStepTestStore()
        {
            var payment = new PaymentInfo(Products.FacUnlimited, 29.95);

            // The PaymentInfo double gives USD, and the session id fills both the referrer and the
            // session parameters.
            Assert.Equal("https://sites.fastspring.com/dravoto/instant/dravotoaudioconverterinfinitepackunlimited?referrer=" + Session + "&session=" + Session + "&price=29.95&currency=USD",
                new FacFastSpringLinkGenerator().GenerateLinkFor(payment));
            Assert.Equal("https://sites.fastspring.com/dravototest/product/dravotoaudioconverterinfinitepackunlimitedppt?referrer=" + Session + "&session=" + Session + "&price=29.95&currency=USD",
                new FacFastspringWithPaypalLinkGenerator().GenerateLinkFor(payment));
        }

        [Fact]
        public void ProductsWithoutAStoreIdThrow()
        {
            var generators = new ILinkGenerator[] { new FacFastSpringLinkGenerator(), new FacFastspringWithPaypalLinkGenerator(), new FvcFastSpringLinkGenerator("US", new RecordingAnalytics(), new DefaultUriProvider(new Uri("https://store.test/"))) };

            foreach (var generator in generators)
            {
                // Unknown and a downloader product must fail with different exception types, and
                // every generator must keep that split.
                Assert.Throws<InvalidOperationException>(() => generator.GenerateLinkFor(new PaymentInfo(Products.Unknown)));
                Assert.Throws<ArgumentOutOfRangeException>(() => generator.GenerateLinkFor(new PaymentInfo(Products.Fvd1Year)));
            }
        }

        [Theory]
        [InlineData(true, "https://dravoto.test.onfastspring.com/")]
        [InlineData(false, "https://dravoto.onfastspring.com/")]
        public void FvcLinkGoesToTheContextualCommerceStoreAndIsReported(bool isTestEnvironment, string store)
        {
            var sender = new RecordingAnalytics();
            // The environment flag alone picks the test store base or the live store base.
            var uriProvider = new DirectContextualCommerceUriProvider(new TestEnvironment { IsTestEnvironment = isTestEnvironment });

            var link = new FvcFastSpringLinkGenerator("DE", sender, uriProvider).GenerateLinkFor(new PaymentInfo(Products.FvcGoldPack1WeekSubscription, 0.99));

            Assert.Equal(store + "product/dravoto-gold-pack-1-week-sub-promotion?country=DE&session=" + Session, link);
            // Exactly one analytics record is sent for the link, holding the session, the store
            // product id and the offer price.
            Assert.Equal((Guid.Parse(Session), "dravoto-gold-pack-1-week-sub-promotion", 0.99), Assert.Single(sender.Sent));
        }

        [Theory]
        [InlineData(Products.FvcGoldPack1WeekSubscription, "dravoto-gold-pack-1-week-sub-promotion", "0.95", "1", "W", "4.95")]
        [InlineData(Products.FvcMegaPack1MonthSecondPosSubscription, "dravoto-mega-pack-1-month-secondposition-sub-promotion", "1.95", "1", "M", "9.95")]
        [InlineData(Products.FvcGoldPack6MonthsSubscription, "dravoto-gold-pack-6-months-sub-promotion", "14.95", "6", "M", "29.95")]
        public void PayPalLinkIsAskedOfThePaymentServerWithTheSubscriptionTerms(Products product, string productId, string firstPrice, string length, string unit, string afterPrice)
        {
            var server = new PaymentServer("https://paypal.test/pay?token=1");
            var analytics = new RecordingAnalytics();
            var generator = new PayPalLinkGenerator(new TestEnvironment(), analytics, new HttpClient(server), "en-US", new Prices());

            var link = generator.GenerateLinkFor(new PaymentInfo(new Offer(2.5, product, PackType.GoldPack, OfferType.ShortPeriod, Currency.Eur)));

            // The server answers with the link plus a trailing newline, so this match holds only
            // if the generator trims the body.
            Assert.Equal("https://paypal.test/pay?token=1", link);
            // The request goes to the environment's payment server address with paypal/link added.
            Assert.Equal("http://payments.test/paypal/link", server.RequestUri.AbsoluteUri);
            // Price and currency come from the offer (2.5, EUR), not from the Prices provider; the
            // first and after prices and the period vary with the product.
            Assert.Equal(new[] { productId, "2.5", "EUR", "en-US", "0", Session, firstPrice, length, unit, afterPrice },
                new[] { "productId", "price", "currency", "culture", "discount", "sessionId", "firstPaymentPrice", "firstPeriodLength", "firstPeriodTimeUnit", "afterPaymentPrice" }.Select(k => server.Form[k]));
            // A link that the server answers with produces no inaccessibility event.
            Assert.Empty(analytics.Sent);
        }

        [Theory]
        [InlineData(HttpStatusCode.InternalServerError, "https://paypal.test/pay", null)]
        [InlineData(HttpStatusCode.OK, " ", "https://paypal.test/fallback")]
        [InlineData(null, null, null)]
        public void PayPalFallsBackToTheDefaultLinkWhenTheServerGivesNone(HttpStatusCode? status, string body, string defaultPaypalLink)
        {
            // There are three failures: an error status even with a link in the body, a blank body
            // with OK, and a refused connection. The handler records the form before it throws, so
            // Form is set in the last case too.
            var server = new PaymentServer(() => status == null ? throw new HttpRequestException("refused") : new HttpResponseMessage(status.Value) { Content = new StringContent(body) });
            var analytics = new RecordingAnalytics();
            var generator = new PayPalLinkGenerator(new TestEnvironment(), analytics, new HttpClient(server), "en-US", defaultPaypalLink: defaultPaypalLink);

            var link = generator.GenerateLinkFor(new PaymentInfo(Products.FvcFull));

            // With no default link given, the generator builds its own link.
            Assert.Equal(defaultPaypalLink ?? "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=payments%40vendor.example&item_name=Dravoto+Video+Converter+Mega+Pack+Unlimited&amount=99&lc=US&no_shipping=1&currency_code=USD", link);
            Assert.IsType<PayPalLinkServerInaccessibilityEvent>(Assert.Single(analytics.Sent));
            // A product without subscription terms sends no first payment price.
            Assert.Null(server.Form["firstPaymentPrice"]);
        }

        [Fact]
        public void LinksKeepTheDecimalPointUnderACommaCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so the prices checked below must be written
            // without regard to the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var server = new PaymentServer("https://paypal.test/pay");
                new PayPalLinkGenerator(new TestEnvironment(), new RecordingAnalytics(), new HttpClient(server), "de-DE").GenerateLinkFor(new PaymentInfo(Products.FvcGoldPack1WeekSubscription, 0.99));

                Assert.EndsWith("&price=4.95&currency=USD", new FacFastSpringLinkGenerator().GenerateLinkFor(new PaymentInfo(Products.Fac1Year, 4.95)));
                Assert.Equal(new[] { "0.99", "0.95", "4.95" }, new[] { server.Form["price"], server.Form["firstPaymentPrice"], server.Form["afterPaymentPrice"] });
            }
            finally
            {
                // Restored in finally so the changed culture can't leak into later tests on the
                // same thread.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
