/*
 * Links one value to a user-defined extra field of a procurement preparation, by ids and a
 * navigation.
 */
namespace Costs.Presentation.Controls.Models
{
    public class ProcurementPreparationExtraField
    {
        public long Id { get; set; }
        public string Value { get; set; }
        public long UsersExtraFieldId { get; set; }
        public long ProcurementPreparationId { get; set; }
        public ProcurementPreparationEntity ProcurementPreparation { get; set; }
    }
}
