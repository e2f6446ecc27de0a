/*
 * Translates a ТипПрикрепленногоДокументаОбИсполнении value into an XML element name, using a
 * lookup table built once and only read afterwards.
 */
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public static class ТипДокументаОбИсполненииXmlMapping
    {
        private static readonly Dictionary<ТипПрикрепленногоДокументаОбИсполнении, string> Dictionary;

        static ТипДокументаОбИсполненииXmlMapping()
        {
            // The static constructor fills the table before the first call to GetXmlNodeName, and
            // the table is not changed after that.
            Dictionary = new Dictionary<ТипПрикрепленногоДокументаОбИсполнении, string>()
            {
                {ТипПрикрепленногоДокументаОбИсполнении.Расторжение, "terminationDocuments"},
                {ТипПрикрепленногоДокументаОбИсполнении.ОплатаИлиНачислениеНеустойки, "paymentDocuments" },
                {ТипПрикрепленногоДокументаОбИсполнении.Приемка, "receiptDocuments" },
                {ТипПрикрепленногоДокументаОбИсполнении.СтранаПроисхождения, "productOriginDocuments" },
                {ТипПрикрепленногоДокументаОбИсполнении.РезультатЭкпертизы, "examinationResultsDocuments" }
            };
        }

        public static string GetXmlNodeName(ТипПрикрепленногоДокументаОбИсполнении item)
        {
            // Any enum value other than these five keys makes the indexer throw
            // KeyNotFoundException instead of returning null.
            return Dictionary[item];
        }
    }
}
