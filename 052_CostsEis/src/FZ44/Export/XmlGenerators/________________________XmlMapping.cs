using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public static class ТипДокументаОбИсполненииXmlMapping
    {
        /// <summary>
        /// Filled once by the static constructor and only read afterwards, so concurrent lookups
        /// need no locking.
        /// </summary>
        private static readonly Dictionary<ТипПрикрепленногоДокументаОбИсполнении, string> Dictionary;

        static ТипДокументаОбИсполненииXmlMapping()
        {
            Dictionary = new Dictionary<ТипПрикрепленногоДокументаОбИсполнении, string>()
            {
                {ТипПрикрепленногоДокументаОбИсполнении.Расторжение, "terminationDocuments"},
                {ТипПрикрепленногоДокументаОбИсполнении.Документ_о_приемке, "paymentDocuments" },
                {ТипПрикрепленногоДокументаОбИсполнении.Накладная, "receiptDocuments" },
                {ТипПрикрепленногоДокументаОбИсполнении.Происхождения_товара, "productOriginDocuments" },
                {ТипПрикрепленногоДокументаОбИсполнении.Отчет_о_результатах_экспертизы, "examinationResultsDocuments" }
            };
        }

        public static string GetXmlNodeName(ТипПрикрепленногоДокументаОбИсполнении item)
        {
            // Throws KeyNotFoundException for any enum value not registered in the static
            // constructor, so adding a new document type requires adding its element name there
            // too.
            return Dictionary[item];
        }
    }
}
