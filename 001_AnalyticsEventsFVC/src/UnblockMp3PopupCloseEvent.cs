/*
 * Marks the unblock mp3 popup being closed; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class UnblockMp3PopupCloseEvent : IEvent
	{
	}
}
