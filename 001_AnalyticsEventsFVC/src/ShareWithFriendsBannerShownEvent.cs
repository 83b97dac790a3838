/*
 * Marks the share-with-friends banner being shown; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class ShareWithFriendsBannerShownEvent : IEvent
	{
	}
}
