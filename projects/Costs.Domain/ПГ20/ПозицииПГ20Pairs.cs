/*
 * Bundles the regular position pairs and the special purchase pairs of one plan-schedule. The
 * shorter constructors fill a missing sequence with an empty list. The full constructor stores
 * whatever sequences it is given, without checking them.
 */
using System.Collections.Generic;

namespace Costs.Domain.ПГ20
{
    public class ПозицииПГ20Pairs
    {
        public ПозицииПГ20Pairs() : this(new List<ПозицияПланаГрафикаЗакупокPair>(), new List<ОсобаяЗакупкаPair>())
        {
        }

        public ПозицииПГ20Pairs(IEnumerable<ПозицияПланаГрафикаЗакупокPair> обычныеПозиции,
            IEnumerable<ОсобаяЗакупкаPair> особыеПозиции)
        {
            ОбычныеПозицииPairs = обычныеПозиции;
            ОсобыеПозицииPairs = особыеПозиции;
        }

        public ПозицииПГ20Pairs(IEnumerable<ПозицияПланаГрафикаЗакупокPair> обычныеПозиции) : this(обычныеПозиции,
            new List<ОсобаяЗакупкаPair>())
        {

        }

        public IEnumerable<ПозицияПланаГрафикаЗакупокPair> ОбычныеПозицииPairs { get; set; }
        public IEnumerable<ОсобаяЗакупкаPair> ОсобыеПозицииPairs { get; set; }
    }
}
