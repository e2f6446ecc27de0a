/*
 * Declares the bindable fields of one ОбъектЗакупки: a name, a quantity, a unit, a classifier, a
 * code string and a collection of characteristics.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Характеристики;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public interface IОбъектЗакупкиMappingView
    {
        IDataSource<string> Наименование { get; }
        /// <summary>
        /// Quantity is decimal? so it can be left empty, whereas the unit is a reference value.
        /// </summary>
        IDataSource<decimal?> Количество { get; }
        IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
        IDataSource<КлассификаторКода> КлассификаторКода { get; }
        IDataSource<string> ОКПД2_КТРУ { get; }
        IDataSource<ICollection<ХарактеристикаОбъектаЗакупки>> Характеристики { get; }
    }
}
