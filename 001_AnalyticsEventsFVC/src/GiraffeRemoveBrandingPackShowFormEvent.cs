/*
 * Records the Giraffe remove branding pack form being shown, tagged with the wizard session id set
 * once at construction.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GiraffeRemoveBrandingPackShowFormEvent : IEvent, IWizardSessionId
	{
		public GiraffeRemoveBrandingPackShowFormEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
