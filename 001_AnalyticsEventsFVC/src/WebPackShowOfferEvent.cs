/*
 * Records the web pack offer being shown, tagged with its read-only wizard session id.
 */
using System;

namespace Analytics.Events.FVC
{
	public class WebPackShowOfferEvent : IEvent, IWizardSessionId
	{
		public WebPackShowOfferEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
