/*
 * Records the Giraffe subtitles pack form being shown, tagged with the wizard session id set once
 * at construction.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GiraffeSubtitlesPackShowFormEvent : IEvent, IWizardSessionId
	{
		public GiraffeSubtitlesPackShowFormEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
