using System;

namespace Costs.Eis.FZ44
{
	/// <summary>
	/// Dates from which the 44-FZ EIS schema versions apply. Notices published before a date are
	/// shown and checked by the rules of the earlier schema.
	/// </summary>
	public static class EisXsd44Info
	{
		/// <summary>
		/// Schema 12.1: the reformed 44-FZ notice (from 1 January 2022).
		/// </summary>
		public static readonly DateTime Xsd_12_1_publication = new DateTime(2022, 1, 1);

		/// <summary>
		/// Schema 13.3.3 (from 1 January 2023).
		/// </summary>
		public static readonly DateTime Xsd_13_3_3_publication = new DateTime(2023, 1, 1);

		/// <summary>
		/// Schema 15.0.5: the national regime replaces the restrictions and the EAEU preference
		/// (from 1 January 2025).
		/// </summary>
		public static readonly DateTime Xsd_15_0_5_publication = new DateTime(2025, 1, 1);
	}
}
