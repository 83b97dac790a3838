/*
 * Marks the unblock mp3 popup being shown; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class UnblockMp3PopupShowEvent : IEvent
	{
	}
}
