/*
 * Exposes a characteristic as five cells: name, qualitative value, concrete value, range and
 * instruction. Unlike the ОКПД2 layout, it carries no type code and no unit.
 */
using Costs.Domain.Характеристики;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class ХарактеристикаКтруВЕис : ХарактеристикаВЕис
    {
        /// <summary>
        /// Must match the count of EisCell properties below, which run from 0 to 4.
        /// </summary>
        public override int ЗанимаемоеКоличествоЯчеек => 5;

        [EisCell(0)]
        public string _0 => Наименование;

        [EisCell(1)]
        public string _1 => ЗначениеКачественнойХарактеристики;

        [EisCell(2)]
        public string _2 => КонкретноеЗначениеКоличественнойХарактеристики;

        [EisCell(3)]
        public string _3 => ДиапазонЗначенийКоличественнойХарактеристики;

        [EisCell(4)]
        public string _4 => Инструкция;

        public ХарактеристикаКтруВЕис(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
            : base(характеристикаОбъектаЗакупки)
        {
        }
    }
}
