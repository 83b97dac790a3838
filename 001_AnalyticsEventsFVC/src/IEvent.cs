namespace Analytics
{
	/// <summary>
	/// Marks a class as an analytics event that the converter sends through IAnalytics.
	/// </summary>
	public interface IEvent
	{
	}
}
