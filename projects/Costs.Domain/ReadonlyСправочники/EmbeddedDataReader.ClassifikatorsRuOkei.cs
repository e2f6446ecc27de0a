using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Costs.Domain.ReadonlyСправочники
{
    public partial class EmbeddedDataReader
    {
        /// <summary>
        /// Единицы измерения ОКЕИ для справочника ClassifikatorsRuOkeiService, read from the shipped
        /// EIS OKEI list: only current units; the list carries no international designations.
        /// </summary>
        public static IReadOnlyList<ClassifikatorsRuOkeiЕдизм> ReadClassifikatorsRuOkeiЕдизм()
        {
            XNamespace oos = "http://zakupki.gov.ru/oos/types/1";
            var doc = XDocument.Parse(ReadAllText("nsiOKEIList_all_20231029000002_001.xml"));
            return doc.Descendants().Where(x => x.Name.LocalName == "nsiOKEI")
                .Where(x => (string)x.Element(oos + "actual") != "false")
                .Select(x => new ClassifikatorsRuOkeiЕдизм
                {
                    Код = (string)x.Element(oos + "code"),
                    НазваниеЕдиницыИзмерения = (string)x.Element(oos + "fullName"),
                    НациональноеУсловноеОбозначение = (string)x.Element(oos + "localName"),
                })
                .ToList();
        }
    }
}
