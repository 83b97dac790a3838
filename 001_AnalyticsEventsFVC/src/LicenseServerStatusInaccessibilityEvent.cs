/*
 * Marks the license server status being unreachable; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class LicenseServerStatusInaccessibilityEvent : IEvent
	{

	}
}
