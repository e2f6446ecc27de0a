/*
 * Maps deserialized FZ223 performance contract documents from three scheme versions (current, 8.3
 * and 7.5) onto one FZ223PerformanceContractImportData object. Each public Fill_ method takes the
 * body's performanceContractData and passes it through the shared FillContractImportData for
 * contract-level fields. It then converts the positions with the GetPositionsImportData overload
 * that matches that scheme's position type. In the current scheme each position holds a list of
 * payment infos; in 8.3 and 7.5 a position carries one payment on itself, which is wrapped into a
 * one-element array. Documents attached to positions of every version go through GetDocs via the
 * IdocType interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

using Costs.Eis.Scheme.Scheme223.Current;
using Costs.Eis.Scheme.SchemeInterfaces223;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract
{
    public class FZ223PerformanceContractImportDataFiller
    {
        /// <summary>
        /// Fills d in place from a current-scheme document. d should be a fresh object, because
        /// FillContractImportData leaves fields untouched when their Specified flag is false.
        /// </summary>
        public void Fill_Curr(performanceContract performanceContract, FZ223PerformanceContractImportData d)
        {
            var ci = performanceContract.body.item.performanceContractData;

            // The envelope header's createDateTime becomes publicationDate, which is separate from
            // the record's own createDateTime set inside FillContractImportData.
            FillContractImportData(d, ci, performanceContract.header.createDateTime);

            // A missing positions element yields null here, which GetPositionsImportData turns
            // into an empty array rather than null.
            d.positions = GetPositionsImportData(ci.positions?.position);
            // positions_total is null both when positions is absent (null == true is false) and
            // when total is not flagged as specified; for example, totalSpecified false with total
            // 0 gives null, not 0.
            d.positions_total = ci.positions?.totalSpecified == true ? ci.positions.total : (decimal?)null;

        }

        /// <summary>
        /// Same steps as Fill_Curr for the 8.3 scheme. The static type of ci.positions.position
        /// makes the compiler pick the 8.3 GetPositionsImportData overload.
        /// </summary>
        public void Fill_8_3(Scheme.v8_3.performanceContract performanceContract, FZ223PerformanceContractImportData d)
        {
            var ci = performanceContract.body.item.performanceContractData;

            FillContractImportData(d, ci, performanceContract.header.createDateTime);
            
            d.positions = GetPositionsImportData(ci.positions?.position);
            d.positions_total = ci.positions?.totalSpecified == true ? ci.positions.total : (decimal?)null;
        }

        /// <summary>
        /// Payments are converted before total is set because total is derived from the converted
        /// array; for example, payment prices 100 and 250 yield a position total of 350.
        /// </summary>
        private FZ223PerformanceContractPositionImportData GetPositionImportData(completingPositionType input)
        {
            var outputDoc = new FZ223PerformanceContractPositionImportData
            {
                paymentInfo = GetPositionsPaymentInfoData(input.paymentInfos)
            };

            //Сумма price по всем paymentInfo
            outputDoc.total = outputDoc.paymentInfo.WithEnumerable().Sum(x => x.price);

            outputDoc.docs = GetDocs(input.docs);

            return outputDoc;
        }

        /// <summary>
        /// Returns null rather than an empty array when the position has no payment infos, unlike
        /// the position and document converters. currencyRate and rubPrice become null unless their
        /// Specified flags are true, so an unflagged 0 is not taken as a real value. Each payment's
        /// acceptance documents are copied field by field.
        /// </summary>
        private FZ223PerformanceContractPositionPaymentInfoData[] GetPositionsPaymentInfoData(paymentInfoType[] inputPaymentInfos)
        {
            if (inputPaymentInfos == null)
                return null;
            return inputPaymentInfos.Select(pi=>new FZ223PerformanceContractPositionPaymentInfoData
            {
                ordinal = pi.ordinal,
                paymentDate = pi.paymentDate,
                price = pi.price,
                currency = CurrencyFiller.GetCurrencyImportData(pi.currency),
                currencyRate = pi.currencyRateSpecified == true ? pi.currencyRate : (decimal?)null,
                rubPrice = pi.rubPriceSpecified == true ? pi.rubPrice : (decimal?)null,
                prepaid = pi.prepaid,
                contractAcceptanceDocs = pi==null ? null : pi.contractAcceptanceDocs.WithEnumerable().Select(c=>new FZ223PerformanceСontractAcceptanceDoc
                {
                    guidCompletingInfo = c.guidCompletingInfo,
                    positionOrdinal = c.positionOrdinal,
                    docOrdinal = c.docOrdinal,
                    name = c.name,
                    number = c.number,
                    date = c.date
                }).ToArray()
            }).ToArray();
        }

        /// <summary>
        /// A null position list maps to an empty array, so d.positions is never null; Select keeps
        /// the input order of positions.
        /// </summary>
        private FZ223PerformanceContractPositionImportData[] GetPositionsImportData(completingPositionType[] position)
        {
            if (position == null)
            {
                return new FZ223PerformanceContractPositionImportData[0];
            }

            return position.Select(GetPositionImportData).ToArray();
        }

        #region 8_3

        private FZ223PerformanceContractPositionImportData[] GetPositionsImportData(Scheme.v8_3.completingPositionType[] position)
        {
            if (position == null)
            {
                return new FZ223PerformanceContractPositionImportData[0];
            }

            return position.Select(GetPositionImportData).ToArray();
        }

        /// <summary>
        /// An 8.3 position holds a single payment, so total equals that payment's price and
        /// paymentInfo is a one-element array built from the position's own fields; for example,
        /// price 500 gives total 500 and one payment entry. contractAcceptanceDocs is not set on
        /// this synthesized payment.
        /// </summary>
        private FZ223PerformanceContractPositionImportData GetPositionImportData(Scheme.v8_3.completingPositionType input)
        {            
            var outputDoc = new FZ223PerformanceContractPositionImportData();
            outputDoc.total = input.price;

            outputDoc.paymentInfo = new[]
            {
                new FZ223PerformanceContractPositionPaymentInfoData
                {
                    ordinal = input.ordinal,
                    paymentDate = input.paymentDate,
                    price = input.price,
                    currency = CurrencyFiller.GetCurrencyImportData(input.currency),
                    currencyRate = input.currencyRateSpecified == true ? input.currencyRate : (decimal?)null,
                    rubPrice = input.rubPriceSpecified == true ? input.rubPrice : (decimal?)null,
                    prepaid = input.prepaid
                }
            };   
           
            outputDoc.docs = GetDocs(input.docs);

            return outputDoc;
        }

        #endregion

        #region 7_5

        /// <summary>
        /// 7.5 counterpart of Fill_Curr and Fill_8_3, with the same flow and the same null handling
        /// for positions and their total.
        /// </summary>
        public void Fill_7_5(Scheme.v7_5.performanceContract performanceContract, FZ223PerformanceContractImportData d)
        {
            var ci = performanceContract.body.item.performanceContractData;

            FillContractImportData(d, ci, performanceContract.header.createDateTime);

            d.positions = GetPositionsImportData(ci.positions?.position);
            d.positions_total = ci.positions?.totalSpecified == true ? ci.positions.total : (decimal?)null;
        }

        private FZ223PerformanceContractPositionImportData[] GetPositionsImportData(Scheme.v7_5.completingPositionType[] position)
        {
            if (position == null)
            {
                return new FZ223PerformanceContractPositionImportData[0];
            }

            return position.Select(GetPositionImportData).ToArray();
        }

        /// <summary>
        /// Same mapping as the 8.3 position: one payment is built from the position's own fields,
        /// and total is copied from price.
        /// </summary>
        private FZ223PerformanceContractPositionImportData GetPositionImportData(Scheme.v7_5.completingPositionType input)
        {
            var outputDoc = new FZ223PerformanceContractPositionImportData();

            outputDoc.paymentInfo = new[]
            {
                new FZ223PerformanceContractPositionPaymentInfoData
                {
                    ordinal = input.ordinal,
                    paymentDate = input.paymentDate,
                    price = input.price,
                    currency = CurrencyFiller.GetCurrencyImportData(input.currency),
                    currencyRate = input.currencyRateSpecified == true ? input.currencyRate : (decimal?)null,
                    rubPrice = input.rubPriceSpecified == true ? input.rubPrice : (decimal?)null,
                    prepaid = input.prepaid
                }
            };

            outputDoc.total = input.price;

            outputDoc.docs = GetDocs(input.docs);

            return outputDoc;
        }
       

        #endregion
        
        /// <summary>
        /// Shared by all three schemes through the IdocType interface; a null sequence gives an
        /// empty array.
        /// </summary>
        private FZ223PerformanceContractPositionDocImportData[] GetDocs(IEnumerable<IdocType> inputDocs)
        {
            if (inputDocs == null)
                return new FZ223PerformanceContractPositionDocImportData[0];

            return inputDocs.Select(GetDocImportData).ToArray();
        }

        private FZ223PerformanceContractPositionDocImportData GetDocImportData(IdocType inputDoc)
        {
            var outputDoc = new FZ223PerformanceContractPositionDocImportData
            {
                ordinal = inputDoc.ordinal
            };

            // date is null unless dateSpecified is true, following the same Specified pattern as
            // the payment rate fields.
            outputDoc.date = inputDoc.dateSpecified == true ? inputDoc.date : (DateTime?) null;
            outputDoc.code = inputDoc._code;
            outputDoc.name = inputDoc.name;
            outputDoc.number = inputDoc.number;
            // The position GUID string goes through GuidFiller.ParseOptionalGuid, unlike the
            // contract data's own guid, which uses Guid.Parse.
            outputDoc.contractPosition_guid   = GuidFiller.ParseOptionalGuid(inputDoc.contractPosition_guid);
            outputDoc.contractPosition_name   = inputDoc.contractPosition_name;
            outputDoc.contractPosition_okdp   = inputDoc.contractPosition_okdp;
            outputDoc.contractPosition_okpd   = inputDoc.contractPosition_okpd;
            outputDoc.contractPosition_okpd2  = inputDoc.contractPosition_okpd2;
            outputDoc.contractPosition_ordinalNumber  = inputDoc.contractPosition_ordinalNumber;
            outputDoc.okei_code = inputDoc.okei_code;
            outputDoc.qty = inputDoc.qty;
            outputDoc.unitprice = inputDoc.unitprice;
            outputDoc.totalrub = inputDoc.totalrub;
            outputDoc.country_code = inputDoc.country_code;
            outputDoc.country_name = inputDoc.country_name;


            return outputDoc;
        }

        /// <summary>
        /// Static and typed against IcontractCompletingDataType, so one method serves all three
        /// scheme versions. Guid.Parse throws on a null or malformed guid, so every document must
        /// carry a valid one. fromLk is set to true for every document filled here.
        /// </summary>
        private static void FillContractImportData(FZ223PerformanceContractImportData d, IcontractCompletingDataType input, DateTime publicationDate)
        {
            d.performanceContractDataType_Guid = Guid.Parse(input.guid);
            d.fromLk = true;
            d.registrationNumber = input.registrationNumber;
            d.createDateTime = input.createDateTime;

            // A new CustomerImportData is assigned to d.customer, and that same instance is handed
            // to CustomerFiller to populate.
            CustomerFiller.FillCustomerImportData(d.customer = new CustomerImportData(), input.customer);

            d.publicationDate = publicationDate;

            // status, version and completed are written only when their Specified flag is true;
            // otherwise d keeps whatever it already held.
            if (input.statusSpecified)
                d.status = contractCompletingStatusTypeParser.ParseContractCompletingStatusType(input.contractCompletingStatusType_status);
            if (input.versionSpecified)
                d.version = input.version;
            if (input.completedSpecified)
                d.completed = input.completed;

            d.contractRegNumber = input.contractRegNumber;
            // contractInfo is optional: when it is absent, the null-conditional accesses make
            // every contract_* field and contractDate null, and the GUID parser receives null.
            d.contract_guid = GuidFiller.ParseOptionalGuid(input.contractInfo?.guid);
            d.contract_name = input.contractInfo?.name;
            d.contract_agencyName = input.contractInfo?.agencyName;
            d.contract_supplierName = input.contractInfo?.supplierName;
            d.contract_lotInfo = input.contractInfo?.lotInfo;
            d.contractDate = input.contractInfo?.contractDate;
            d.termination = input.termination;
            
        }


    }
}
