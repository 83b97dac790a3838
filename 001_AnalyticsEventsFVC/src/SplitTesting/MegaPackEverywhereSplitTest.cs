namespace SplitTesting.Tests
{
	/// <summary>
	/// Split test: users in its Enabled group get the mega-pack exit offer and its discount.
	/// </summary>
	public class MegaPackEverywhereSplitTest
	{
		public static class Groups
		{
			public static readonly SplitTestGroup Enabled = new SplitTestGroup("Enabled");
			public static readonly SplitTestGroup Disabled = new SplitTestGroup("Disabled");
		}
	}
}
