/*
 * Holds a ПланГрафик2017ОбщаяИнформация header and a list of ПозицияПланаГрафика2017СтрокаОтчета
 * rows for one printed form; both stay null until set.
 */
using System.Collections.Generic;


namespace Costs.Presentation.Отчеты.ПланыГрафики
{
    public class ПечатнаяФормаПланаГрафика2017
    {
        public ПланГрафик2017ОбщаяИнформация ОбщаяИнформация { get; set; }
        public IList<ПозицияПланаГрафика2017СтрокаОтчета> Позиции { get; set; }
    }
}
