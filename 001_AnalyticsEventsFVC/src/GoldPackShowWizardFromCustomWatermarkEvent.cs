/*
 * Records the gold pack wizard opened from the custom watermark, tagged with the wizard session id
 * it belongs to.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GoldPackShowWizardFromCustomWatermarkEvent : IEvent, IWizardSessionId
	{
		public GoldPackShowWizardFromCustomWatermarkEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
