/*
 * Carries the outcome of an operation on a Закупка; success means a Закупка came back, with
 * validation messages alongside.
 */
using Mirivex.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.СообщенияВалидации;



namespace Costs.Domain.Interfaces
{
    public class ЗакупкаServiceResult
    {
        public Закупка Закупка { get; set; }
        public bool IsSuccess => Закупка != null;
        public CostsValidationResults Errors { get; set; } = new CostsValidationResults();
    }
}
