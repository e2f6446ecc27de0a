/*
 * Holds one purchase activity year, stored as short, under a long Id.
 */
namespace Costs.Domain.Закупки
{
    public class ГодАктивностиЗакупки
    {
        public virtual long Id { get; set; }

        public virtual short ActivityYear { get; set; }
    }
}
