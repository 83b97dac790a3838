/*
 * Gold pack unlimited PayPal click; passes its watermark flag to the base.
 */
namespace Analytics.Events.FVC
{
	public class GoldPackPayPalUnlimitedClickEvent : CustomWatermarkTaggedEvent
	{
		public GoldPackPayPalUnlimitedClickEvent(bool isCustomWatermark) : base(isCustomWatermark) {}
	}
}
