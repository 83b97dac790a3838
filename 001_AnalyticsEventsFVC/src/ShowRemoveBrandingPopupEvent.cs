/*
 * Records the remove branding popup being shown for the given format string.
 */
namespace Analytics.Events.FVC
{
	public class ShowRemoveBrandingPopupEvent : IEvent
	{
		public ShowRemoveBrandingPopupEvent(string format)
		{
			Format = format;
		}

		public string Format { get; }
	}
}
