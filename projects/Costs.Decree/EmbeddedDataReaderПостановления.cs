using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Models;
using Newtonsoft.Json;

namespace Costs.Decree
{
    /// <summary>
    /// Static entry point for the decree texts embedded as JSON resources; each decree is parsed
    /// once per process on first access and the same instance is returned afterwards, so callers
    /// share and can mutate one object graph.
    /// </summary>
    public static partial class EmbeddedDataReaderПостановления
    {
        /// <summary>
        /// Returns the cached instance, so any change a caller makes to the returned data is seen
        /// by every later caller in the process.
        /// </summary>
        public static DecreeInfoData ReadПостановление3500УИСEmbedded() => decree3500UisProvider.Value;

        public static DecreeInfoData ReadПостановление3500ОИEmbedded() => decree3500OiProvider.Value;

        /// <summary>
        /// Постановление Правительства РФ от 28 ноября 2013 г. N 1119.
        /// </summary>
        public static DecreeInfoData ReadПостановление1119Embedded() => decree1119Provider.Value;

        /// <summary>
        /// Распоряжение ПРАВИТЕЛЬСТВА РОССИЙСКОЙ ФЕДЕРАЦИИ от 12 октября 2019 г. N 2571.
        /// </summary>
        public static DecreeInfoData ReadПостановление2571Embedded() => decree2571Provider.Value;

        public static DecreeInfoData ReadПостановление2411Embedded() => decree2411Provider.Value;

        public static DecreeInfoData ReadПостановление1165Embedded() => decree1165Provider.Value;

        public static DecreeInfoData ReadПостановление688п1р1Embedded() => decree688п1р1Provider.Value;

        public static DecreeInfoData ReadПостановление688п1р2Embedded() => decree688п1р2Provider.Value;

        /// <summary>
        /// Распоряжение Министерства образования и науки Российской Федерации от 28.10.2020 N Р-131 Об утверждении Порядка организации и осуществления контроля за соблюдением требований к закупаемым федеральными государственными бюджетными (автономными) учреждениями и федеральными государственными унитарными предприятиями отдельным видам товаров, работ, услуг (в том числе предельные цены таких товаров, работ, услуг), которые включены в утвержденный Министерством образования и науки Российской Федерации перечень
        /// </summary>
        public static DecreeInfoData ReadПостановление1316ГосВузEmbedded() => decree1316GosVuzProvider.Value;

        /// <summary>
        /// Распоряжение Министерства образования и науки Российской Федерации от 28.10.2020 N Р-134 Об утверждении Порядка организации и осуществления контроля за соблюдением требований к закупаемым подведомственными Министерству образования и науки Российской Федерации федеральными государственными учреждениями в случаях, установленных Правительством Российской Федерации, отдельным видам товаров, работ, услуг (в том числе предельные цены товаров, работ, услуг)
        /// (вместе с "Порядком организации и осуществления контроля за соблюдением требований к закупаемым подведомственными Министерству образования и науки Российской Федерации федеральными государственными учреждениями в случаях, установленных Правительством Российской Федерации, отдельным видам товаров, работ, услуг (в том числе предельные цены товаров, работ, услуг)")
        /// </summary>
        public static DecreeInfoData ReadПостановление1316МинОбрEmbedded() => decree1316MinObrProvider.Value;

        public static DecreeInfoData ReadПостановление1371Embedded() => decree1371Provider.Value;

        public static DecreeInfoData ReadПостановление1221Embedded() => decree1221Provider.Value;

        public static DecreeInfoData ReadПостановление1222Embedded() => decree1222Provider.Value;

        public static DecreeInfoData ReadПостановление1110Embedded() => decree1110Provider.Value;

        public static DecreeInfoData ReadПостановление455рEmbedded() => decree455rProvider.Value;

        public static DecreeInfoData ReadПостановление21рEmbedded() => decree21rProvider.Value;

        public static DecreeInfoData ReadПостановление8_24Embedded() => decree8_24Provider.Value;

        public static DecreeInfoData ReadПостановление99Embedded() => decree99Provider.Value;

        public static DecreeInfoData ReadПостановление656Embedded() => decree656Provider.Value;

        public static DecreeInfoData ReadПостановление737Embedded() => decree737Provider.Value;

        public static DecreeInfoData ReadПостановление1292Embedded() => decree1292Provider.Value;

        public static DecreeInfoData ReadПостановление471Embedded() => decree471Provider.Value;

        public static DecreeInfoData ReadПостановление927Embedded() => decree927Provider.Value;

