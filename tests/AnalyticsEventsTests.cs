/*
 * Checks the added-item labels for every source and type, the exception for an unlisted source
 * against the "Unknown" label for an unlisted type, and the equality rules of the wizard-shown
 * events. Those events must be equal only when both the class and the session id match, and their
 * hash codes must agree whenever they are equal.
 */
using System;
using Analytics.Events.FVC;
using Xunit;

namespace Tests
{
    public class AnalyticsEventsTests
    {
        [Fact]
        public void ItemAddedSuccessEventGivesItsSourceAndTypeLabels()
        {
            var addedEvent = new ItemAddedSuccessEvent("file-1", AddedItemSource.DragAndDrop, AddedItemType.Dvd);

            Assert.Equal("From drag and drop", addedEvent.Source.ToAnalyticsString());
            Assert.Equal("DVD", addedEvent.Type.ToAnalyticsString());
        }

        [Theory]
        [InlineData(AddedItemSource.Toolbar, "From toolbar")]
        [InlineData(AddedItemSource.MainWindowButtons, "From main window buttons")]
        [InlineData(AddedItemSource.DragAndDrop, "From drag and drop")]
        [InlineData(AddedItemSource.Clipboard, "From clipboard")]
        [InlineData(AddedItemSource.CommandLine, "From command line")]
        [InlineData(AddedItemSource.FileAssociation, "From file association")]
        [InlineData(AddedItemSource.ContextMenu, "From context menu")]
        [InlineData(AddedItemSource.WizardButton, "From wizard button")]
        public void EverySourceHasItsLabel(AddedItemSource source, string label)
        {
            Assert.Equal(label, source.ToAnalyticsString());
        }

        [Fact]
        public void AnUnlistedSourceThrowsWithItsValue()
        {
            // Casting 99 gives a value outside the enum; for a source this has to throw, and
            // ActualValue has to carry that value back to the caller.
            var exception = Assert.Throws<ArgumentOutOfRangeException>(() => ((AddedItemSource)99).ToAnalyticsString());

            Assert.Equal((AddedItemSource)99, exception.ActualValue);
        }

        /// <summary>
        /// Unlike sources, an unlisted type such as (AddedItemType)99 falls back to "Unknown" and
        /// does not throw.
        /// </summary>
        [Theory]
        [InlineData(AddedItemType.Video, "Video")]
        [InlineData(AddedItemType.Audio, "Audio")]
        [InlineData(AddedItemType.Photo, "Photo")]
        [InlineData(AddedItemType.Dvd, "DVD")]
        [InlineData(AddedItemType.Url, "URL")]
        [InlineData((AddedItemType)99, "Unknown")]
        public void EveryTypeHasItsLabel(AddedItemType type, string label)
        {
            Assert.Equal(label, type.ToAnalyticsString());
        }

        [Theory]
        [InlineData(typeof(GoldPackShowWizardFromAdsEvent))]
        [InlineData(typeof(GoldPackShowWizardFromMenuEvent))]
        [InlineData(typeof(MegaPackShowWizardFromAdsEvent))]
        [InlineData(typeof(MegaPackShowWizardFromMenuEvent))]
        [InlineData(typeof(RemoveBrandingPackShowPurchaseFormEvent))]
        [InlineData(typeof(RemoveBrandingPackShowWizardFromMenuEvent))]
        [InlineData(typeof(RemoveBrandingPackShowWizardFromOutputProperties))]
        [InlineData(typeof(SubtitlesPackShowWizardFromAdsEvent))]
        [InlineData(typeof(SubtitlesPackShowWizardFromConversionEvent))]
        [InlineData(typeof(SubtitlesPackShowWizardFromEditorEvent))]
        [InlineData(typeof(SubtitlesPackShowWizardFromMainWindowEvent))]
        [InlineData(typeof(SubtitlesPackShowWizardFromMenuEvent))]
        public void WizardShownEventsAreEqualBySessionIdWithinTheirClass(Type eventType)
        {
            var sessionId = Guid.NewGuid();
            // Activator.CreateInstance looks for a public constructor taking one Guid; an event
            // type without one fails here with MissingMethodException.
            var shown = Activator.CreateInstance(eventType, sessionId);
            var shownAgain = Activator.CreateInstance(eventType, sessionId);
            // Picks a wizard event class that always differs from eventType:
            // GoldPackShowWizardFromMenuEvent is compared with the Ads class, and every other type
            // with the Menu class.
            var otherClassType = eventType == typeof(GoldPackShowWizardFromMenuEvent) ? typeof(GoldPackShowWizardFromAdsEvent) : typeof(GoldPackShowWizardFromMenuEvent);

            Assert.True(shown.Equals(shownAgain));
            // Equal events must give equal hash codes, or sets and dictionary keys would treat
            // them as different.
            Assert.Equal(shown.GetHashCode(), shownAgain.GetHashCode());
            Assert.False(shown.Equals(Activator.CreateInstance(eventType, Guid.NewGuid())));
            // The same session id in another class must not count as equal, so Equals has to
            // compare the class as well as the id.
            Assert.False(shown.Equals(Activator.CreateInstance(otherClassType, sessionId)));
            // Equals(null) has to return false, not throw.
            Assert.False(shown.Equals(null));
        }
    }
}
