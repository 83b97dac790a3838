using System;

namespace Analytics
{
	/// <summary>
	/// An event that belongs to one wizard session; the id links it to the others of that session.
	/// </summary>
	public interface IWizardSessionId
	{
		Guid WizardSessionId { get; }
	}
}
