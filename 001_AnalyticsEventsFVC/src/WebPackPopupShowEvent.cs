/*
 * Marks the web pack popup being shown; the event type carries no data.
 */
namespace Analytics.Events.FVC
{
	public class WebPackPopupShowEvent : IEvent
	{
	}
}
