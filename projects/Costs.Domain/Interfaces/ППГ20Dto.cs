/*
 * Builds a display record for a plan-schedule position, copying its number, ИКЗ and name and
 * summing its payment plans for one year.
 */
using System.Linq;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;

namespace Costs.Domain.Interfaces
{
    public class ППГ20Dto: EntityDto<ПозицияПланаГрафикаЗакупок>
    {
        public ППГ20Dto()
        {
        }

        public ППГ20Dto(ПозицияПланаГрафикаЗакупок ппг, Заказчик заказчик, int год) : base(ппг)
        {
            ПГ = new ПГSelector
            {
                Заказчик = new EntityDto<Заказчик>(заказчик),
                Год = год
            };
            НомерПозицииВПг = ппг.Номер;
            ПланОплатНаТекущийГод = ппг.ПланыОплаты.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
            // For codes "01.11" and "02.20" this gives "01.11, 02.20"; an empty list gives an
            // empty string.
            ОКПД2ЧерезЗапятую = string.Join(", ", ппг.ОКПД2.Select(x => x.Код));
            ИКЗ = ппг.Икз;
            Name = ппг.НаименованиеОбъектаЗакупки;
        }

        public ПГSelector ПГ { get; set; }

        public int НомерПозицииВПг { get; set; }

        public decimal ПланОплатНаТекущийГод { get; set; }

        public string ОКПД2ЧерезЗапятую { get; set; }

        public string ИКЗ { get; set; }
    }

    /// <summary>
    /// ПГSelector identifies a plan-schedule by customer and year.
    /// </summary>
    public struct ПГSelector
    {
        public EntityDto<Заказчик> Заказчик { get; set; }

        public int Год { get; set; }

        public override string ToString()
        {
            // For year 2024 this reads "ПГ на 2024 год." followed by the customer's own text.
            return $"ПГ на {Год} год. {Заказчик}";
        }
    }
}
