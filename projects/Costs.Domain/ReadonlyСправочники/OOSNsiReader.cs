/*
 * Turns XML dictionary exports into domain lists. Each public reader selects one list's entries by
 * XPath through the shared namespace manager. Most readers keep only entries whose actual flag is
 * true, then map child element text through GetValueAsString and GetValueAsBool. Some readers do
 * more. The OKVED readers derive parent codes, the OKEI reader builds groups before the units that
 * point at them, and the preference reader copies placing ways from parent entries in a second
 * pass. The instance holds only the namespace manager and a fixed rename table, so its readers can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Costs.CompatibilityOkpd2;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.ОКВЭДpackage;
using Mirivex.Clr;

namespace Costs.Domain.ReadonlyСправочники
{
    public class OOSNsiReader
    {
        /// <summary>
        /// Holds the prefixes "main" and "oos" that every XPath in this class uses. A prefix that
        /// is not registered here makes the XPath call throw instead of returning nothing.
        /// </summary>
        private readonly XmlNamespaceManager names;

        /// <summary>
        /// Keyed by code. After a type's name has been read from the export, a matching entry here
        /// replaces that name.
        /// </summary>
        private readonly Dictionary<string, string> _типДокументаИсполненияКонтрактаNamingReplacements =

            new Dictionary<string, string>
            {
                {"38", "Документ о приемке поставленных ТРУ в электронной форме"}
            };

        public OOSNsiReader()
        {
            names = new XmlNamespaceManager(new NameTable());
            names.AddNamespace("main", "http://zakupki.gov.ru/oos/export/1");
            names.AddNamespace("oos", "http://zakupki.gov.ru/oos/types/1");
        }

        /// <summary>
        /// Keeps inactive entries as well and records their state in Actual. Any missing child
        /// element gives a null property.
        /// </summary>
        public List<КОСГУ> ReadКОСГУ(XDocument xDocument)
        {
            return xDocument.XPathSelectElements("/main:export/main:nsiKOSGUList/main:nsiKOSGU", names)
                .Select(e => new КОСГУ
                {
                    Code = GetValueAsString(e.XPathSelectElement("./oos:code", names)),
                    Name = GetValueAsString(e.XPathSelectElement("./oos:name", names)),
                    ParentCode = GetValueAsString(e.XPathSelectElement("./oos:parentCode", names)),
                    Actual = IsActual(e)
                }).ToList();
        }

        /// <summary>
        /// A code longer than two characters gets its parent by trimming, through CalcParentCode.
        /// The parentId lookup only supplies the parent for codes of two characters or fewer.
        /// </summary>
        public IEnumerable<ОКВЭД> ReadОКВЭД(XDocument xDocument)
        {
            var elements = xDocument
                .XPathSelectElements("/main:export/main:nsiOKVEDList/main:nsiOKVED", names)
                .Where(IsActual).ToList();

            // Keys are built only from the actual elements. If a parentId points at an inactive or
            // absent entry, the lookup below yields no parent. A duplicate or missing id still
            // throws here. Because this is an iterator, such errors surface on
            // enumeration, not when the method is called. Each new enumeration re-reads the
            // document.
            var idToCodeMap = elements.ToDictionary(
                x => GetValueAsString(x.XPathSelectElement("./oos:id", names)),
                ReadОКВЭДCode);

            foreach (var node in elements)
            {
                // An empty or missing parent id skips the map, and the fallback passed on is null.
                var parentId = GetValueAsString(node.XPathSelectElement("./oos:parentId", names));
                var code = ReadОКВЭДCode(node);
                // Examples: code "01.11" gives "01.1" whatever the id says. Code "01" gives the
                // code of the entry named by parentId, or null if that entry is not actual.
                var parentCode = CalcParentCode(code,
                    !parentId.IsNullOrEmpty() && idToCodeMap.TryGetValue(parentId, out var parentCodeById) ? parentCodeById : null);

                yield return new ОКВЭД(code,
                    parentCode,
                    GetValueAsString(node.XPathSelectElement("./oos:name", names)));
            }
        }

        /// <summary>
        /// This is a lazy iterator like ReadОКВЭД, but it has no id map. Parents come from each
        /// element alone, through ReadОКВЭД2ParentCode.
        /// </summary>
        public IEnumerable<ОКВЭД2> ReadОКВЭД2(XDocument xDocument)
        {
            var elements = xDocument
                .XPathSelectElements("/main:export/main:nsiOKVED2List/main:nsiOKVED2", names)
                .Where(IsActual).ToList();

            foreach (var node in elements)
            {
                var code = ReadОКВЭДCode(node);
                var parentId = ReadОКВЭД2ParentCode(node);
                yield return new ОКВЭД2(code,
                    parentId,
                    GetValueAsString(node.XPathSelectElement("./oos:name", names)));
            }
        }

        /// <summary>
        /// The actual flag defaults to true here, unlike IsActual, so entries without an actual
        /// element or with a blank one are kept. Only an explicit value other than "true" drops an
        /// entry.
        /// </summary>
        public IEnumerable<ВидРасхода> ReadKVR(XDocument xDocument)
        {
            var elements = xDocument
                .XPathSelectElements("/main:export/main:nsiKVRList/main:nsiKVR", names).ToList();

            foreach (var node in elements)
            {
                var code = GetValueAsString(node.XPathSelectElement("./oos:code", names));
                var name = GetValueAsString(node.XPathSelectElement("./oos:name", names));
                if (GetValueAsBool(node.XPathSelectElement("./oos:actual", names), true))
                {
                    yield return new ВидРасхода(code, name);
                }
            }
        }

        /// <summary>
        /// Keeps entries that are both actual and marked with subsystem type FZ44. Each one's
        /// nested documents are read with their own actual filter.
        /// </summary>
        public List<Domain.СправочникиНСИ.ОснованиеЗаключенияКонтракта> ReadОснованиеЗаключенияКонтракта(XDocument xDocument)
        {
            return xDocument
                .XPathSelectElements("/main:export/main:nsiContractSingleCustomerReasonList/main:nsiContractSingleCustomerReason", names)
                .Where(IsActual)
                .Where(Закон_44ФЗ)
                .Select(e => new Domain.СправочникиНСИ.ОснованиеЗаключенияКонтракта()
                {
                    Код = GetValueAsString(e.XPathSelectElement("oos:code", names)),
                    Описание = GetValueAsString(e.XPathSelectElement("oos:name", names)),
                    ПунктСтатьи = GetValueAsString(e.XPathSelectElement("oos:pointLaw", names)),
                    Документы = ReadДокументыОснованияЗаключенияКонтрактаЕП(e.XPathSelectElement("oos:documents", names))
                }).ToList();
        }

        /// <summary>
        /// A missing documents element gives an empty list rather than null, so Документы is never
        /// null for the caller.
        /// </summary>
        private List<Domain.СправочникиНСИ.ДокументОснованиеЗаключенияКонтрактаЕП> ReadДокументыОснованияЗаключенияКонтрактаЕП(XElement node)
        {
            if (node == null)
            {
                return new List<Domain.СправочникиНСИ.ДокументОснованиеЗаключенияКонтрактаЕП>();
            }

            return node
                .XPathSelectElements("oos:document", names)
                .Where(IsActual)
                .Select(e => new Domain.СправочникиНСИ.ДокументОснованиеЗаключенияКонтрактаЕП
                {
                    Код = GetValueAsString(e.XPathSelectElement("oos:code", names)),
                    Описание = GetValueAsString(e.XPathSelectElement("oos:name", names)),
                })
                .ToList();
        }

        /// <summary>
        /// Names are trimmed. A missing name stays null because of the null-conditional call.
        /// </summary>
        public List<Domain.СправочникиНСИ.ОснованиеИзмененияКонтракта> ReadОснованиеИзмененияКонтракта(XDocument xDocument)
        {
            return xDocument
                .XPathSelectElements("/main:export/main:nsiContractModificationReason/main:nsiContractModificationReason", names)
                .Where(IsActual)
                .Select(e => new Domain.СправочникиНСИ.ОснованиеИзмененияКонтракта()
                {
                    Код = GetValueAsString(e.XPathSelectElement("oos:code", names)),
                    Описание = GetValueAsString(e.XPathSelectElement("oos:name", names))?.Trim(),
                    Документы = ReadДокументыОснованиеИзмененияКонтракта(e.XPathSelectElement("oos:documents", names))
                }).ToList();
        }

        private List<Domain.СправочникиНСИ.ДокументОснованиеИзмененияКонтракта> ReadДокументыОснованиеИзмененияКонтракта(XElement node)
        {
            if (node == null)
            {
                return new List<Domain.СправочникиНСИ.ДокументОснованиеИзмененияКонтракта>();
            }

            return node
                .XPathSelectElements("oos:document", names)
                .Where(IsActual)
                .Select(e => new Domain.СправочникиНСИ.ДокументОснованиеИзмененияКонтракта()
                {
                    Код = GetValueAsString(e.XPathSelectElement("oos:code", names)),
                    Описание = GetValueAsString(e.XPathSelectElement("oos:name", names))?.Trim(),
                })
                .ToList();
        }

        /// <summary>
        /// ДокументОПриемке is false when isAcceptDoc is missing or blank.
        /// </summary>
        public List<ТипДокументаИсполненияКонтракта> ReadТипДокументаИсполненияКонтракта(XDocument xDocument)
        {
            return xDocument
                .XPathSelectElements("/main:export/main:nsiContractExecutionDoc/main:nsiContractExecutionDoc", names)
                .Where(IsActual)
                .Select(x => new ТипДокументаИсполненияКонтракта
                {
                    Код = GetValueAsString(x.XPathSelectElement("oos:code", names)),
                    Название = GetValueAsString(x.XPathSelectElement("oos:name", names)),
                    ДокументОПриемке = GetValueAsBool(x.XPathSelectElement("oos:isAcceptDoc", names))
                })
                .Select(x =>
                {
                    // Only codes found in the replacement table are renamed. All other names pass
                    // through unchanged from the export.
                    if (_типДокументаИсполненияКонтрактаNamingReplacements.ContainsKey(x.Код))
                    {
                        x.Название = _типДокументаИсполненияКонтрактаNamingReplacements[x.Код];
                    }

                    return x;
                })
                .ToList();
        }

        /// <summary>
        /// Uses the country's full name, not a short one. Inactive countries are dropped.
        /// </summary>
        public IList<Страна> ReadСтраны(XDocument xDocument)
        {
            var a = xDocument
                .XPathSelectElements("/main:export/main:nsiOKSMList/main:nsiOKSM", names)
                .Where(IsActual)
                .Select(x => new Страна
                {
                    Код = GetValueAsString(x.XPathSelectElement("oos:countryCode", names)),
                    Наименование = GetValueAsString(x.XPathSelectElement("oos:countryFullName", names))
                })
                .ToList();

            return a;
        }

        /// <summary>
        /// No actual filter is applied, so every organization type in the export is returned.
        /// </summary>
        public IList<ТипОрганизацииЕИС> ReadТипОрганизацииЕИС(XDocument xDocument)
        {
            return xDocument
                .XPathSelectElements("/main:export/main:nsiOrganizationTypesList/main:nsiOrganizationType", names)
                .Select(x =>
                    new ТипОрганизацииЕИС
                    {
                        Code = GetValueAsString(x.XPathSelectElement("oos:code", names)),
                        Name = GetValueAsString(x.XPathSelectElement("oos:name", names)),
                        Description = GetValueAsString(x.XPathSelectElement("oos:description", names)),
                    })
                .ToList();
        }

        /// <summary>
        /// Each element is paired with its parsed penalty type. Entries whose penaltyType is
        /// missing or is not a name of ТипНеустойки are dropped, and Actual is set to true because
        /// inactive entries were filtered out earlier.
        /// </summary>
        public List<ПричинаНеустойки> ReadПричинаНеустойки(XDocument xDocument)
        {
            var a = xDocument

                .XPathSelectElements("/main:export/main:nsiContractPenaltyReason/main:nsiContractPenaltyReason", names)
                .Where(IsActual)
                .Select(x => new Tuple<ТипНеустойки?, XElement>(GetТипНеустойки(x.XPathSelectElement("oos:penaltyType", names)), x))
                .Where(x => x.Item1.HasValue)
                .Select(x => new ПричинаНеустойки
                {
                    Code = GetValueAsString(x.Item2.XPathSelectElement("oos:code", names)),
                    Name = GetValueAsString(x.Item2.XPathSelectElement("oos:name", names)),
                    Actual = true,
                    ТипНеустойки = x.Item1.Value,
                })
                .ToList();

            return a;
        }

        /// <summary>
        /// Only actual FZ44 reasons are read. Regular documents and reparation documents come from
        /// separate containers, each filtered by its own actual flag. They are appended to the
        /// collections the new object already holds.
        /// </summary>
        public List<ПричинаРасторженияКонтракта> ReadПричинаРасторженияКонтракта(XDocument xDocument)
        {
            return xDocument
                .XPathSelectElements("/main:export/main:nsiContractTerminationReason/main:nsiContractTerminationReason", names)
                .Where(IsActual)
                .Where(Закон_44ФЗ)
                .Select(x =>
                {
                    var причинаРасторжения = new ПричинаРасторженияКонтракта
                    {
                        Code = GetValueAsString(x.XPathSelectElement("oos:code", names)),
                        Name = GetValueAsString(x.XPathSelectElement("oos:name", names)),
                        Actual = true
                    };
                    причинаРасторжения.Documents.AddRange(
                        x.XPathSelectElements("oos:documents/oos:document", names)
                            .Where(IsActual)
                            .Select(ReadПричинаРасторженияКонтрактаDocument));

                    причинаРасторжения.ReparationsDocuments.AddRange(
                        x.XPathSelectElements("oos:reparationsDocuments/oos:document", names)
                            .Where(IsActual)
                            .Select(ReadПричинаРасторженияКонтрактаDocument));

                    return причинаРасторжения;
                })
                .ToList();
        }

        /// <summary>
        /// Runs in two passes. The first collects groups from every unit, active or not, and the
        /// second builds only the active units, each pointing at a group object from the first
        /// pass. The returned list holds all groups first, then the units.
        /// </summary>
        public List<ЕдиницаИзмеренияTreeElementBase> ReadOKEITree(XDocument document)
        {
            // Group keys are the group id with this prefix, so id "5" becomes the key "Группа.5".
            var groupPrefix = "Группа.";
            var ret = new List<ЕдиницаИзмеренияTreeElementBase>();

            // The leading "//" finds unit elements at any depth, not only under a fixed list
            // element.
            var elements = document.XPathSelectElements("//main:nsiOKEI", names).ToList();
            var groupsList = elements
                .Select(x => x.XPathSelectElement("oos:group", names))
                .Where(x => x != null)
                .Select(x => new ГруппаЕдиницИзмерения($"{groupPrefix}{GetValueAsString(x.XPathSelectElement("oos:id", names))}",
                    GetValueAsString(x.XPathSelectElement("oos:name", names))))
                .Distinct()
                .ToList();

            // Each prefixed id must be unique once Distinct has run. A repeated key makes
            // ToDictionary throw ArgumentException.
            var groups = groupsList.ToDictionary(x => x.Код, x => x);
            ret.AddRange(groups.Values);
            var list = elements
                .Where(IsActual)
                .Select(x =>
                {
                    // Every active unit needs a group id that matches a key collected above.
                    // Otherwise the dictionary indexer throws KeyNotFoundException.
                    var groupЕИ = GetValueAsString(x.XPathSelectElement("oos:group/oos:id", names));
                    return new ЕдиницаИзмеренияTreeElement(
                        GetValueAsString(x.XPathSelectElement("oos:code", names)),
                        GetValueAsString(x.XPathSelectElement("oos:fullName", names)),
                        groups[$"{groupPrefix}{groupЕИ}"],
                        GetValueAsString(x.XPathSelectElement("oos:localName", names))
                    );
                }).ToList();
            ret.AddRange(list);
            return ret;
        }

        /// <summary>
        /// Reads drug units found anywhere in the document, with no actual filter. Only the code
        /// and full name are mapped.
        /// </summary>
        public List<ЕдиницаИзмерения> ReadOKEIDrugs(XDocument document)
        {
            var ret = new List<ЕдиницаИзмерения>();
            var elements = document.XPathSelectElements("//main:nsiDrugOKEI", names).ToList();

            ret.AddRange(
                elements
                    .Select(x =>
                        new ЕдиницаИзмерения
                        {
                            Наименование = GetValueAsString(x.XPathSelectElement("oos:fullName", names)),
                            КодОКЕИ = GetValueAsString(x.XPathSelectElement("oos:code", names)),
                        }));
            return ret;
        }

        /// <summary>
        /// The first pass maps every preference, active or not. The second pass replaces
        /// PlacingWays on each entry that has a ParentShortName with the list of the first entry
        /// whose ShortName matches. If no entry matches, PlacingWays becomes null. The list object
        /// is shared, not copied.
        /// </summary>
        public List<ТребованияИПреференцииЕИС> ReadТребованияИПреференцииЕИС(XDocument document)
        {
            var changes = document
                .XPathSelectElements("//main:nsiPurchasePreference", names)
                .Select(x =>
                    new ТребованияИПреференцииЕИС
                    {
                        Id = long.Parse(GetValueAsString(x.XPathSelectElement("oos:id", names))),
                        Name = GetValueAsString(x.XPathSelectElement("oos:name", names)),
                        ShortName = GetValueAsString(x.XPathSelectElement("oos:shortName", names)),
                        ParentShortName = GetValueAsString(x.XPathSelectElement("oos:parentShortName", names)),
                        Type = GetТребованияИПреференцииЕИСTypes(GetValueAsString(x.XPathSelectElement("oos:type", names))),
                        PlacingWays = x.XPathSelectElements("oos:placingWays/oos:placingWay/oos:code", names).Select(xx => xx.Value).ToList(),
                        Actual = GetValueAsBool(x.XPathSelectElement("oos:actual", names)),
                        UseTenderPlans = !string.IsNullOrEmpty(GetValueAsString(x.XPathSelectElement("oos:tenderPlanPurchaseGroups/oos:code", names))),
                        TenderPlanPurchaseGroups = GetValueAsString(x.XPathSelectElement("oos:tenderPlanPurchaseGroups/oos:code", names)),
                    })
                .ToList();

            // Entries are handled in document order. A child whose parent is itself a child takes
            // the parent's list as it stands at that moment.
            foreach (var item in changes.Where(x => !string.IsNullOrEmpty(x.ParentShortName)))
            {
                item.PlacingWays = changes.FirstOrDefault(x => string.Equals(x.ShortName, item.ParentShortName))?.PlacingWays;
            }

            return changes;
        }

        /// <summary>
        /// Maps "P" to Преференции and "C" to Ограничение. Any other value, null included, maps to
        /// Требования.
        /// </summary>
        private ТребованияИПреференцииЕИСTypes GetТребованияИПреференцииЕИСTypes(string code)
        {
            switch (code)
            {
                case "P": return ТребованияИПреференцииЕИСTypes.Преференции;
                case "C": return ТребованияИПреференцииЕИСTypes.Ограничение;
                default: return ТребованияИПреференцииЕИСTypes.Требования;
            }
        }

        /// <summary>
        /// No actual filter is applied. Each entry's actual flag is stored in Actual, with a
        /// missing or blank flag read as false.
        /// </summary>
        public List<СпособЗакупкиЕИС> ReadСпособЗакупкиЕИС(XDocument document)
        {
            return document
                .XPathSelectElements("/main:export/main:nsiPlacingWayList/main:nsiPlacingWay", names)
                .Select(x =>
                    new СпособЗакупкиЕИС
                    {
                        PlacingWayId = GetValueAsString(x.XPathSelectElement("oos:placingWayId", names)),
                        Code = GetValueAsString(x.XPathSelectElement("oos:code", names)),
                        Name = GetValueAsString(x.XPathSelectElement("oos:name", names)),
                        Type = GetValueAsString(x.XPathSelectElement("oos:type", names)),
                        SubsystemType = GetValueAsString(x.XPathSelectElement("oos:subsystemType", names)),
                        Actual = GetValueAsBool(x.XPathSelectElement("oos:actual", names)),
                    })
                .ToList();
        }

        /// <summary>
        /// Keeps only entries whose objectName equals "epNotificationEZK2020" exactly, with a
        /// case-sensitive comparison. The actual flag is not checked.
        /// </summary>
        public List<ТипДокументаИзвещения> ReadТипДокументаИзвещенияЕИС(XDocument document)
        {
            return document
                .XPathSelectElements("/main:export/main:nsiEPDocTypes/main:nsiEPDocType", names)
                .Where(x => GetValueAsString(x.XPathSelectElement("oos:objectName", names)) == "epNotificationEZK2020")
                .Select(x =>
                    new ТипДокументаИзвещения
                    {
                        Код = GetValueAsString(x.XPathSelectElement("oos:code", names)),
                        Описание = GetValueAsString(x.XPathSelectElement("oos:name", names)),
                        ИмяЭлементаИзвещения = GetValueAsString(x.XPathSelectElement("oos:objectName", names)),
                    })
                .ToList();
        }

        /// <summary>
        /// Actual is set to true because both callers pass only elements that already passed
        /// IsActual.
        /// </summary>
        private ПричинаРасторженияКонтрактаДокумент ReadПричинаРасторженияКонтрактаDocument(XElement xElement)
        {
            return new ПричинаРасторженияКонтрактаДокумент()
            {
                Code = GetValueAsString(xElement.XPathSelectElement("oos:code", names)),
                Name = GetValueAsString(xElement.XPathSelectElement("oos:name", names)),
                Actual = true
            };
        }

        /// <summary>
        /// Trims one character from the last dot-separated part and drops that part if it becomes
        /// empty. Codes of two characters or fewer return defvalue unchanged. Traces: "01.11"
        /// splits into ["01","11"], and "11" becomes "1", giving "01.1". "01.1" empties its last
        /// part, giving "01". The code must not be null, or reading Length throws.
        /// </summary>
        private static string CalcParentCode(string code, string defvalue)
        {
            if (code.Length <= 2)
            {
                return defvalue;
            }

            var parts = code.Split(".".ToCharArray()).ToList();
            var lastStr = parts.Last();
            lastStr = lastStr.Remove(lastStr.Length - 1, 1);

            var lastIndex = parts.Count - 1;
            if (lastStr.IsNullOrEmpty())
            {
                parts.RemoveAt(lastIndex);
            }
            else
            {
                parts[lastIndex] = lastStr;
            }

            var result = string.Join(".", parts);
            return result;
        }

        /// <summary>
        /// Tries the code, then the subsection, then the section. The first one that is not empty
        /// becomes the entry's code, and the result is null if all three are missing.
        /// </summary>
        private string ReadОКВЭДCode(XElement node)
        {
            var code = GetValueAsString(node.XPathSelectElement("./oos:code", names));
            if (!code.IsNullOrEmpty())
            {
                return code;
            }

            var subsection = GetValueAsString(node.XPathSelectElement("./oos:subsection", names));
            if (!subsection.IsNullOrEmpty())
            {
                return subsection;
            }

            return GetValueAsString(node.XPathSelectElement("./oos:section", names));
        }

        /// <summary>
        /// A missing or empty code is returned as it is. Otherwise an explicit parentCode wins.
        /// Failing that, the section becomes the parent unless the entry is the section itself, in
        /// which case the result is an empty string.
        /// </summary>
        private string ReadОКВЭД2ParentCode(XElement node)
        {
            var code = GetValueAsString(node.XPathSelectElement("oos:code", names));
            if (code.IsNullOrEmpty())
            {
                return code;
            }

            var parentId = GetValueAsString(node.XPathSelectElement("./oos:parentCode", names));
            if (!parentId.IsNullOrEmpty())
            {
                return parentId;
            }

            var section = GetValueAsString(node.XPathSelectElement("./oos:section", names));
            // Example: code "01" with section "A" and no parentCode gives "A". Code "A" with
            // section "A" gives "".
            if (code != section)
            {
                return section;
            }

            return "";
        }

        /// <summary>
        /// A missing or blank actual flag counts as not actual, so readers using this filter drop
        /// such entries.
        /// </summary>
        private bool IsActual(XElement x)
        {
            return GetValueAsBool(x.XPathSelectElement("./oos:actual", names));
        }

        /// <summary>
        /// The comparison ignores case using the current culture, so "fz44" also matches.
        /// </summary>
        private bool Закон_44ФЗ(XElement x)
        {
            return string.Equals(GetValueAsString(x.XPathSelectElement("./oos:subsystemType", names)),
                "FZ44", StringComparison.CurrentCultureIgnoreCase);
        }

        private string GetValueAsString(XElement element, string defaultValue = null)
        {
            if (element == null)
            {
                return defaultValue;
            }

            // An existing element whose text is empty yields an empty string, not defaultValue.
            return element.Value ?? defaultValue;
        }

        private bool GetValueAsBool(XElement element, bool defaultValue = false)
        {
            if (element == null)
            {
                return defaultValue;
            }

            var value = element.Value;
            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultValue;
            }

            // Only the text "true", in any case, counts as true. Values such as "1" give false,
            // not the default.
            return string.Equals(value, "true", StringComparison.CurrentCultureIgnoreCase);
        }

        private ТипНеустойки? GetТипНеустойки(XElement xElement)
        {
            if (xElement == null)
            {
                return null;
            }

            // Parsing ignores case. Text that names no member gives null, and the caller then
            // drops the entry.
            if (Enum.TryParse(xElement.Value, true, out ТипНеустойки typeNeystoiki))
            {
                return typeNeystoiki;
            }

            return null;
        }
    }
}
