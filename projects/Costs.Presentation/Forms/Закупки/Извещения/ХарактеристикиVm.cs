/*
 * Plain holder with public fields grouping characteristics, a classifier and a code string, with
 * no validation.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Характеристики;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ХарактеристикиVm
    {
        public ICollection<ХарактеристикаОбъектаЗакупки> Характеристики;
        public КлассификаторКода Классификатор;
        public string КодКтруИлиОкпд;
    }
}
