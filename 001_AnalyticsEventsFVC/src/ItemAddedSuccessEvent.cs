/*
 * Records a successfully added item with its file id, source and type, and turns sources and types
 * into fixed analytics labels through two extension methods declared alongside it.
 */
using System;

namespace Analytics.Events.FVC
{
	public class ItemAddedSuccessEvent : IEvent
	{
		public ItemAddedSuccessEvent(string fileId, AddedItemSource source, AddedItemType type)
		{
			Source = source;
			Type = type;
			FileId = fileId;
		}

		public AddedItemSource Source { get; }
		public AddedItemType Type { get; }
		public string FileId { get; }
	}

	public static class AddedItemSourceExtensions
	{
		/// <summary>
		/// Maps each listed source to a fixed label, for example DragAndDrop gives "From drag and
		/// drop"; any other value, such as an undefined cast integer, throws
		/// ArgumentOutOfRangeException naming the parameter.
		/// </summary>
		public static string ToAnalyticsString(this AddedItemSource source)
		{
			switch (source)
			{
				case AddedItemSource.Toolbar: return "From toolbar";
				case AddedItemSource.MainWindowButtons: return "From main window buttons";
				case AddedItemSource.DragAndDrop: return "From drag and drop";
				case AddedItemSource.Clipboard: return "From clipboard";
				case AddedItemSource.CommandLine: return "From command line";
				case AddedItemSource.FileAssociation: return "From file association";
				case AddedItemSource.ContextMenu: return "From context menu";
				case AddedItemSource.WizardButton: return "From wizard button";
				default: throw new ArgumentOutOfRangeException("source", source, null);
			}
		}
	}

	public static class AddedItemTypeExtensions
	{
		/// <summary>
		/// Unlike the source mapping this never throws: Dvd gives "DVD", Url gives "URL", and any
		/// unlisted value falls back to "Unknown".
		/// </summary>
		public static string ToAnalyticsString(this AddedItemType type)
		{
			switch (type)
			{
				case AddedItemType.Video: return "Video";
				case AddedItemType.Audio: return "Audio";
				case AddedItemType.Photo: return "Photo";
				case AddedItemType.Dvd: return "DVD";
				case AddedItemType.Url: return "URL";
				default: return "Unknown";
			}
		}
	}
}
