/*
 * Plain data holder with public fields and no behaviour, carrying one contract cancellation for
 * import: creation, completion and rejection-document dates, the customer, registration and
 * contract identifiers, the cancellation basis and rejection document name, code and number, the
 * contract positions with their total, and flags for termination, completion and origin.
 */
using MoreLinq;
using System;
using System.Xml.Serialization;
using System.Xml;
using Formatting = Newtonsoft.Json.Formatting;
using Newtonsoft.Json;
using Costs.Models;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation
{
	public class FZ223ContractCancellationImportData
	{
		public DateTime createDateTime;
		public DateTime completionDateTime;
		public DateTime baseRejectionDocDate;
		public CustomerImportData customer;
		public Guid performanceContractDataType_Guid;
		public DateTime? publicationDate;
		public String registrationNumber;
		public Boolean termination;
		public contractCompletingStatusType? status;
		public Int64? version;
		public Boolean? completed;
		public String contractRegNumber;
		public Guid? contract_guid;
		public String contract_name;
		public String contract_agencyName;
		public String contract_supplierName;
		public String contract_lotInfo;
		public String baseContractCancellationName;
		public String baseContractCancellationCode;
		public String baseRejectionDocName;
		public String baseRejectionDocCode;
		public String baseRejectionDocNum;
		public DateTime? contractDate;
		public FZ223PerformanceContractPositionImportData[] positions;
		/// <summary>
		/// Stored separately from positions, and nothing in this class computes it from them, so
		/// the two can disagree.
		/// </summary>
		public Decimal? positions_total;
		public Boolean fromLk;
	}
}
