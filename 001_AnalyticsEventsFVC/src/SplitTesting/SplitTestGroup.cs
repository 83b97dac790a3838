namespace SplitTesting
{
	/// <summary>
	/// One group of a split test, known by its name: two groups with the same name are equal, so a
	/// group restored from its saved name matches the test's Groups statics.
	/// </summary>
	public class SplitTestGroup
	{
		public SplitTestGroup(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public override bool Equals(object obj)
		{
			var group = obj as SplitTestGroup;
			return group != null && Name == group.Name;
		}

		public override int GetHashCode()
		{
			return Name == null ? 0 : Name.GetHashCode();
		}

		public static bool operator ==(SplitTestGroup left, SplitTestGroup right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(SplitTestGroup left, SplitTestGroup right)
		{
			return !Equals(left, right);
		}
	}
}
