/*
 * Each member carries an EisCode attribute and a Description, and the explicit byte values 0 and 1
 * keep stored numbers fixed.
 */
using System.ComponentModel;
using Costs.Domain.EisMappings;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public enum КачественныеКритерииОценкиЗаявокУчастников : byte
    {
        [EisCode("QF")]
        [Description("Характеристики объекта закупки")]
        ХарактеристикиОбъектаЗакупки = 0,
        [EisCode("QO")]
        [Description("Квалификация участников закупки")]
        КвалификацияУчастниковЗакупки = 1
    }
}
