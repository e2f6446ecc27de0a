/*
 * Search filter for suppliers, with a tax-number-based supplier type guess and a shallow copy.
 */
using System;

namespace Costs.ClientApi.Interfaces
{
	public sealed class SuppliersSearchArgs
	{
		public string Inn { get; set; }


		public string Kpp { get; set; }


		public DateTime? FromDate { get; set; }


		public DateTime? ToDate { get; set; }


		/// <summary>
		/// Row cap for a search; it is 100 unless the caller sets another value.
		/// </summary>
		public int Limit { get; set; } = 100;

		public SuppliersSearchArgs Clone()
		{
			// MemberwiseClone gives a shallow copy, but every field is a string, a nullable date
			// or an int, so editing the copy leaves the original unchanged.
			return (SuppliersSearchArgs)this.MemberwiseClone();
		}

		/// <summary>
		/// По длине инн определяет тип поставщика
		/// </summary>
		public SupplierType? GuessSupplierType()
		{
			return GuessSupplierType(Inn);
		}

		/// <summary>
		/// По длине инн определяет тип поставщика
		/// </summary>
		public static SupplierType? GuessSupplierType(string inn)
		{
			// Only length decides: "7701234567" (10 chars) gives LegalEntityRF, a 12-char value
			// gives IndividualPersonRF, and null or any other length gives null.
			switch (inn?.Length)
			{
				case 10:
					return SupplierType.LegalEntityRF;
				case 12:
					return SupplierType.IndividualPersonRF;
				default:
					return null;
			}
		}




	}
}
