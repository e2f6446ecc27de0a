/*
 * Plain check result tagged with the order of its decree.
 */
namespace Costs.Decree.Models
{
    public class OrderedDecreeCheckResult
    {
        public int Order { get; set; }
        public DecreeCheckResult CheckResult { get; set; }
    }
}
