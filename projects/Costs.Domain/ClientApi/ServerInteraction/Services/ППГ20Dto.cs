/*
 * Turns a plan-schedule position into a list DTO for one customer and year, flattening the payment
 * plans, ОКПД2 codes, ИКЗ and name into simple fields.
 */
#region

using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;

#endregion

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class ППГ20Dto : EntityDto<ПозицияПланаГрафикаЗакупок>
  {
    /// <summary>
    /// Parameterless constructor, which leaves every field at its default.
    /// </summary>
    public ППГ20Dto()
    {
    }

    public ППГ20Dto(ПозицияПланаГрафикаЗакупок ппг, Заказчик заказчик, int год)
      : base(ппг)
    {
      ПГ = new ПГSelector { Заказчик = new EntityDto<Заказчик>(заказчик), Год = год };
      НомерПозицииВПг = ппг.Номер;
      // Sums only the payment plans whose Год equals год, so a position with no plan for that year
      // gives 0.
      ПланОплатНаТекущийГод = ппг.ПланыОплаты.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
      // Codes "A" and "B" become "A, B"; with no codes the result is an empty string.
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
}
