/*
 * Marks the conversion window being minimized; the event type carries no data.
 */
namespace Analytics.Events.FVC
{
	public class ConvertationWindowMinimizeEvent : IEvent
	{
	}
}
