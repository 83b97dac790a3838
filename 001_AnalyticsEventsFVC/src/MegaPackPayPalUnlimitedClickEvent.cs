/*
 * Records a mega pack unlimited PayPal click, tagged with the wizard session id it belongs to.
 */
using System;

namespace Analytics.Events.FVC
{
	public class MegaPackPayPalUnlimitedClickEvent : IEvent, IWizardSessionId
	{
		public MegaPackPayPalUnlimitedClickEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
