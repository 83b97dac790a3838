/*
 * Marks a successful key reactivation; the event type carries no data.
 */
namespace Analytics.Events.FVC
{
	public class ReactivateKeySuccessEvent : IEvent
	{
	}
}
