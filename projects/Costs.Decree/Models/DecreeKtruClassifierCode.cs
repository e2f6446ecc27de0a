/*
 * One classifier code of a KTRU entry, tagged with its classifier type.
 */
namespace Costs.Decree.Models
{
    public class DecreeKtruClassifierCode
    {
        public DecreeKtruClassifierCodeType Type { get; set; }
        public string Code { get; set; }
    }
}
