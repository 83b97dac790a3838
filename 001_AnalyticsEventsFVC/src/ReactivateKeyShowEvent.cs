/*
 * Marks the key reactivation prompt being shown; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class ReactivateKeyShowEvent : IEvent
	{
	}
}
