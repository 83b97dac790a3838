/*
 * Records a pack offer being shown, under the given pack name string.
 */
namespace Analytics.Events.FVC
{
	public class ShowPackOfferEvent : IEvent
	{
		public ShowPackOfferEvent(string packName)
		{
			PackName = packName;
		}

		public string PackName { get; }
	}
}
