/*
 * Weighted-average price together with the contracts it was taken from.
 */
using System.Collections.Generic;

namespace Costs.NH.Models.НмцкЛп
{
    public class СредневзвешеннаяЦенаPersistent
    {
        public decimal Цена { get; set; }

        public ICollection<КонтрактДляСредневзвешеннойPersistent> Контракты { get; set; }
    }
}
