/*
 * Exposes a characteristic as seven cells: name, type code, unit, qualitative value, concrete
 * value, range and instruction. The user-defined КТРУ characteristic reuses this layout.
 */
using Costs.Domain.Характеристики;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class ХарактеристикаОкпд2ВЕис : ХарактеристикаВЕис
    {
        /// <summary>
        /// Must match the seven EisCell properties below, which run from 0 to 6.
        /// </summary>
        public override int ЗанимаемоеКоличествоЯчеек => 7;

        [EisCell(0)]
        public string _0 => Наименование;

        [EisCell(1)]
        public string _1 => Тип;

        [EisCell(2)]
        public string _2 => Едизм;

        [EisCell(3)]
        public string _3 => ЗначениеКачественнойХарактеристики;

        [EisCell(4)]
        public string _4 => КонкретноеЗначениеКоличественнойХарактеристики;

        [EisCell(5)]
        public string _5 => ДиапазонЗначенийКоличественнойХарактеристики;

        [EisCell(6)]
        public string _6 => Инструкция;

        public ХарактеристикаОкпд2ВЕис(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
            : base(характеристикаОбъектаЗакупки)
        {
        }
    }
}
