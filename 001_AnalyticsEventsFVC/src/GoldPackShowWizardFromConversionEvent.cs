/*
 * Records the gold pack wizard opened from a conversion, tagged with the wizard session id it
 * belongs to.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GoldPackShowWizardFromConversionEvent : IEvent, IWizardSessionId
	{
		public GoldPackShowWizardFromConversionEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
