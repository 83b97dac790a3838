/*
 * Checks the offer lists that the two pack offer factories build from a price provider and a
 * currency provider. The doubles return fixed values, so each expected number can be matched to
 * one provider method. A factory gets its currency provider at construction and a price provider
 * on each call. The tests show which provider interfaces each call needs and how product, offer
 * type and pack type line up.
 */
using System;
using System.Linq;
using Monetization.Payments;
using Xunit;

namespace Tests
{
    public class PackOffersTests
    {
        [Fact]
        public void GoldPackOffersArePricedFromTheProvidersInTheCurrencyReadAtConstruction()
        {
            // Currencies answers Eur first and Usd after, so every offer being Eur holds only if
            // the first answer alone serves all three offers.
            var factory = new PackOffersFactory(new Currencies(Currency.Eur, Currency.Usd));

            var offers = factory.GetGoldPackOffers(new Prices()).ToArray();

            Assert.Equal(new[] { Products.FvcGoldPack1WeekSubscription, Products.FvcGoldPack1MonthSecondPosSubscription, Products.FvcGoldPackFull }, offers.Select(o => o.Product));
            Assert.Equal(new[] { OfferType.ShortPeriod, OfferType.LongPeriod, OfferType.General }, offers.Select(o => o.OfferType));
            // These are the provider's initial short (0.99), initial long (14.95) and unlimited
            // (39.95) prices; the crossed-out prices on the next line are its three crossed-out
            // values.
            Assert.Equal(new[] { 0.99, 14.95, 39.95 }, offers.Select(o => o.Price));
            Assert.Equal(new double?[] { 9.98, 59.9, 79.9 }, offers.Select(o => o.CrossedOutPrice));
            Assert.All(offers, o => Assert.Equal(PackType.GoldPack, o.PackType));
            Assert.All(offers, o => Assert.Equal(Currency.Eur, o.Currency));
            var weekly = Assert.IsType<SubscriptionOffer>(offers[0]);
            var monthly = Assert.IsType<SubscriptionOffer>(offers[1]);
            Assert.Equal(4.99, weekly.RegularPrice);
            Assert.Null(weekly.SecondPosition);
            Assert.Null(monthly.RegularPrice);
            Assert.Equal(29.95, monthly.SecondPosition);
        }

        [Fact]
        public void PackOffersNeedAProviderOfCrossedOutPrices()
        {
            // PlainPrices lacks the crossed-out provider interface, so the test expects a cast
            // error from the factory.
            Assert.Throws<InvalidCastException>(() => new PackOffersFactory(new Currencies(Currency.Usd)).GetWebPackOffers(new PlainPrices()));
        }

        [Fact]
        public void SuperSaleOfferIsPricedByItsProvider()
        {
            var offer = new PackOffersFactory(new Currencies(Currency.Usd)).GetSuperSalePackOffer(new Prices());

            Assert.Equal(Products.FvcSuperSaleWithoutInstallWindow, offer.Product);
            Assert.Equal(PackType.SuperSalePack, offer.PackType);
            // 19.95 is the provider's unlimited price, and no crossed-out price is set.
            Assert.Equal(19.95, offer.Price);
            Assert.Equal(0, offer.CrossedOutPrice);
        }

        [Fact]
        public void DownloaderPremiumOffersAreMonthlySixMonthAndUnlimited()
        {
            var offers = new FvdPackOffersFactory(new Currencies(Currency.Usd)).GetPremiumPackOffers(new PlainPrices()).ToArray();

            Assert.Equal(new[] { Products.FvdPremiumPackSubscription, Products.FvdPremiumPack6MonthSubscription, Products.FvdFull }, offers.Select(o => o.Product));
            Assert.Equal(new[] { OfferType.LongPeriod, OfferType.ExtraLongPeriod, OfferType.General }, offers.Select(o => o.OfferType));
            Assert.Equal(new[] { 4.99, 29.95, 39.95 }, offers.Select(o => o.Price));
            Assert.All(offers, o => Assert.Equal(PackType.FvdPremiumPack, o.PackType));
        }
    }
}
