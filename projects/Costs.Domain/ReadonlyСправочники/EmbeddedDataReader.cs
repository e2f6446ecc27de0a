/*
 * Loads reference directories that are embedded in the Costs.Domain assembly and turns each one
 * into a list of domain objects. XML resources are loaded into an XDocument by LoadXml and passed
 * to one shared OOSNsiReader, which does the parsing. Tab- or semicolon-separated text resources
 * are split into lines by ReadAllLines and mapped column by column. The wholesale markup JSON is
 * read through ReadAllText and deserialized with Json.NET. Each public method here reads and
 * parses its resource again on every call, so callers that need a directory repeatedly should keep
 * the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Costs.Decree.Dictionary.ОптовыеНадбавки;
using Costs.Domain.СправочникиНСИ;

using Newtonsoft.Json;

using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ReadonlyСправочники
{
    public partial class EmbeddedDataReader
    {
        /// <summary>
        /// One parser instance is shared by every XML-based Read method in this class.
        /// </summary>
        private readonly OOSNsiReader oosNsiReader = new OOSNsiReader();

        public List<КОСГУ> ReadКОСГУ()
        {
            var doc = LoadXml("kosgu.xml");
            return oosNsiReader.ReadКОСГУ(doc);
        }

        public List<ТипДокументаИсполненияКонтракта> ReadТипДокументаИсполненияКонтракта()
        {
            var doc = LoadXml("nsiContractExecutionDoc.xml");
            return oosNsiReader.ReadТипДокументаИсполненияКонтракта(doc);
        }

        public IList<Страна> ReadСтраны()
        {
            var doc = LoadXml("nsiOKSM.xml");
            return oosNsiReader.ReadСтраны(doc);
        }

        public IList<ТипОрганизацииЕИС> ReadТипОрганизацииЕИС()
        {
            var doc = LoadXml("nsiOrganizationType_all_20171112000002_001.xml");
            return oosNsiReader.ReadТипОрганизацииЕИС(doc);
        }

        public List<ПричинаНеустойки> ReadПричинаНеустойки()
        {
            var doc = LoadXml("nsiContractPenaltyReason.xml");
            return oosNsiReader.ReadПричинаНеустойки(doc);
        }

        public List<ПричинаРасторженияКонтракта> ReadПричинаРасторженияКонтракта()
        {
            var doc = LoadXml("nsiContractTerminationReason.xml");
            return oosNsiReader.ReadПричинаРасторженияКонтракта(doc);
        }

        public List<ЕдиницаИзмеренияTreeElementBase> ReadOKEITree()
        {
            var doc = LoadXml("nsiOKEIList_all_20231029000002_001.xml");
            return oosNsiReader.ReadOKEITree(doc);
        }

        /// <summary>
        /// Keeps only the units of measure named in the drug unit list, plus the groups that still
        /// contain at least one of those units.
        /// </summary>
        public List<ЕдиницаИзмеренияTreeElementBase> ReadOKEIDrugs()
        {
            // The full tree is loaded first because the drug file supplies only codes; names,
            // types and parents come from the tree.
            var okeiTree = ReadOKEITree();
            var doc = LoadXml("nsiDrugOKEI_all_20171119000002_001.xml");
            List<ЕдиницаИзмерения> drugsOkeiTree = oosNsiReader.ReadOKEIDrugs(doc);
            // Groups are kept unconditionally at this step so that their children keep a parent in
            // the result. Codes are compared with string.Equals, which is exact and
            // case-sensitive. Example: group G holds units 796 and 113, and the drug list names
            // only 796. The result is then G and 796.
            List<ЕдиницаИзмеренияTreeElementBase> result = okeiTree
                .Where(okei => drugsOkeiTree.Any(drugsOkei => string.Equals(okei.Код, drugsOkei.КодОКЕИ)) || okei.Type == ЕдиницаИзмеренияTreeElementType.Группа)
                .ToList();
            // A group is dropped when no element left in result points to it as Parent. In the
            // example, a group whose units were all filtered out has no child in result and is
            // removed. The check runs against result before anything is removed, so a group whose
            // only child is another group still counts as having a child.
            IEnumerable<ЕдиницаИзмеренияTreeElementBase> forRemoving = result
                .Where(x => x.Type == ЕдиницаИзмеренияTreeElementType.Группа && !result.Any(xx => xx.Parent != null && xx.Parent.Equals(x)));
            return result.Except(forRemoving).ToList();
        }

        public List<ТребованияИПреференцииЕИС> ReadТребованияИПреференцииЕИС()
        {
            var doc = LoadXml("nsiPurchasePreferenceList_all_20241007091514_001.xml");
            return oosNsiReader.ReadТребованияИПреференцииЕИС(doc);
        }

        public List<СпособЗакупкиЕИС> ReadСпособЗакупкиЕИС()
        {
            var doc = LoadXml("nsiPlacingWayList_all_20220206000002_001.xml");
            return oosNsiReader.ReadСпособЗакупкиЕИС(doc);
        }

        public List<ТипДокументаИзвещения> ReadТипДокументаИзвещенияЕИС()
        {
            var doc = LoadXml("nsiEPDocType_inc_20220130000000_20220131000000_001.xml");
            return oosNsiReader.ReadТипДокументаИзвещенияЕИС(doc);
        }

        public List<РегионКЛАДР> ReadРегион()
        {
            // Each line must have at least five tab-separated columns, in this order: name, KLADR
            // name, KLADR type, KLADR code and postal code. A shorter line throws
            // IndexOutOfRangeException.
            return ReadAllLines("Регионы.txt").Select(t => t.Split('\t')).Select(parts =>
                new РегионКЛАДР
                {
                    Название = parts[0],
                    НазваниеКЛАДР = parts[1],
                    ТипКЛАДР = parts[2],
                    КодКЛАДР = parts[3],
                    ПочтовыйИндекс = parts[4]
                }).ToList();
        }

        public List<ОкатоЕИС> ReadОкатоЕИС()
        {
            // Columns are separated by semicolons. The fourth column must be an integer, because
            // int.Parse throws otherwise, and it is cast to УровеньОКАТО without a range check.
            return ReadAllLines("ОКАТО_ЕИС.txt").Select(x => x.Split(';')).Select(parts =>
                new ОкатоЕИС
                {
                    ОКАТО = parts[0],
                    ParentОКАТО = parts[1],
                    Название = parts[2],
                    УровеньОКАТО = (УровеньОКАТО)int.Parse(parts[3]),
                    ОКТМО = parts[4]
                }).Where(x => !string.IsNullOrWhiteSpace(x.ParentОКАТО) || x.ОКАТО == "00000000000").ToList();
        }

        public List<ВидРасхода> ReadВидыРасхода()
        {
            var doc = LoadXml("nsiKVR.xml");
            return oosNsiReader.ReadKVR(doc).ToList();
        }

        public List<ОргПравоваяФорма> ReadОргПравовыеФормы()
        {
            var nt = ReadAllLines("оргПравовыеФормы.txt");
            var result = new List<ОргПравоваяФорма>();
            foreach (var s in nt)
            {
                var parts = s.Split('\t');
                var КОПФ = parts[0];
                var название = parts[1];
                // The abbreviation is taken only when a line has exactly three columns. Two
                // columns or more than three both give null, and a line with a single column
                // throws.
                var сокращение = parts.Length == 3 ? parts[2] : null;
                result.Add(new ОргПравоваяФорма(название, КОПФ, сокращение));
            }
            return result;
        }

        /// <summary>
        /// Lines must be separated by CRLF, and empty lines are removed. The resource name is the
        /// EmbeddedData prefix plus the file name, as in LoadXml and ReadAllText.
        /// </summary>
        private string[] ReadAllLines(string embeddedFileName)
        {
            return Resource.Name("Costs.Domain.EmbeddedData." + embeddedFileName).AsString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Static so that the static markup readers can use it. It finds the assembly by name and
        /// reads the resource stream to the end. If the resource name does not exist, the stream is
        /// null and the StreamReader constructor throws.
        /// </summary>
        private static string ReadAllText(string embeddedFileName)
        {
            var assembly = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName("Costs.Domain"));
            var result = "";
            using (var stream = assembly.GetManifestResourceStream("Costs.Domain.EmbeddedData." + embeddedFileName))
            using (var reader = new System.IO.StreamReader(stream))
            {
                result = reader.ReadToEnd();
            }

            return result;
        }

        /// <summary>
        /// Appends one OrderGroupElement to list for each group element under groups. Every group
        /// gets the version number read from the order element. The include element is required,
        /// and each of its semicolon-separated entries is trimmed and added to Includes; an empty
        /// include adds a single empty string. The exclude element is optional and is handled the
        /// same way. A missing version, number or name element, or text that is not a number,
        /// throws.
        /// </summary>
        private void ParseGroups(List<OrderGroupElement> list, XElement orderElement)
        {
            int version = int.Parse(orderElement.Element("version").Value.Trim());
            foreach (var groupElement in orderElement.Element("groups").Elements("group"))
            {
                int number = int.Parse(groupElement.Element("number").Value.Trim());
                string name = groupElement.Element("name").Value.Trim();
                OrderGroupElement group = new OrderGroupElement( number, name, version);
                list.Add(group);
                var parts = groupElement.Element("include").Value.Split(';');
                for (int i = 0; i < parts.Length; i++)
                    group.Includes.Add(parts[i].Trim());
                var element = groupElement.Element("exclude");
                if (element != null)
                {
                    parts = element.Value.Split(';');
                    for (int i = 0; i < parts.Length; i++)
                        group.Excludes.Add(parts[i].Trim());
                }
            }
        }

        private XDocument LoadXml(string embeddedFileName)
        {
            return Resource.Name("Costs.Domain.EmbeddedData." + embeddedFileName).AsXDocument();
        }

        public List<ОснованиеЗаключенияКонтракта> ReadОснованиеЗаключенияКонтракта()
        {
            var doc = LoadXml("ОснованиеЗаключенияКонтракта.xml");
            return oosNsiReader.ReadОснованиеЗаключенияКонтракта(doc);
        }

        public List<ОснованиеИзмененияКонтракта> ReadОснованиеИзмененияКонтракта()
        {
            var doc = LoadXml("ОснованиеИзмененияКонтракта.xml");
            return oosNsiReader.ReadОснованиеИзмененияКонтракта(doc);
        }

        public List<ФормаСобственности> ReadФормаСобственности()
        {
            // Parent code is filled only when a line has exactly three tab-separated columns.
            // Otherwise it stays null, which marks a top-level form.
            return ReadAllLines("Формы собственности.txt").Select(x => x.Split('\t')).Select(x =>
                new ФормаСобственности
                {
                    Код = x[0],
                    Описание = x[1],
                    КодРодителя = x.Length == 3 ? x[2] : null
                }).ToList();
        }

        /// <summary>
        /// Both public markup readers read the same JSON file. Each call reads and deserializes the
        /// whole file and returns only one of its two arrays.
        /// </summary>
        public static IEnumerable<IОптоваяНадбавка> ReadОптовыеНадбавки()
        {
            return ReadОптовыеНадбавки("ОптовыеНадбавки.json");
        }

        public static IEnumerable<IОптоваяНадбавка> ReadОптовыеНадбавкиНаркотики()
        {
            return ReadОптовыеНадбавкиНаркотики("ОптовыеНадбавки.json");
        }

        private static IEnumerable<IОптоваяНадбавка> ReadОптовыеНадбавки(string embeddedFileName)
        {
            var content = ReadAllText(embeddedFileName);
            var json = JsonConvert.DeserializeObject<ОбновлениеОптовыхНадбавок>(content);
            // If the JSON has no Надбавки property, Json.NET leaves the array null, and null is
            // returned.
            return json.Надбавки;
        }

        private static IEnumerable<IОптоваяНадбавка> ReadОптовыеНадбавкиНаркотики(string embeddedFileName)
        {
            var content = ReadAllText(embeddedFileName);
            var json = JsonConvert.DeserializeObject<ОбновлениеОптовыхНадбавок>(content);
            return json.НадбавкиНаркотики;
        }

        /// <summary>
        /// Describes the layout of the JSON file. The arrays use the concrete classes so that
        /// Json.NET can create the elements, and the public methods expose them only as
        /// IОптоваяНадбавка.
        /// </summary>
        private class ОбновлениеОптовыхНадбавок
        {
            public ОптоваяНадбавка[] Надбавки { get; set; }
            public ОптоваяНадбавкаНаркотики[] НадбавкиНаркотики { get; set; }
        }
    }
}
