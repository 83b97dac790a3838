/*
 * Records sent feedback with the integer rate stored exactly as passed in.
 */
namespace Analytics.Events.FVC
{
	public class FeedbackSentEvent : IEvent
	{
		public FeedbackSentEvent(int rate)
		{
			Rate = rate;
		}

		public int Rate { get; }
	}
}
