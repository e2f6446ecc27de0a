namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping {
	using System.Collections.Generic;

	/// <summary>
	/// One row of a code map: the current register code and short name, and the older ones that
	/// still read back to the same value.
	/// </summary>
	public interface IMappingInfo {
		bool НеАктуален { get; }
		long ActualCode { get; }
		string ActualShortName { get; }
		IEnumerable<long> OldCodes { get; }
		IEnumerable<string> OldShortNames { get; }
	}
}
