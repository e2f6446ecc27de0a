/*
 * Holds the shared filter criteria; being nullable, each unset one stays distinct from false or
 * zero.
 */
namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Общая часть фильтров для ППГ
    /// </summary>
    public class ППГFilter
    {
        public int? ГодПГ { get; set; }
        public int? ГодРазмещенияИзвещения { get; set; }
        public bool? СозданоИзвещение { get; set; }
        public string РеестровыйНомерПпг { get; set; }
        public bool? Отменена { get; set; }
    }
}
