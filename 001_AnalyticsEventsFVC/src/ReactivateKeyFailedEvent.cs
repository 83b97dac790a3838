/*
 * Marks a failed key reactivation; the event type carries no data.
 */
namespace Analytics.Events.FVC
{
	public class ReactivateKeyFailedEvent : IEvent
	{
	}
}
