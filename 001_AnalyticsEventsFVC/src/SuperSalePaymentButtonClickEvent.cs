/*
 * Records a super sale payment button click with the payment system string.
 */
namespace Analytics.Events.FVC
{
	public class SuperSalePaymentButtonClickEvent : IEvent
	{
		public SuperSalePaymentButtonClickEvent(string paymentSystem)
		{
			PaymentSystem = paymentSystem;
		}

		public string PaymentSystem { get; }
	}
}
