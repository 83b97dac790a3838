namespace Analytics.Events.FVC
{
	/// <summary>
	/// Where an added item came from; ToAnalyticsString gives its label.
	/// </summary>
	public enum AddedItemSource
	{
		Toolbar,
		MainWindowButtons,
		DragAndDrop,
		Clipboard,
		CommandLine,
		FileAssociation,
		ContextMenu,
		WizardButton
	}
}
