/*
 * Builds a display record for a special plan-schedule purchase, tying it to a customer and year.
 */
using System.Linq;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Interfaces
{
    public class ОЗПГ20Dto : EntityDto<ОсобаяЗакупкаПланаГрафикаЗакупок>
    {
        public ОЗПГ20Dto()
        {
        }

        public ОЗПГ20Dto(ОсобаяЗакупкаПланаГрафикаЗакупок озпг, Заказчик заказчик, int год) : base(озпг)
        {
            ПГ = new ПГSelector
            {
                Заказчик = new EntityDto<Заказчик>(заказчик),
                Год = год
            };
            НомерПозицииВПг = озпг.Номер;
            // Only plans whose year equals год are summed; for example, plans of 100 in 2023 and
            // 50 in 2024 with год 2024 give 50, and no match gives 0.
            ПланОплатНаТекущийГод = озпг.ПланыОплаты.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
            ИКЗ = озпг.Икз;
            // Name comes from the special type's description.
            Name = озпг.Тип.GetDescription();
        }

        public ПГSelector ПГ { get; set; }

        public int НомерПозицииВПг { get; set; }

        public decimal ПланОплатНаТекущийГод { get; set; }

        public string ИКЗ { get; set; }
    }
}
