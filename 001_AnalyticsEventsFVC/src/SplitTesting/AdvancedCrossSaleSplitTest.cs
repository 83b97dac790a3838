namespace SplitTesting.Tests
{
	/// <summary>
	/// Split test: users in its Enabled group get the downloader subscriptions with promotion.
	/// </summary>
	public class AdvancedCrossSaleSplitTest
	{
		public static class Groups
		{
			public static readonly SplitTestGroup Enabled = new SplitTestGroup("Enabled");
			public static readonly SplitTestGroup Disabled = new SplitTestGroup("Disabled");
		}
	}
}
