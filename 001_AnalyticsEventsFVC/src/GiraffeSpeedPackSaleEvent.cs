/*
 * Records a Giraffe speed pack sale with the payment-system code string it was given.
 */
namespace Analytics.Events.FVC
{
	public class GiraffeSpeedPackSaleEvent : IEvent
	{
		public string CodePaymentSystem { get; }

		public GiraffeSpeedPackSaleEvent(string codePaymentSystem)
		{
			CodePaymentSystem = codePaymentSystem;
		}
	}
}
