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

        /// <summary>
        /// Классификатор ОКПД2; retired codes only when withRetired is set.
        /// </summary>
        public static IEnumerable<ОКПД2_КПЕС2008> ReadОКПД2_КПЕС2008(bool withRetired = false)
        {
            var all = ReadJson<List<ОКПД2_КПЕС2008>>(ОКПД2_КПЕС2008File);
            return withRetired ? all : all.Where(x => x.Актуален).ToList();
        }

        public static IEnumerable<ОКПД> ReadОКПД() => ReadJson<List<ОКПД>>(ОКПДFile);

        private static T ReadJson<T>(string file) =>
            JsonConvert.DeserializeObject<T>(EmbeddedFile.ReadAllText(file, typeof(EmbeddedDataReaderСправочникиStandard).GetTypeInfo().Assembly));
    }
}
