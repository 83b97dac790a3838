/*
 * Records the gold pack wizard opened from the DVD path, tagged with its read-only wizard session
 * id.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GoldPackShowWizardFromDvdEvent : IEvent, IWizardSessionId
	{
		public GoldPackShowWizardFromDvdEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
