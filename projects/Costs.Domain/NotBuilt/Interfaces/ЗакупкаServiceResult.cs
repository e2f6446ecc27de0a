/*
 * IsSuccess depends only on Закупка being set; Errors starts as an empty collection, never null.
 */
using Costs.Domain.Интеграция.ЕИС;
using Costs.Domain.Закупки;
using Costs.Domain.СообщенияВалидации;

namespace Costs.Domain.Interfaces
{
    public class ЗакупкаServiceResult
    {
        public bool IsSuccess => Закупка != null;
        public Закупка Закупка { get; set; }
        public CostsValidationResults Errors { get; set; } = new CostsValidationResults();
    }
}
