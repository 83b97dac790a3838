namespace Analytics.Events.FVC
{
	/// <summary>
	/// Base of the events that record whether the user had a custom watermark set.
	/// </summary>
	public abstract class CustomWatermarkTaggedEvent : IEvent
	{
		protected CustomWatermarkTaggedEvent(bool isCustomWatermark)
		{
			IsCustomWatermark = isCustomWatermark;
		}

		public bool IsCustomWatermark { get; }
	}
}
