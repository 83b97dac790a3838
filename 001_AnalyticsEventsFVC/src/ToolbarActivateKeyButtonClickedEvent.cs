/*
 * Records a toolbar activate-key button click; the application short name is null when omitted.
 */
namespace Analytics.Events.FVC
{
	public class ToolbarActivateKeyButtonClickedEvent : IEvent
	{
		public ToolbarActivateKeyButtonClickedEvent(string applicationShortName = null)
		{
			ApplicationShortName = applicationShortName;
		}

		public string ApplicationShortName { get; }
	}
}
