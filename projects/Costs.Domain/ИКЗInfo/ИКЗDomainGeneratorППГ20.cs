/*
 * Builds the ИКЗ for a ПозицияПланаГрафикаЗакупок. It fills an ИКЗППГ20 from the position's year,
 * number and ОКПД2 group, together with the values returned by the inherited GetИку and GetКВР.
 * The string form of that ИКЗППГ20 is wrapped in a РезультатФормированияИКЗ with no validation
 * errors. Both in-plan counters are fixed at zero.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Mirivex.Clr;

namespace Costs.Domain.ИКЗInfo
{
    public class ИКЗDomainGeneratorППГ20 : ИКЗDomainGeneratorПГ<ПозицияПланаГрафикаЗакупок>
    {
        public ИКЗDomainGeneratorППГ20(string ику = null) : base(ику) { }

        protected override int GetНомерПозиции(ПозицияПланаГрафикаЗакупок entity)
        {
            return entity.Номер;
        }

        protected override РезультатФормированияИКЗ GenerateInner(ПозицияПланаГрафикаЗакупок entity)
        {
            // The ИКЗППГ20 is rendered by its own ToString, so digit padding and the ОКПД group
            // format are decided there.
            return new РезультатФормированияИКЗ(new ИКЗППГ20
            {
                ГодПубликации = entity.ГодРазмещенияИзвещения,
                ИКУ = GetИку(),
                ПорядковыйНомерВПЗ = 0,
                ПорядковыйНомерВПГ = GetНомерПозиции(entity),
                НомерЗакупкиВРамкахППГ = 0,
                ОКПД = entity.GetГруппаОКПД2(),
                КВР = GetКВР(entity)
            }.ToString());
        }

        protected override IEnumerable<string> GetВидыРасхода(ПозицияПланаГрафикаЗакупок позиция)
        {
            // A position with no payment plans yields an empty list. Otherwise each plan is mapped
            // through its КБК to КодКОСГУИлиКВР, and duplicate codes are dropped.
            if (позиция.ПланыОплаты.Any())
            {
                return позиция.ПланыОплаты
                    .SelectWith(p => p.КБК.With(x => x.КодКОСГУИлиКВР))
                    .Distinct();
            }

            return new List<string>();
        }
    }
}
