/*
 * Builds the merged plan on top of the ЕИС plan. Positions and special purchases whose key matches
 * one in the base plan are dropped, and main information is merged by the helper. All base
 * positions and special purchases are then appended, so base entries take the place of matching
 * ЕИС ones. The ЕИС plan object is changed in place and returned.
 */
namespace Costs.Presentation.Presenters.Import
{
    using System.Linq;
    using Domain.ПГ20;
    using Presentation.Forms.ПланГрафик20.ЗагрузкаИзЕис;

    internal class ПланГрафикЗакупокOnlyNewPositionsMerger : IПланГрафикЗакупокMerger
    {
        public ПланГрафикЗакупок Merge(ПланГрафикЗакупок пгБаза, ПланГрафикЗакупок пгЕис)
        {
            var idsБаза = пгБаза.Позиции.Select(x => new ПозицияKey(x)).ToList();
            пгЕис.Позиции = пгЕис.Позиции.Where(x => !idsБаза.Contains(new ПозицияKey(x))).ToList();
            var idsБазаОсобые = пгБаза.ОсобыеЗакупки.Select(x => new ОсобаяПозицияKey(x)).ToList();
            пгЕис.ОсобыеЗакупки = пгЕис.ОсобыеЗакупки.Where(x => !idsБазаОсобые.Contains(new ОсобаяПозицияKey(x))).ToList();
            ПланГрафикЗакупокMergerHelpers.MergeОсновнаяИнформация(пгБаза, пгЕис);
            пгЕис.Позиции = пгЕис.Позиции.Concat(пгБаза.Позиции).ToList();
            пгЕис.ОсобыеЗакупки = пгЕис.ОсобыеЗакупки.Concat(пгБаза.ОсобыеЗакупки).ToList();
            return пгЕис;
        }
    }
}
