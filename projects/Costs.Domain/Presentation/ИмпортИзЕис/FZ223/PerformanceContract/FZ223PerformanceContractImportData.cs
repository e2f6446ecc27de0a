/*
 * Flat import record for one FZ-223 performance contract. It carries header fields, fields of the
 * linked contract under the contract_ prefix, and an array of positions.
 */
using System;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract {
	public class FZ223PerformanceContractImportData {
		public DateTime createDateTime;
		public long? version;
		public bool? completed;
		public CustomerImportData customer;
		public contractCompletingStatusType? status;
		public DateTime? publicationDate;
		public string registrationNumber;

		public bool termination;
		public string contractRegNumber;

		public Guid performanceContractDataType_Guid;

		public Guid? contract_guid;
		public string contract_name;
		public string contract_agencyName;
		public string contract_supplierName;
		public string contract_lotInfo;
		public DateTime? contractDate;

		public FZ223PerformanceContractPositionImportData[] positions;
		/// <summary>
		/// The positions total is held as its own field, and nothing in this class derives it from
		/// the positions array.
		/// </summary>
		public decimal? positions_total;

		public bool fromLk; // Выполнение контракта загружено из ЛК
	}
}
