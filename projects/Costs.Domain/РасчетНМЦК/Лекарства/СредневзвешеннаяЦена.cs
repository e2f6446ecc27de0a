/*
 * Holds a price together with a collection of contracts, with no logic.
 */
using System.Collections.Generic;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public class СредневзвешеннаяЦена
    {
        public decimal Цена { get; set; }
        public ICollection<КонтрактДляСредневзвешенной> Контракты { get; set; }
    }
}
