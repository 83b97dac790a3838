/*
 * Records a window being opened under the name string it was given.
 */
namespace Analytics.Events.FVC
{
	public class OpenWindowEvent : IEvent
	{
		public OpenWindowEvent(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
