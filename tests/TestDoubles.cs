/*
 * Fixed-value doubles for the interfaces the payment library is handed. They cover price
 * providers, a queued currency provider, a payment with a fixed session, an environment, an
 * analytics recorder and an HTTP handler that captures what the generators post.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Analytics;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Tests
{
    /// <summary>The caller's parts that the libraries are handed, recording what they are sent.</summary>
    public class PlainPrices : ISubscriptionPricesProvider
    {
        /// <summary>
        /// Implements only the base subscription interface, so code that needs crossed-out prices
        /// fails with it.
        /// </summary>
        public double GetShortPeriodPrice() => 4.99;
        public double GetLongPeriodPrice() => 29.95;
        public double GetUnlimitedPeriodPrice() => 39.95;
        public double GetInitialShortPeriodPrice() => 0.99;
        public double GetInitialLongPeriodPrice() => 14.95;
        public int GetLongPeriodLength() => 6;
        public string GetLongPeriodUnit() => "M";
    }

    /// <summary>
    /// Adds the crossed-out and unlimited price interfaces on top of the same base prices.
    /// </summary>
    public class Prices : PlainPrices, ICrossedOutSubscriptionPricesProvider, IUnlimitedPriceProvider
    {
        public double GetCrossedOutShortPeriodPrice() => 9.98;
        public double GetCrossedOutLongPeriodPrice() => 59.9;
        public double GetCrossedOutUnlimitedPeriodPrice() => 79.9;
        public double GetUnlimitedPrice() => 19.95;
    }

    public class Currencies : IOfferCurrencyProvider
    {
        private readonly Queue<Currency> _answers;
        public Currencies(params Currency[] answers) { _answers = new Queue<Currency>(answers); }
        /// <summary>
        /// Each call takes the next queued answer. Queue.Dequeue throws InvalidOperationException
        /// once all answers are used, so give as many answers as the code reads.
        /// </summary>
        public Currency GetCurrency() => _answers.Dequeue();
    }

    public class PaymentInfo : IPaymentInfo
    {
        public PaymentInfo(IOffer offer) { Offer = offer; }
        /// <summary>
        /// The defaults build a General, NoPack offer in USD at 4.95.
        /// </summary>
        public PaymentInfo(Products product, double price = 4.95) : this(new Offer(price, product, PackType.NoPack, OfferType.General, Currency.Usd)) { }
        public IOffer Offer { get; }
        /// <summary>
        /// Fixed so tests can predict the session in links and reports.
        /// </summary>
        public Guid PaymentSessionId { get; } = Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e");
    }

    public class TestEnvironment : IEnvironmentProvider
    {
        public bool IsTestEnvironment { get; set; }
        /// <summary>
        /// Base address to which the PayPal generator adds paypal/link.
        /// </summary>
        public Uri PaymentServerUri { get; } = new Uri("http://payments.test/");
    }

    public class RecordingAnalytics : IAnalytics, IWebPaymentAnalyticsSender
    {
        public List<object> Sent { get; } = new List<object>();
        public void SendEvent(IEvent analyticsEvent) => Sent.Add(analyticsEvent);
        /// <summary>
        /// Both kinds of report go into one list, with web payments stored as value tuples that
        /// tests compare field by field.
        /// </summary>
        public void Send(Guid paymentSessionId, string productId, double price) => Sent.Add((paymentSessionId, productId, price));
    }

    /// <summary>Answers every request with the given answer, keeping the last request's address and form.</summary>
    public class PaymentServer : HttpMessageHandler
    {
        private readonly Func<HttpResponseMessage> _answer;
        public PaymentServer(Func<HttpResponseMessage> answer) { _answer = answer; }
        /// <summary>
        /// Answers with the link followed by a newline.
        /// </summary>
        public PaymentServer(string link) : this(() => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(link + "\n") }) { }
        public Uri RequestUri { get; private set; }
        public NameValueCollection Form { get; private set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Recorded before the answer runs, so a throwing answer still leaves the request open
            // to inspection. ParseQueryString decodes the form body and returns null for keys that
            // are absent.
            RequestUri = request.RequestUri;
            Form = HttpUtility.ParseQueryString(await request.Content.ReadAsStringAsync());
            return _answer();
        }
    }
}
