/*
 * Records the subtitles pack wizard being shown, tagged with its read-only wizard session id.
 */
using System;

namespace Analytics.Events.FVC
{
	public class SubtitlesPackShowWizardEvent : IEvent, IWizardSessionId
	{
		public SubtitlesPackShowWizardEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }
	}
}
