/*
 * Holds what was recognized from a scanned supply document: type, date, number, sums, contract and
 * supplier data, item lines and totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ClientApi.Interfaces
{
	public class ИсполнениеScanRecognitionResult
	{
		public virtual ТипРаспознанногоДокумента? Type { get; set; }

		public DateTime? Date { get; set; }

		public string Number { get; set; }

		public decimal? Sum { get; set; }

		public decimal? Nds { get; set; }

		public string ContractNumber { get; set; }

		public DateTime? ContractDate { get; set; }

		public string SupplierName { get; set; }

		public string SupplierInn { get; set; }

		public string SupplierKpp { get; set; }

		public List<SupplyItem> Items { get; set; }

		public SummarySupplyInfo Summary { get; set; }

		public bool ЧтотоРаспознали()
		{
			// True as soon as any one field is set. String fields count when they are non-null
			// even if empty, Items counts only with at least one element, and Summary is not
			// checked at all.
			bool result = Type.HasValue || Date.HasValue || Number != null || Sum.HasValue || Nds.HasValue || SupplierInn != null || SupplierKpp != null || SupplierName != null || ContractDate.HasValue || ContractNumber != null || (Items != null && Items.Any());
			return result;
		}

		/// <summary>
		/// Plain negation, so a result with only Summary filled still counts as nothing recognized.
		/// </summary>
		public bool НичегоНеРаспознали() => !ЧтотоРаспознали();
	}
}
