/*
 * Records the Giraffe gold pack form being shown, tagged with its read-only wizard session id.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GiraffeGoldPackShowFormEvent : IEvent, IWizardSessionId
	{
		public GiraffeGoldPackShowFormEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
