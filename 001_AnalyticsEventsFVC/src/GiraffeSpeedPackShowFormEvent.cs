/*
 * Marks the Giraffe speed pack form being shown; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class GiraffeSpeedPackShowFormEvent : IEvent
	{
	}
}
