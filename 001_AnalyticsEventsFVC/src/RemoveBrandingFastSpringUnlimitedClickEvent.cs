/*
 * Records a remove branding unlimited FastSpring click with its price as a double.
 */
namespace Analytics.Events.FVC
{
	public class RemoveBrandingFastSpringUnlimitedClickEvent : IEvent
	{
		public double Price { get; }

		public RemoveBrandingFastSpringUnlimitedClickEvent(double price)
		{
			Price = price;
		}
	}
}
