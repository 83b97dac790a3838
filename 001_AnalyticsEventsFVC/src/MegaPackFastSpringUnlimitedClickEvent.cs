/*
 * Records a mega pack unlimited FastSpring click, tagged with the wizard session id it belongs to.
 */
using System;

namespace Analytics.Events.FVC
{
	public class MegaPackFastSpringUnlimitedClickEvent : IEvent, IWizardSessionId
	{
		public MegaPackFastSpringUnlimitedClickEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
