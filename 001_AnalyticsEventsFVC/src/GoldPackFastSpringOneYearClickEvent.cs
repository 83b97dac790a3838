/*
 * Gold pack one-year FastSpring click; passes its watermark flag to the base.
 */
namespace Analytics.Events.FVC
{
	public class GoldPackFastSpringOneYearClickEvent : CustomWatermarkTaggedEvent
	{
		public GoldPackFastSpringOneYearClickEvent(bool isCustomWatermark) : base(isCustomWatermark) { }
	}
}
