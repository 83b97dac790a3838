/*
 * Records a share-with-friends social button click, keeping the social network name string as
 * given.
 */
namespace Analytics.Events.FVC
{
	public class ShareWithFriendsSocialButtonClickEvent : IEvent
	{
		public ShareWithFriendsSocialButtonClickEvent(string socialNetwork)
		{
			SocialNetwork = socialNetwork;
		}

		public string SocialNetwork { get; }
	}
}
