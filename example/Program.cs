/*
 * Builds sample prices, an environment taken from the first argument and a console analytics sink,
 * and passes them to the offer factories and to each link generator in turn, printing the offers,
 * the links and one event. Prices implements all three price interfaces because PackOffersFactory
 * gets the same object both as its constructor argument and as the prices provider.
 * PrintingAnalytics serves as both IAnalytics and IWebPaymentAnalyticsSender.
 */
using System;
using System.Linq;
using System.Net.Http;
using Analytics;
using Analytics.Events.FVC;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Example
{
    /// <summary>
    /// Builds the gold pack offers, one link from each generator and one analytics event. The
    /// first argument is the payment server's address.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Needs an absolute address: with no argument args[0] throws IndexOutOfRangeException,
            // and a relative address makes the Uri constructor throw UriFormatException.
            var environment = new ExampleEnvironment(new Uri(args[0]));
            var analytics = new PrintingAnalytics();
            var prices = new Prices();

            // ToArray reads the sequence once, so the loop and the goldOffers[0] below see the
            // same offer objects.
            var goldOffers = new PackOffersFactory(prices).GetGoldPackOffers(prices).ToArray();
            foreach (var offer in goldOffers)
            {
                Console.WriteLine($"offer: {offer.Product} {offer.OfferType} {offer.Price} (crossed out {offer.CrossedOutPrice}) {offer.Currency}");
            }

            // A FAC offer at 29.95 USD with no pack, built directly and used for both FAC
            // generators.
            var facUnlimited = new PaymentInfo(new Offer(29.95, Products.FacUnlimited, PackType.NoPack, OfferType.General, Currency.Usd));
            // Takes the first gold offer in the factory's order; if the factory gave none, this
            // index throws.
            var weeklyGold = new PaymentInfo(goldOffers[0]);
            // First throws InvalidOperationException if the premium pack gives no offers.
            var fvdMonthly = new PaymentInfo(new FvdPackOffersFactory(prices).GetPremiumPackOffers(prices).First());
            Console.WriteLine("FAC one-step:  " + new FacFastSpringLinkGenerator().GenerateLinkFor(facUnlimited));
            Console.WriteLine("FAC two-step:  " + new FacFastspringWithPaypalLinkGenerator().GenerateLinkFor(facUnlimited));
            Console.WriteLine("FVC FastSpring: " + new FvcFastSpringLinkGenerator("US", analytics, new DirectContextualCommerceUriProvider(environment)).GenerateLinkFor(weeklyGold));
            Console.WriteLine("FVD FastSpring: " + new FvdFastSpringContextualCommerceLinkGenerator("US", analytics, environment).GenerateLinkFor(fvdMonthly));
            // The client is disposed right after the PayPal link is built, and the generator is
            // used only inside this block.
            using (var httpClient = new HttpClient())
            {
                Console.WriteLine("PayPal:        " + new PayPalLinkGenerator(environment, analytics, httpClient, "en-US", prices).GenerateLinkFor(weeklyGold));
            }

            // Prints the labels "From drag and drop" and "Video" for this source and type.
            analytics.SendEvent(new ItemAddedSuccessEvent("example.mp4", AddedItemSource.DragAndDrop, AddedItemType.Video));
        }
    }

    /// <summary>The caller's prices and currency.</summary>
    public class Prices : ISubscriptionPricesProvider, ICrossedOutSubscriptionPricesProvider, IOfferCurrencyProvider
    {
        /// <summary>
        /// Sample terms: the short period starts at 0.95 and then costs 4.95; the long one starts
        /// at 1.95, then costs 9.95, for 6 "M".
        /// </summary>
        public double GetShortPeriodPrice() => 4.95;
        public double GetLongPeriodPrice() => 9.95;
        public double GetUnlimitedPeriodPrice() => 39.95;
        public double GetInitialShortPeriodPrice() => 0.95;
        public double GetInitialLongPeriodPrice() => 1.95;
        public int GetLongPeriodLength() => 6;
        public string GetLongPeriodUnit() => "M";
        public double GetCrossedOutShortPeriodPrice() => 9.9;
        public double GetCrossedOutLongPeriodPrice() => 19.9;
        public double GetCrossedOutUnlimitedPeriodPrice() => 79.9;
        public Currency GetCurrency() => Currency.Usd;
    }

    public class PaymentInfo : IPaymentInfo
    {
        public PaymentInfo(IOffer offer)
        {
            Offer = offer;
        }

        public IOffer Offer { get; }
        /// <summary>
        /// Each PaymentInfo draws its own session id when it is built, so both FAC links share
        /// facUnlimited's id while each other offer gets its own.
        /// </summary>
        public Guid PaymentSessionId { get; } = Guid.NewGuid();
    }

    public class ExampleEnvironment : IEnvironmentProvider
    {
        public ExampleEnvironment(Uri paymentServerUri)
        {
            PaymentServerUri = paymentServerUri;
        }

        /// <summary>
        /// False, so DirectContextualCommerceUriProvider gives the live store address.
        /// </summary>
        public bool IsTestEnvironment => false;
        public Uri PaymentServerUri { get; }
    }

    /// <summary>Prints the analytics events and web payments that it is sent.</summary>
    public class PrintingAnalytics : IAnalytics, IWebPaymentAnalyticsSender
    {
        public void SendEvent(IEvent analyticsEvent)
        {
            // The as cast gives null for any other event, so only item-added events print their
            // labels.
            var itemAdded = analyticsEvent as ItemAddedSuccessEvent;
            Console.WriteLine("event: " + analyticsEvent.GetType().Name +
                (itemAdded == null ? "" : $" ({itemAdded.Source.ToAnalyticsString()}, {itemAdded.Type.ToAnalyticsString()})"));
        }

        public void Send(Guid paymentSessionId, string productId, double price)
        {
            Console.WriteLine($"web payment: {productId} {price} session {paymentSessionId}");
        }
    }
}
