/*
 * Fills a contract-cancellation import record from three scheme versions of the FZ223 cancellation
 * document. Each public entry point walks body, item and contractCancellationData with null-safe
 * access. If any level is missing, it returns silently. Otherwise it passes the data block to one
 * shared mapper, which works through the common interface that all three scheme types implement,
 * so a mapping change is made once for every version.
 */
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.ContractCancellation
{
    public class FZ223ContractCancellationImportDataFiller
    {
        public void Fill_7_5( Scheme.v7_5.contractCancellation contractCancellation, FZ223ContractCancellationImportData d )
        {
            var cd = contractCancellation?.body?.item?.contractCancellationData;
            if (cd == null)
                return;
            FillContractImportData(d, cd);
        }

        public void Fill_8_3( Scheme.v8_3.contractCancellation contractCancellation, FZ223ContractCancellationImportData d )
        {
            var cd = contractCancellation?.body?.item?.contractCancellationData;
            if (cd == null)
                return;
            FillContractImportData(d, cd);
        }
        
        public void Fill_Curr(Costs.Eis.Scheme.Scheme223.Current.contractCancellation contractCancellation, FZ223ContractCancellationImportData d )
        {
            var cd = contractCancellation?.body?.item?.contractCancellationData;
            if (cd == null)
                return;
            FillContractImportData(d, cd);
        }
        
        private static void FillContractImportData( FZ223ContractCancellationImportData d, Costs.Eis.Scheme.SchemeInterfaces223.IContractCancellationDataType input )
        {
            // Guid.Parse throws when guid is null or malformed, which stops the fill before any
            // other field is set. contract_guid below uses the lenient parser instead.
            d.performanceContractDataType_Guid = System.Guid.Parse(input.guid);
            d.fromLk = true;

            d.registrationNumber = input.registrationNumber;
            d.createDateTime = input.createDateTime;

            // A fresh customer record is always attached, even when the source has no customer; in
            // that case its INN and KPP stay null.
            d.customer = new CustomerImportData();
            CustomerFiller.FillCustomerImportData(d.customer, input.customer);

            // Optional scalars are copied only when their Specified flag is set; otherwise the
            // record keeps its prior value.
            if ( input.publicationDateSpecified )
                d.publicationDate = input.publicationDate;

            if ( input.versionSpecified )
                d.version = input.version;

            if ( input.completedSpecified )
                d.completed = input.completed;

            d.contractRegNumber = input.contractRegNumber;

            // When contractInfo is absent, every contract_ field and contractDate become null
            // instead of failing.
            d.contract_guid = GuidFiller.ParseOptionalGuid(input.contractInfo?.guid);
            d.contract_name = input.contractInfo?.name;
            d.contract_agencyName = input.contractInfo?.agencyName;
            d.contract_supplierName = input.contractInfo?.supplierName;
            d.contract_lotInfo = input.contractInfo?.lotInfo;
            d.contractDate = input.contractInfo?.contractDate;

            d.completionDateTime = input.completionDate;

            d.termination = input.termination;

            d.baseContractCancellationName = input.baseContractCancellationName;
            d.baseContractCancellationCode = input.baseContractCancellationCode;

            d.baseRejectionDocName = input.baseRejectionDocName;
            d.baseRejectionDocCode = input.baseRejectionDocCode;

            d.baseRejectionDocDate = input.baseRejectionDocDate;
            d.baseRejectionDocNum = input.baseRejectionDocNum;
        }
    }
}
