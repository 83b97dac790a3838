/*
 * Mega pack ad shown, a delayed event whose NeedToSend flag starts false.
 */
namespace Analytics.Events.FVC
{
	public class MegaPackAdvertisingShow : IDelayedEvent, IEvent
	{
		public bool NeedToSend { get; set;  }
	}
}
