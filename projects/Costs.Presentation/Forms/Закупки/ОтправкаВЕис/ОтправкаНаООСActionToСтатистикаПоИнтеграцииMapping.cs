/*
 * Maps each export action to the English label used for integration statistics. The table is
 * filled once in the static constructor and only read afterwards. Actions without an entry map to
 * null.
 */
using Costs.Presentation.Licensing;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
    public static class ОтправкаНаООСActionToСтатистикаПоИнтеграцииMapping
    {
        private static readonly Dictionary<ВыгрузитьВЕисAction, string> dictionary = new Dictionary<ВыгрузитьВЕисAction, string>();

        static ОтправкаНаООСActionToСтатистикаПоИнтеграцииMapping()
        {
            // Dictionary.Add throws on a repeated key. A duplicate entry here would make the type
            // fail to initialize on first use.
            dictionary.Add(ВыгрузитьВЕисAction.Извещение, "Export notification");
            dictionary.Add(ВыгрузитьВЕисAction.ИзменениеИзвещения, "Export notification changes");
            dictionary.Add(ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика, "Cancelling notification");
            dictionary.Add(ВыгрузитьВЕисAction.Контракт, "Export contract");
            dictionary.Add(ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте, "Export contract changes");
            dictionary.Add(ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте, "Export contract correction");
            dictionary.Add(ВыгрузитьВЕисAction.Исполнение, "Export contract procedure");
            dictionary.Add(ВыгрузитьВЕисAction.ЗапросЦен, "Export request for quotation");
            dictionary.Add(ВыгрузитьВЕисAction.ИзменениеЗапросаЦен, "Export request for quotation changes");
        }

        /// <summary>
        /// Actions outside the nine listed entries return null instead of throwing, so callers must
        /// handle a null label.
        /// </summary>
        public static string GetСтатистикаПоИнтеграцииAction(ВыгрузитьВЕисAction action)
        {
            if (!dictionary.ContainsKey(action))
            {
                return null;
            }
            return dictionary[action];
        }
    }
}
