/*
 * Groups in-app analytics events under one outer class: the Internet Explorer version, the warmup
 * finish, and the start, success and failure of loading a named pack.
 */
using System;

namespace Analytics.Events.FVC.SplitTests
{
	public class FvcInApp
	{
		/// <summary>
		/// Keeps the System.Version passed in; nothing here checks it for null.
		/// </summary>
		public class InternetExplorerVersionEvent : IEvent
		{
			public InternetExplorerVersionEvent(Version version)
			{
				Version = version;
			}

			public Version Version { get; }
		}

		public class WarmupFinishedEvent : IEvent
		{
			public WarmupFinishedEvent(int loadingTimeInSeconds)
			{
				LoadingTimeInSeconds = loadingTimeInSeconds;
			}

			public int LoadingTimeInSeconds { get; }
		}
		
		public class StartLoadingEvent : IEvent
		{
			public StartLoadingEvent(string packName)
			{
				PackName = packName;
			}
			public string PackName { get; }
		}

		/// <summary>
		/// Shares PackName with the start and failure events and adds the load time, held in whole
		/// seconds as an int.
		/// </summary>
		public class SuccessLoadingEvent : IEvent
		{
			public SuccessLoadingEvent(string packName, int loadingTimeInSeconds)
			{
				PackName = packName;
				LoadingTimeInSeconds = loadingTimeInSeconds;
			}

			public string PackName { get; }
			public int LoadingTimeInSeconds { get; }
		}

		public class FailureLoadingEvent : IEvent
		{
			public FailureLoadingEvent(string packName)
			{
				PackName = packName;
			}

			public string PackName { get; }
		}
	}
}
