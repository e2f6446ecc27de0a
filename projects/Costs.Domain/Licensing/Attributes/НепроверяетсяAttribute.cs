using System;

namespace Costs.Licensing.Attributes
{
	/// <summary>
	/// Marks a member that the licence checks do not look at; the text says why.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class НепроверяетсяAttribute : Attribute
	{
		public НепроверяетсяAttribute(string причина)
		{
			Причина = причина;
		}

		public string Причина { get; }
	}
}
