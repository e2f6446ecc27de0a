/*
 * Import record for one payment on a contract position: amount in its currency, optional rate and
 * ruble amount, prepayment flag, and linked acceptance documents.
 */
using System;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract
{
    public class FZ223PerformanceContractPositionPaymentInfoData {

        public long ordinal;
        public DateTime paymentDate;
        public decimal price;
        public CurrencyImportData currency;
        public decimal? currencyRate;
        public decimal? rubPrice;
        public bool prepaid;

        public FZ223PerformanceСontractAcceptanceDoc[] contractAcceptanceDocs;

    }
}
