/*
 * Records a remove branding one-year FastSpring click with its price as a double.
 */
namespace Analytics.Events.FVC
{
	public class RemoveBrandingFastSpringOneYearClickEvent : IEvent
	{
		public RemoveBrandingFastSpringOneYearClickEvent(double price)
		{
			Price = price;
		}

		public double Price { get; }
	}
}
