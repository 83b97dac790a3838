/*
 * Marks a subtitles pack banner install click; carries no data.
 */
namespace Analytics.Events.FVC
{
	public class SubtitlesPackBannerInstallClickedEvent : IEvent
	{
	}
}
