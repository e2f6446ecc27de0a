/*
 * Copies one ОсобаяЗакупкаПланаГрафикаЗакупок into a transfer object, together with the Заказчик
 * and year that select its ПГ, its number, ИКЗ, type description and planned payment total for
 * that year.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ОЗПГ20Dto : EntityDto<ОсобаяЗакупкаПланаГрафикаЗакупок>
    {
        public ОЗПГ20Dto() { }

        public ОЗПГ20Dto(ОсобаяЗакупкаПланаГрафикаЗакупок озпг, Заказчик заказчик, int год) : base(озпг)
        {
            ПГ = new ПГSelector()
            {
                Заказчик = new EntityDto<Заказчик>(заказчик),
                Год = год
            };

            НомерПозицииВПг = озпг.Номер;
            // Sums ОбщаяСумма only for plans of the given year. Plans of 100 and 50 for that year
            // and 30 for another year give 150, and no matching plan gives 0.
            ПланОплатНаТекущийГод = озпг.ПланыОплаты.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
            ИКЗ = озпг.Икз;
            Name = озпг.Тип.GetDescription();
        }

        public ПГSelector ПГ { get; set; }
        public int НомерПозицииВПг { get; set; }
        public decimal ПланОплатНаТекущийГод { get; set; }
        public string ИКЗ { get; set; }
    }
}
