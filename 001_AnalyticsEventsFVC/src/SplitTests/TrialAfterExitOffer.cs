/*
 * Events for the trial-after-exit-offer split test: only the first start carries a group, while
 * the acceptance, first display, buy-before-trial and decline events carry no data.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
	public class TrialAfterExitOffer
	{
		public class FirstStartEvent : IEvent
		{
			public FirstStartEvent(SplitTestGroup group)
			{
				Group = group;
			}

			public SplitTestGroup Group { get; }
		}

		public class AcceptedFirstTimeEvent : IEvent
		{
		}

		public class AcceptedFromFirstOfferEvent : IEvent
		{
		}

		public class TrialOfferFirstShownEvent : IEvent
		{
		}

		public class BuyBeforeTrialOffer : IEvent
		{
		}

		public class OfferDeclined : IEvent
		{
		}
	}
}
