/*
 * Helper queries for the plan position columns. Each one walks the payment plans or the OKPD2
 * entries of one position, drops missing or blank values, and removes duplicates. This gives each
 * grid cell a list of distinct codes, sources, KBKs, departments or expense types.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.ПланГрафик20.Позиция
{
    public static partial class ПозицииПланаГрафикаЗакупокColumnBuilder
    {
        private static IEnumerable<string> GetКодыСтатейПлановОплат(ПозицияПланаГрафикаЗакупок entry)
        {
            // Payment plans without an article are skipped. The same code is kept only once.
            return entry.ПланыОплаты.Select(x => x.Статья?.Код).Where(y => y != null).Distinct();
        }

        private static IEnumerable<string> GetИсточникиФинансированияПлановОплат(ПозицияПланаГрафикаЗакупок entry)
        {
            return entry.ПланыОплаты.Select(x => x.ИсточникФинансирования?.Наименование).Where(y => y != null).Distinct();
        }

        private static IEnumerable<КБК> GetКБКListВПланировании(ПозицияПланаГрафикаЗакупок позиция)
        {
            // Duplicate KBKs are removed with КБКEqualityComparer, not by reference.
            return позиция.With(x => x.ПланыОплаты).WithEnumerable().SelectWith(x => x.КБК).Distinct(new КБКEqualityComparer());
        }

        private static IEnumerable<Подразделение> GetПодразделениеList(ПозицияПланаГрафикаЗакупок позиция)
        {
            // Departments are made distinct by Id, so two objects with the same Id count as one.
            return позиция?.ПланыОплаты.WithEnumerable().SelectWith(x => x.Подразделение).Distinct(x => x.Id);
        }

        private static IEnumerable<string> GetОкпдListВПланировании(ПозицияПланаГрафикаЗакупок позиция)
        {
            // The codes are sorted before Distinct, so the result stays in ascending order.
            return позиция.ОКПД2.Select(x => x.Код).Where(x => !string.IsNullOrWhiteSpace(x)).OrderBy(x => x).Distinct();
        }

        private static IEnumerable<string> GetВидРасходовListВПланировании(ПозицияПланаГрафикаЗакупок позиция)
        {
            // Expense types are taken from the deduplicated KBK list. Two different KBKs with the
            // same expense type give one entry.
            return GetКБКListВПланировании(позиция).Select(x => x.ВидРасхода).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct();
        }
    }
}
