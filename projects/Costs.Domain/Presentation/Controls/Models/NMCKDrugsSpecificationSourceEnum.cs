/*
 * Two specification sources numbered from 1, which leaves 0 unnamed.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum NMCKDrugsSpecificationSourceEnum
    {
        FromEis = 1,
        FromContractsRegistry = 2
    }
}
