/*
 * Groups the payment records and documents of one performance contract position with the
 * position's total.
 */
namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract
{
    public class FZ223PerformanceContractPositionImportData
    {
        public FZ223PerformanceContractPositionPaymentInfoData[] paymentInfo;
        public FZ223PerformanceContractPositionDocImportData[] docs;
        public decimal total;
    }
}
