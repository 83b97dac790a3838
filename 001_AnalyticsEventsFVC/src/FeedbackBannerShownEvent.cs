/*
 * Marks the feedback banner being shown; no data beyond the type.
 */
namespace Analytics.Events.FVC
{
	public class FeedbackBannerShownEvent : IEvent
	{
	}
}
