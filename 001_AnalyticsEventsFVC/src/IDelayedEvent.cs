namespace Analytics
{
	/// <summary>
	/// An event that is held back until NeedToSend is set.
	/// </summary>
	public interface IDelayedEvent
	{
		bool NeedToSend { get; set; }
	}
}
