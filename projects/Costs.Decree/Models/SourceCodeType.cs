/*
 * Byte enum naming where a source code came from; FromOkpd2 is zero.
 */
namespace Costs.Decree.Models
{
    public enum SourceCodeType : byte
    {
        FromOkpd2 = 0,
        OriginalFromKtru = 1,
        NearestExistingFromKtru = 2,
        FromClassifier = 3,
    }
}
