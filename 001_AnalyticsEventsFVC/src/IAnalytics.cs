namespace Analytics
{
	/// <summary>
	/// Sends analytics events; the program that uses these libraries hands it in.
	/// </summary>
	public interface IAnalytics
	{
		void SendEvent(IEvent analyticsEvent);
	}
}
