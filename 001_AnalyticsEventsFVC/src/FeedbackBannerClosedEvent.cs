/*
 * Marks the feedback banner being closed; the event type carries no data.
 */
namespace Analytics.Events.FVC
{
	public class FeedbackBannerClosedEvent : IEvent
	{
	}
}
