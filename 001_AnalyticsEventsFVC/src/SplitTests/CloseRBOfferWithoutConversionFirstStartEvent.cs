/*
 * Records the split-test group assigned for CloseRBOfferWithoutConversion on the first start.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
	public class CloseRBOfferWithoutConversionFirstStartEvent : IEvent
	{
		public CloseRBOfferWithoutConversionFirstStartEvent(SplitTestGroup group)
		{
			Group = group;
		}

		public SplitTestGroup Group { get; }
	}
}
