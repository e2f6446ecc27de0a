namespace Costs.Domain.Закупки
{
    /// <summary>
    /// What the check of a specification's characteristics needs to know of its purchase: whether
    /// it is an electronic quotation request (2020 rules) and whether it is a simple purchase from a
    /// single supplier.
    /// </summary>
    public class СпецификацияЗакупкиValidationContext
    {
        public bool isEzt { get; set; }

        public bool isЕППростой { get; set; }
    }
}
