/*
 * Records a license key activation in the common activation window; the application short name is
 * null when omitted.
 */
namespace Analytics.Events.FVC
{
	public class LicenseKeyActivatedInCommonActivationWindowEvent : IEvent
	{
		public LicenseKeyActivatedInCommonActivationWindowEvent(string applicationShortName = null)
		{
			ApplicationShortName = applicationShortName;
		}

		public string ApplicationShortName { get; }
	}
}
