namespace Analytics.Events.FVC
{
	/// <summary>
	/// The kind of an added item; ToAnalyticsString gives its label.
	/// </summary>
	public enum AddedItemType
	{
		Video,
		Audio,
		Photo,
		Dvd,
		Url
	}
}
