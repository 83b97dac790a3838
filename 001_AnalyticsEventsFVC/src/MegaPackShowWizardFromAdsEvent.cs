/*
 * Records the mega pack wizard opened from ads, with value equality: two instances are equal only
 * when both are this type and share a session id, and null gives false.
 */
using System;
using System.Collections.Generic;

namespace Analytics.Events.FVC
{
	public class MegaPackShowWizardFromAdsEvent : IEvent, IWizardSessionId
	{
		public MegaPackShowWizardFromAdsEvent(Guid wizardSessionId)
		{
			WizardSessionId = wizardSessionId;
		}

		public Guid WizardSessionId { get; }

		public override bool Equals(object obj)
		{
			var e = obj as MegaPackShowWizardFromAdsEvent;
			if (e != null)
			{
				return WizardSessionId.Equals(e.WizardSessionId);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Adds a fixed offset to the Guid hash, so equal session ids always hash equally.
			return -1268064950 + EqualityComparer<Guid>.Default.GetHashCode(WizardSessionId);
		}
	}
}
