using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Reads the classifiers embedded as JSON arrays in the Costs.Decree assembly
    /// (resources "Costs.Decree.EmbeddedData.&lt;file&gt;").
    /// </summary>
    public static partial class EmbeddedDataReaderСправочникиStandard
    {
        public const string ОКПД2_КПЕС2008File = "ОКПД2_КПЕС2008.json";
        public const string ОКПДFile = "ОКПД.json";
        public const string ОКВЭД2File = "ОКВЭД2.json";

        /// <summary>
        /// Классификатор ОКПД2; retired codes only when withRetired is set.
        /// </summary>
        public static IEnumerable<ОКПД2_КПЕС2008> ReadОКПД2_КПЕС2008(bool withRetired = false)
        {
            var all = ReadJson<List<ОКПД2_КПЕС2008>>(ОКПД2_КПЕС2008File);
            return withRetired ? all : all.Where(x => x.Актуален).ToList();
        }

        /// <summary>
        /// Классификатор ОКПД2 narrowed by filter (no filter: every element withRetired allows).
        /// </summary>
        public static IEnumerable<ОКПД2_КПЕС2008> ReadОКПД2_КПЕС2008(bool withRetired, Func<ОКПД2_КПЕС2008, bool> filter)
        {
            var list = ReadОКПД2_КПЕС2008(withRetired);
            return filter == null ? list : list.Where(filter).ToList();
        }

        /// <summary>
        /// Классификатор ОКВЭД2 (ОК 029-2014).
        /// </summary>
        public static IEnumerable<ОКВЭДpackage.ОКВЭД2> ReadОКВЭД2() => ReadJson<List<ОКВЭДpackage.ОКВЭД2>>(ОКВЭД2File);

        public static IEnumerable<ОКПД> ReadОКПД() => ReadJson<List<ОКПД>>(ОКПДFile);

        private static T ReadJson<T>(string file) =>
            JsonConvert.DeserializeObject<T>(EmbeddedFile.ReadAllText(file, typeof(EmbeddedDataReaderСправочникиStandard).GetTypeInfo().Assembly));
    }
}
