/*
 * Gold pack one-year PayPal click; passes its watermark flag to the base.
 */
namespace Analytics.Events.FVC
{
	public class GoldPackPayPalOneYearClickEvent : CustomWatermarkTaggedEvent
	{
		public GoldPackPayPalOneYearClickEvent(bool isCustomWatermark) : base(isCustomWatermark) { }
	}
}
