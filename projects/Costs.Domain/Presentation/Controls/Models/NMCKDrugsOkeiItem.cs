/*
 * Pairs a name with a code; NMCKDrugInfo holds one as Okei.
 */
namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsOkeiItem
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
