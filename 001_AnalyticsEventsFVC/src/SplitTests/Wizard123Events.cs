/*
 * Events for the Wizard123 split test: the first start records the split-test group, while the
 * wizard showing and each button click, from adding a file, DVD or URL through format choice,
 * convert, mega pack, remove track and edit, carry no data.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
	public class Wizard123Events
	{
		public class FirstStartEvent : IEvent
		{
			public FirstStartEvent(SplitTestGroup group)
			{
				Group = group;
			}

			public SplitTestGroup Group { get; }
		}

		public class ShowWizard : IEvent
		{
		}

		public class ClickAddFile : IEvent
		{
		}

		public class ClickAddDvd : IEvent
		{
		}

		public class ClickAddUrl : IEvent
		{
		}

		public class ClickChooseFormat : IEvent
		{
		}

		public class ClickCancelFormat : IEvent
		{
		}

		public class ClickCloseChoosingFormatPopup : IEvent
		{
		}

		public class ClickConvert : IEvent
		{
		}

		public class ClickMegaPackButton : IEvent
		{
		}

		public class ClickRemoveTrackButton : IEvent
		{
		}

		public class ClickEditButton : IEvent
		{
		}
	}
}
