/*
 * Returns true when at least one specification referenced by a delivered volume, matched by GUID,
 * is a medicine specification. Null specifications give false, and an empty set of volumes also
 * gives false.
 */
using System.Linq;
using Costs.Domain.Контракты;
using System.Collections.Generic;

namespace Costs.Domain.ИнтеграцияООС {
    public static class ВыгрузкаЛпHelper {
        public static bool ВыгружатьКакЛекарства(IEnumerable<ОбъемПоставленногоТовара> объемыПоСпецификациям, IEnumerable<СпецификацияКонтракта> спецификации) {
            if(спецификации == null) {
                return false;
            }

            var спецификацииСоставГруппы = спецификации
                .Where(x => объемыПоСпецификациям.Any(xx => x.GUID == xx.GuidСпецификации));

            return спецификацииСоставГруппы.Any(x => x.СпецификацияСЛекарственнымПрепаратом());
        }
    }
}
