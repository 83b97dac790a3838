/*
 * Gold pack unlimited FastSpring click; passes its watermark flag to the base.
 */
namespace Analytics.Events.FVC
{
	public class GoldPackFastSpringUnlimitedClickEvent : CustomWatermarkTaggedEvent
	{
		public GoldPackFastSpringUnlimitedClickEvent(bool isCustomWatermark) : base(isCustomWatermark) { }
	}
}
