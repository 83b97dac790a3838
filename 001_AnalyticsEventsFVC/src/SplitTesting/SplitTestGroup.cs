namespace SplitTesting
{
	/// <summary>
	/// One group of a split test, known by its name.
	/// </summary>
	public class SplitTestGroup
	{
		public SplitTestGroup(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
