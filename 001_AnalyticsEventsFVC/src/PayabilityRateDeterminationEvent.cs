/*
 * Records how long a payability rate determination took, as a TimeSpan, and whether it ended in
 * Success or Fail.
 */
using System;

namespace Analytics.Events.FVC
{
	public class PayabilityRateDeterminationEvent : IEvent
	{
		public PayabilityRateDeterminationEvent(TimeSpan elapsed, DeterminationStatus determinationStatus)
		{
			Elapsed = elapsed;
			Status = determinationStatus;
		}

		public TimeSpan Elapsed { get; }
		public DeterminationStatus Status { get; }

		public enum DeterminationStatus
		{
			Success,
			Fail
		}
	}
}
