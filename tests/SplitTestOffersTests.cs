/*
 * Checks that exit offers, PayPal discounts and downloader store product ids change with the group
 * a user is put in for two split tests. The groups are held in the process-wide SplitTests
 * registry. The same factory and generator are reused across group changes, so they read the
 * registry on each call rather than once.
 */
using System.Net.Http;
using Monetization.Payments;
using SplitTesting;
using SplitTesting.Tests;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Split tests are kept for the whole process and never removed, so each test's whole course
    /// stands in one test, and no other test reads these two.
    /// </summary>
    public class SplitTestOffersTests
    {
        /// <summary>
        /// Builds a new server and generator on each call and returns the discount form field, so
        /// the answer reflects the registry at the moment of the call.
        /// </summary>
        private static string PayPalDiscountFor(Products product)
        {
            var server = new PaymentServer("https://paypal.test/pay");
            new PayPalLinkGenerator(new TestEnvironment(), new RecordingAnalytics(), new HttpClient(server), "en-US").GenerateLinkFor(new PaymentInfo(product));
            return server.Form["discount"];
        }

        [Fact]
        public void ExitOfferAndItsPayPalDiscountFollowMegaPackEverywhere()
        {
            var factory = new PackOffersFactory(new Currencies(Currency.Usd));

            Assert.False(SplitTests.WasAdded<MegaPackEverywhereSplitTest>());
            Assert.Null(SplitTests.GetSplitTestGroupFor<MegaPackEverywhereSplitTest>());
            // Runs once with the split test absent and once with the Disabled group, and both runs
            // must behave alike.
            foreach (var group in new[] { null, MegaPackEverywhereSplitTest.Groups.Disabled })
            {
                if (group != null)
                    SplitTests.Add<MegaPackEverywhereSplitTest>(group);
                var exitOffer = factory.GetPackThroughExitOffer(new Prices());
                Assert.Equal(Products.FvcGoldPackExitWithoutInstallWindow2, exitOffer.Product);
                Assert.Equal(PackType.NoPack, exitOffer.PackType);
                // The gold exit product keeps a discount of 10, while the mega product gets 0
                // until the group is Enabled.
                Assert.Equal("10", PayPalDiscountFor(Products.FvcGoldPackExitWithoutInstallWindow2));
                Assert.Equal("0", PayPalDiscountFor(Products.FvcMegaPackEverywhereExitWithoutInstallWindow));
            }

            SplitTests.Add<MegaPackEverywhereSplitTest>(MegaPackEverywhereSplitTest.Groups.Enabled);

            Assert.True(SplitTests.WasAdded<MegaPackEverywhereSplitTest>());
            var enabledExitOffer = factory.GetPackThroughExitOffer(new Prices());
            Assert.Equal(Products.FvcMegaPackEverywhereExitWithoutInstallWindow, enabledExitOffer.Product);
            Assert.Equal(PackType.MegaPack, enabledExitOffer.PackType);
            // 19.95 matches the unlimited price of the Prices provider.
            Assert.Equal(19.95, enabledExitOffer.Price);
            Assert.Equal("10", PayPalDiscountFor(Products.FvcGoldPackExitWithoutInstallWindow2));
            Assert.Equal("10", PayPalDiscountFor(Products.FvcMegaPackEverywhereExitWithoutInstallWindow));

            // A later start enrols the user again with the group restored from its saved name.
            SplitTests.Add<MegaPackEverywhereSplitTest>(new SplitTestGroup("Enabled"));
            // This holds only if a group rebuilt from the name Enabled acts like the Enabled group
            // itself.
            Assert.Equal(Products.FvcMegaPackEverywhereExitWithoutInstallWindow, factory.GetPackThroughExitOffer(new Prices()).Product);
            Assert.Equal("10", PayPalDiscountFor(Products.FvcMegaPackEverywhereExitWithoutInstallWindow));
        }

        [Fact]
        public void DownloaderSubscriptionIdsFollowAdvancedCrossSale()
        {
            var analytics = new RecordingAnalytics();
            var generator = new FvdFastSpringContextualCommerceLinkGenerator("US", analytics, new TestEnvironment());
            var session = "&session=0f8fad5b-d9cb-469f-a165-70867728950e";

            // TestEnvironment's flag is false by default, so these links go to the live store
            // base.
            Assert.Equal("https://dravoto.onfastspring.com/product/fvd-premium-pack-subscription-1-month?country=US" + session,
                generator.GenerateLinkFor(new PaymentInfo(Products.FvdPremiumPackSubscription)));
            // Adding the Disabled group leaves the ids without the promotion suffix, the same as
            // when the split test was absent.
            SplitTests.Add<AdvancedCrossSaleSplitTest>(AdvancedCrossSaleSplitTest.Groups.Disabled);
            Assert.Equal("https://dravoto.onfastspring.com/product/fvd-premium-pack-subscription-6-months?country=US" + session,
                generator.GenerateLinkFor(new PaymentInfo(Products.FvdPremiumPack6MonthSubscription)));

            // Adding the split test again with Enabled takes effect over the earlier group, so
            // both subscription ids gain the promotion suffix.
            SplitTests.Add<AdvancedCrossSaleSplitTest>(AdvancedCrossSaleSplitTest.Groups.Enabled);

            Assert.Equal("https://dravoto.onfastspring.com/product/fvd-premium-pack-subscription-1-month-with-promotion?country=US" + session,
                generator.GenerateLinkFor(new PaymentInfo(Products.FvdPremiumPackSubscription)));
            Assert.Equal("https://dravoto.onfastspring.com/product/fvd-premium-pack-subscription-6-months-with-promotion?country=US" + session,
                generator.GenerateLinkFor(new PaymentInfo(Products.FvdPremiumPack6MonthSubscription)));
            // One analytics record per generated link: four links give four records.
            Assert.Equal(4, analytics.Sent.Count);
        }
    }
}
