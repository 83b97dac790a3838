/*
 * Records a web pack PayPal click, keeping the wizard session id and offer type string, both set
 * at construction.
 */
using System;

namespace Analytics.Events.FVC
{
	public class WebPackPayPalClickEvent : IEvent, IWizardSessionId
	{
		public WebPackPayPalClickEvent(Guid wizardSessionId, string offerType)
		{
			WizardSessionId = wizardSessionId;
			OfferType = offerType;
		}

		public Guid WizardSessionId { get; }
		public string OfferType { get; }
	}
}
