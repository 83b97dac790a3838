/*
 * Records the split-test group assigned for the top right corner logo test on first start.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
	public class TopRightCornerLogoEvents
	{
		public class FirstStartEvent : IEvent
		{
			public FirstStartEvent(SplitTestGroup group)
			{
				Group = group;
			}

			public SplitTestGroup Group { get; }
		}
	}
}
