/*
 * Pairs one КТРУ characteristic with one chosen value; the filter panel returns lists of these for
 * ApplyFilter.
 */
namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using Domain.ReadonlyСправочники;

    public class ЗначениеФильтраХарактеристик
    {
        public ХарактеристикаКТРУЭлементСправочника Характретистика { get; set; }

        public ЗначениеХарактеристикиКТРУЭлементСправочника Значение { get; set; }
    }
}
