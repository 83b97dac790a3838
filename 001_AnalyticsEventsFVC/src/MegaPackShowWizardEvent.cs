/*
 * Records the mega pack wizard being shown, tagged with its read-only wizard session id.
 */
using System;

namespace Analytics.Events.FVC
{
	public class MegaPackShowWizardEvent : IEvent, IWizardSessionId
	{
		public MegaPackShowWizardEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
