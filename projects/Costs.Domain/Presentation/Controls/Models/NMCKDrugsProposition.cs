/*
 * Ties an ordered, named column to one NMCKDrugsSupply through a virtual property.
 */
namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsProposition
    {
        public int Order { get; set; }
        public string ColumnName { get; set; }
        public virtual NMCKDrugsSupply DrugsSupply { get; set; }
    }
}
