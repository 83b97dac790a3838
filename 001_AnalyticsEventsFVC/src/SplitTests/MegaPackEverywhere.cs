/*
 * Events for the MegaPackEverywhere split test: each one carries the split-test group, for the
 * first start, the offer being shown and the pay step.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
	public class MegaPackEverywhere
	{
		public class FirstStartEvent : IEvent
		{
			public FirstStartEvent(SplitTestGroup group)
			{
				Group = group;
			}

			public SplitTestGroup Group { get; }
		}

		public class ShowOfferEvent : IEvent
		{
			public ShowOfferEvent(SplitTestGroup group)
			{
				Group = group;
			}

			public SplitTestGroup Group { get; }
		}

		/// <summary>
		/// Adds the chosen payment system string to the group for the pay step.
		/// </summary>
		public class PaySelectedEvent : IEvent
		{
			public PaySelectedEvent(SplitTestGroup group, string paymentSystem)
			{
				Group = group;
				PaymentSystem = paymentSystem;
			}

			public SplitTestGroup Group { get; }
			public string PaymentSystem { get; }
		}


	}
}