        public static DecreeInfoData ReadПостановление616ЭлEmbedded() => decree616ЭлProvider.Value;

        /// <summary>
        /// Распоряжение Правительства Российской Федерации от 1 февраля 2019 г. N 984-р "О внесении изменений в Требования к товарам, работам, услугам (в том числе предельным ценам товаров, работ, услуг), закупаемым для обеспечения государственных нужд, и (или) в Требования к отдельным видам товаров, работ, услуг (в том числе предельным ценам товаров, работ, услуг), закупаемым для обеспечения государственных нужд, утвержденным распоряжением Правительства Российской Федерации от 21 марта 2016 г. N 471-р (Официальный интернет-портал правовой информации www.pravo.gov.ru, 2019, 6 февраля, N 0001201902060022)"
        /// Распоряжение Правительства Российской Федерации от 8 ноября 2019 г. N 2719-р "О внесении изменений в распоряжение Правительства Российской Федерации от 21 марта 2016 г. N 471-р "О внесении изменений в отдельные распоряжения Правительства Российской Федерации и признании утратившими силу отдельных распоряжений Правительства Российской Федерации" и в приложения к ним (Официальный интернет-портал правовой информации (www.pravo.gov.ru), 2019, 18 ноября 0001201911180003)"
        /// </summary>
        public static DecreeInfoData ReadПостановление10Embedded() => decree10Provider.Value;

        public static DecreeInfoData ReadПостановление1042Embedded() => decree1042Provider.Value;

        /// <summary>
        /// Распоряжение Правительства Российской Федерации от 18 января 2021 г. N 40-р об утверждении перечня отдельных видов продукции, работ, услуг в соответствии с постановлением Правительства Российской Федерации от 17 декабря 2020 г. N 2095 (далее - нацрежим) и внесении изменений в распоряжение Правительства Российской Федерации от 21 марта 2016 г. № 471-р (Официальный интернет-портал правовой информации (www.pravo.gov.ru), 2021, 23 января 0001202101230005)
        /// </summary>
        public static DecreeInfoData ReadПостановление40рEmbedded() => decree40Provider.Value;

        public static DecreeInfoData ReadПостановление792рEmbedded() => decree792Provider.Value;

        public static DecreeInfoData ReadПостановление744рEmbedded() => decree744Provider.Value;

        /// <summary>
        /// Reads and parses a decree file from this assembly's embedded data folder without
        /// caching; each call parses the file again and yields a fresh object graph.
        /// </summary>
        public static DecreeInfoData ReadDecree(string jsonFileName, bool fillNames = true)
        {
            // The file name is relative to the embedded data folder, so "Постановление99.json"
            // resolves to the resource "Costs.Decree.EmbeddedData.Постановление99.json".
            var decree = ReadJson<DecreeInfoData>(jsonFileName, Assembly);

            // Names and the combined comment list are filled in after parsing, so any later write
            // to the JSON models is not reflected in AllComments until this runs again.
            FillComputedProps(decree, fillNames);

            return decree;

        }

        /// <summary>
        /// Filling names is optional, but AllComments is always rebuilt for every revision
        /// regardless of fillNames.
        /// </summary>
        private static void FillComputedProps(DecreeInfoData decree, bool fillNames = true)
        {
            foreach (var revision in decree.РедакцииПостановлений)
            {
                // Each revision may use its own classification dictionary, so the lookup happens
                // per revision rather than once per decree.
                var dictionary = ПостановлениеCheckerCommonLogic.GetСправочник(revision.Okpd2DictionaryType);

                if (fillNames)
                {
                    foreach (var includedCode in revision.IncludedCodes)
                    {
                        // Names already present in the JSON are kept; only null names are looked
                        // up, while an empty string counts as present and is left alone.
                        if (includedCode.Name == null)
                        {
                            var item = dictionary.GetЭлемент(includedCode.Code);

                            // The lookup may return an element whose code differs from the
                            // requested one, so a name is copied only on an exact code match;
                            // otherwise the name stays null.
                            if (item.Код == includedCode.Code)
                            {
                                includedCode.Name = item.Описание;
                            }
                        }
                    }

                    // Excluded codes nested under every included code are flattened here and
                    // resolved the same way as included codes.
                    foreach (var excludedCode in revision.IncludedCodes.SelectMany(x => x.ExcludedCodes))
                    {
                        if (excludedCode.Name == null)
                        {
                            var item = dictionary.GetЭлемент(excludedCode.Code);

                            if (item.Код == excludedCode.Code)
                            {
                                excludedCode.Name = item.Описание;
                            }
                        }
                    }
                }

                // Every comment on an included code becomes a separate entry bound to that single
                // code and its NKMI codes; codes with a null or empty comment list add nothing.
                var allComments = revision.IncludedCodes
                    .Where(x => x.Comments?.Count > 0)
                    .SelectMany(
                        x => x.Comments.Select(comment => new DecreeCommentData
                        {
                            Codes = new List<DecreeCode> { new DecreeCode { Code = x.Code } },
                            NkmiCodes = x.NkmiCodes,
                            CustomData = comment.CustomData,
                            CustomType = comment.CustomType,
                            Description = comment.Description,
                            DisplayStyle = comment.DisplayStyle,
                            Name = comment.Name,
                            Placing = comment.Placing,
                            TextArr = comment.TextArr,
                            TextHtmlArr = comment.TextHtmlArr,
                            TextHtmlPlain = comment.TextHtmlPlain,
                            TextPlain = comment.TextPlain,
                            Type = comment.Type,
                        }));

                // Order is kept: comments from codes first, then revision comments, then
                // decree-wide comments, so display order follows that sequence.
                if (revision.Comments?.Count > 0)
                {
                    allComments = allComments.Concat(revision.Comments);
                }
                if (decree.Comments?.Count > 0)
                {
                    // Decree-level comments are appended to every revision, so the same comment
                    // objects appear in each revision's list.
                    allComments = allComments.Concat(decree.Comments);
                }

                // Materialised here so the deferred query is run once and the result no longer
                // depends on later changes to the source lists.
                revision.AllComments = allComments.ToList();
            }
        }

