/*
 * KTRU check result tagged with the order of its decree.
 */
namespace Costs.Decree.Models
{
    public class OrderedDecreeKtruCheckResult
    {
        public int Order { get; set; }
        public DecreeKtruCheckResult CheckResult { get; set; }
    }
}
