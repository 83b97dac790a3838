using System;
using System.Collections.Generic;

namespace SplitTesting
{
	/// <summary>
	/// The split tests the user takes part in, each keyed by its test type and kept in memory.
	/// </summary>
	public static class SplitTests
	{
		private static readonly Dictionary<Type, SplitTestGroup> Groups = new Dictionary<Type, SplitTestGroup>();

		/// <summary>
		/// Puts the user in the given group of test T, in place of any group given before.
		/// </summary>
		public static void Add<T>(SplitTestGroup group)
		{
			Groups[typeof(T)] = group;
		}

		public static bool WasAdded<T>()
		{
			return Groups.ContainsKey(typeof(T));
		}

		/// <summary>
		/// Null for a test the user was never added to.
		/// </summary>
		public static SplitTestGroup GetSplitTestGroupFor<T>()
		{
			SplitTestGroup group;
			return Groups.TryGetValue(typeof(T), out group) ? group : null;
		}
	}
}