        private static T ReadJson<T>(string file, Assembly assembly, JsonSerializerSettings settings = null)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            return JsonConvert.DeserializeObject<T>(EmbeddedFile.ReadAllText(file, assembly), settings);
        }

        /// <summary>
        /// Resources are looked up in this named assembly, so the JSON files must be embedded in
        /// the assembly named "Costs.Decree".
        /// </summary>
        public static readonly Assembly Assembly = Assembly.Load(new AssemblyName("Costs.Decree"));

        /// <summary>
        /// Lazy defaults to thread-safe initialisation, so concurrent first calls parse a file only
        /// once; if parsing throws, the same exception is rethrown on every later access.
        /// </summary>
        private static Lazy<DecreeInfoData> decree3500UisProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление3500УИС.json"));
        private static Lazy<DecreeInfoData> decree3500OiProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление3500ОИ.json"));
        private static Lazy<DecreeInfoData> decree1119Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1119.json"));
        private static Lazy<DecreeInfoData> decree2571Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление2571.json"));
        private static Lazy<DecreeInfoData> decree2411Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление2411.json"));
        private static Lazy<DecreeInfoData> decree1165Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1165.json"));
        private static Lazy<DecreeInfoData> decree688п1р1Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление688п1р1.json"));
        private static Lazy<DecreeInfoData> decree688п1р2Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление688п1р2.json"));
        private static Lazy<DecreeInfoData> decree1316GosVuzProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1316ГосВуз.json"));
        private static Lazy<DecreeInfoData> decree1316MinObrProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1316МинОбр.json"));
        private static Lazy<DecreeInfoData> decree1371Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1371.json"));
        private static Lazy<DecreeInfoData> decree1221Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1221.json"));
        private static Lazy<DecreeInfoData> decree1222Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1222.json"));
        private static Lazy<DecreeInfoData> decree1110Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1110.json"));
        private static Lazy<DecreeInfoData> decree455rProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление455р.json"));
        private static Lazy<DecreeInfoData> decree21rProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление21р.json"));
        private static Lazy<DecreeInfoData> decree99Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление99.json"));
        private static Lazy<DecreeInfoData> decree656Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление656.json"));
        private static Lazy<DecreeInfoData> decree737Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление737.json"));
        private static Lazy<DecreeInfoData> decree1292Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1292.json"));
        private static Lazy<DecreeInfoData> decree471Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление471.json"));
        private static Lazy<DecreeInfoData> decree927Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление927.json"));
        private static Lazy<DecreeInfoData> decree616ЭлProvider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление616эл.json"));
        private static Lazy<DecreeInfoData> decree8_24Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление8_24.json"));
        private static Lazy<DecreeInfoData> decree10Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление10.json"));
        private static Lazy<DecreeInfoData> decree1042Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1042.json"));
        private static Lazy<DecreeInfoData> decree40Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление40р.json"));
        private static Lazy<DecreeInfoData> decree792Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление792р.json"));
        private static Lazy<DecreeInfoData> decree744Provider = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление744р.json"));
    }
}
