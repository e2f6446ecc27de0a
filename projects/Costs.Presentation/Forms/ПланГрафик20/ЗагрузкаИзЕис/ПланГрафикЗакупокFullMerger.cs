using Costs.Domain.ПГ20;
using Costs.Presentation.Presenters.Import;

namespace Costs.Presentation.Forms.ПланГрафик20.ЗагрузкаИзЕис
{
    /// <summary> Слияние данных. Полное с запретом удаления </summary>
    internal class ПланГрафикЗакупокFullMerger : IПланГрафикЗакупокMerger
    {
        private bool загружатьОсобые;

        public ПланГрафикЗакупокFullMerger(bool загружатьОсобые)
        {
            this.загружатьОсобые = загружатьОсобые;
        }

        /// <summary>
        /// Main data and positions from the portal plan are merged onto the local plan, and the
        /// portal plan object is returned as the result.
        /// </summary>
        public ПланГрафикЗакупок Merge(ПланГрафикЗакупок пгБаза, ПланГрафикЗакупок пгЕис)
        {
            //Этап IV.2 Замена по сроку - начало
            ПланГрафикЗакупокMergerHelpers.MergeОсновнаяИнформация(пгБаза, пгЕис);
            ПланГрафикЗакупокMergerHelpers.MergeПозиции(пгБаза.Позиции, пгЕис.Позиции);
            // Special purchases are merged only when загружатьОсобые allows it, and the result
            // replaces the portal plan's list.
            пгЕис.ОсобыеЗакупки = ПланГрафикЗакупокMergerHelpers.MergeОсобыеЗакупки(пгБаза.ОсобыеЗакупки, пгЕис.ОсобыеЗакупки, загружатьОсобые);
            //Этап IV.2 Замена по сроку - конец

            return пгЕис;
        }
    }
}
