/*
 * Records a free-key button press, keeping the given key string as is.
 */
namespace Analytics.Events.FVC
{
	public class GetFreeKeyButtonPressedEvent : IEvent
	{
		public GetFreeKeyButtonPressedEvent(string key)
		{
			Key = key;
		}

		public string Key { get; }
	}
}
