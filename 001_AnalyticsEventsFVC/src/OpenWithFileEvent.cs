/*
 * Records an open-with-file action, holding an untyped media description object.
 */
namespace Analytics.Events.FVC
{
	public class OpenWithFileEvent : IEvent
	{
		public OpenWithFileEvent(object mediaDescription)
		{
			MediaDescription = mediaDescription;
		}

		public object MediaDescription { get; }
	}
}
