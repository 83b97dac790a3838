/*
 * Records the gold pack wizard being shown, tagged with its read-only wizard session id.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GoldPackShowWizardEvent : IEvent, IWizardSessionId
	{
		public GoldPackShowWizardEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
