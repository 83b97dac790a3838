/*
 * Records a Giraffe web pack FastSpring click, keeping the wizard session id and the offer type
 * string, both fixed at construction.
 */
using System;

namespace Analytics.Events.FVC
{
	public class GiraffeWebPackFastspringClickEvent : IEvent, IWizardSessionId
	{
		public GiraffeWebPackFastspringClickEvent(Guid wizardSessionId, string offerType)
		{
			WizardSessionId = wizardSessionId;
			OfferType = offerType;
		}

		public Guid WizardSessionId { get; }
		public string OfferType { get; }
	}
}
