/*
 * Edit takes non-null parameters, all position pairs, a year and an IMessageView, and returns a
 * list of ПозицияПланаГрафикаЗакупокPair.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Costs.Controls;
using Costs.Domain.ПГ20;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor
    {
        IList<ПозицияПланаГрафикаЗакупокPair> Edit(
           [NotNull] МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Params @params,
           IList<ПозицияПланаГрафикаЗакупокPair> всеПозиции,
            int год,
            IMessageView msgView);
    }
}
