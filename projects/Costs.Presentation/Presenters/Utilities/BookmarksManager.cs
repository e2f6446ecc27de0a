namespace Costs.Presentation.Presenters.Utilities
{
    using JetBrains.Annotations;
    using System;
    using System.Collections.Generic;
    using Costs.ClientApi.ServerInteraction.Services;
    using Costs.Domain;
    using Mirivex.Domain;
    using Mirivex.Domain.Standard_1_2;

    /// <summary>
    /// Resolves requirement, preference, law and reference keys to URLs from a link config loaded
    /// once from the server and shared by all instances.
    /// </summary>
    public class BookmarksManager : IBookmarksManager
    {
        /// <summary>
        /// Maps enum values to key strings in the server config; several law values share one key,
        /// so they resolve to the same URL.
        /// </summary>
        private static readonly Dictionary<object, object> bookmarksMapping = new Dictionary<object, object>
        {
            {Требования223Enum.НеВключениеВПланЗакупки    , "Требования223.НеВключениеВПланЗакупки" },
            {Требования223Enum.ОтсутствиеВРеестреНедобросовестных,  "Требования223.ОтсутствиеВРеестреНедобросовестных"},
            {Требования223Enum.ПривлекающимСМП,            "Требования223.ПривлекающимСМП"},
            {Требования223Enum.ТолькоСмпИСсп,            "Требования223.ТолькоСмпИСсп"},

            {Преференции.ОрганизациямИнвалидов,        "Преференции.ОрганизациямИнвалидов"},
            {Преференции.ИсправительнымКолониям,       "Преференции.ИсправительнымКолониям"},
            {Преференции.ТоварамТаможенногоСоюза,      "Преференции.ТоварамТаможенногоСоюза"},
            {Преференции.ПреимуществоСМП,              "Преференции.ПреимуществоСМП"},
            
            {Требования.ЕдиныеТребованияЧасть2,                                             "Требования.ЕдиныеТребованияЧасть2"},
            {Требования.НаличиеСпециалистов,                                                "Требования.НаличиеСпециалистов"},
            {Требования.НаличиеФинРесурсов,                                                 "Требования.НаличиеФинРесурсов"},
            {Требования.НаличиеОборудования,                                                "Требования.НаличиеОборудования"},
            {Требования.НаличиеОпыта,                                                       "Требования.НаличиеОпыта"},
            {Требования.ПривлекающимСМП,                                                    "Требования.ПривлекающимСМП"},
            {Требования.СМПиСОНО,                                                           "Требования.СМПиСОНО"},
            {Требования.ЕдиныеТребования,                                                   "Требования.ЕдиныеТребования"},
            {Требования.ОтсутствиеВРеестреНедобросовестных,                                 "Требования.ОтсутствиеВРеестреНедобросовестных"},
            {Требования.ВыполнениеРаботВСтроительствеПоследниеТриГода,                      "Требования.ВыполнениеРаботВСтроительствеПоследниеТриГода"},
            
            {Требования.Часть2Ст31,                  "Требования.Часть2Ст31"},
            {Требования.Пункт1Пр1ППРФ99,            "Требования.Пункт1Пр1ППРФ99"},
            {Требования.Пункт11Пр1ППРФ99,           "Требования.Пункт11Пр1ППРФ99"},
            {Требования.Пункт12Пр1ППРФ99,           "Требования.Пункт12Пр1ППРФ99"},
            {Требования.Пункт13Пр1ППРФ99,           "Требования.Пункт13Пр1ППРФ99"},
            {Требования.Пункт2Пр1ППРФ99,            "Требования.Пункт2Пр1ППРФ99"},
            {Требования.Пункт21Пр1ППРФ99,           "Требования.Пункт21Пр1ППРФ99"},
            {Требования.Пункт22Пр1ППРФ99,           "Требования.Пункт22Пр1ППРФ99"},
            {Требования.Пункт23Пр1ППРФ99,           "Требования.Пункт23Пр1ППРФ99"},
            {Требования.Пункт3Пр1ППРФ99,            "Требования.Пункт3Пр1ППРФ99"},
            {Требования.Пункт4Пр1ППРФ99,            "Требования.Пункт4Пр1ППРФ99"},
            {Требования.Пункт5Пр1ППРФ99,            "Требования.Пункт5Пр1ППРФ99"},
            {Требования.Пункт6Пр1ППРФ99,            "Требования.Пункт6Пр1ППРФ99"},
            {Требования.Пункт7Пр1ППРФ99,            "Требования.Пункт7Пр1ППРФ99"},
            
            {Требования.Пункт1Пр2ППРФ99,            "Требования.Пункт1Пр2ППРФ99"},
            {Требования.Пункт2Пр2ППРФ99,            "Требования.Пункт2Пр2ППРФ99"},
            {Требования.Пункт3Пр2ППРФ99,            "Требования.Пункт3Пр2ППРФ99"},
            {Требования.Пункт4Пр2ППРФ99,            "Требования.Пункт4Пр2ППРФ99"},
            {Требования.Пункт5Пр2ППРФ99,            "Требования.Пункт5Пр2ППРФ99"},
            {Требования.Пункт6Пр2ППРФ99,            "Требования.Пункт6Пр2ППРФ99"},
            {Требования.Пункт7Пр2ППРФ99,            "Требования.Пункт7Пр2ППРФ99"},
            {Требования.Пункт8Пр2ППРФ99,            "Требования.Пункт8Пр2ППРФ99"},
            
            {Ограничения.СМП,                        "Ограничения.СМП"},
            {Ограничения.ЗапретНаИностранныеТовары,  "Ограничения.ЗапретНаИностранныеТовары"},
            
            {Закон.VO44_Реестр, "baseurlFZ44"},
            {Закон.VO44_РеестрВыбранныйУчастник, "baseurlFZ44"},
            {Закон.VO44_РеестрБезТребованиИЗаявок, "baseurlFZ44"},
            {Закон.VO223, "baseurlFZ223"},
            // The law in use, as the settings store it, opens its own law's reference; both laws (Оба, or "Все" in the
            // features dialog, stored as НеУказан) open the 44-FZ one, as the main window shows the 44-FZ tools for them.
            {Закон.ФЗ_44, "baseurlFZ44"},
            {Закон.Оба, "baseurlFZ44"},
            {Закон.НеУказан, "baseurlFZ44"},
            {Закон.ФЗ_223, "baseurlFZ223"},
            {НеприкаянныеСсылки.Статья42фз44ОбИзвещении, "ст.42 44-ФЗ"},
            {НеприкаянныеСсылки.НеКоличествоОКонтракте,  "ч.24 ст.22 44-ФЗ"},
            {НеприкаянныеСсылки.Статья37фз44ОбАнтидемпинговыхМерах,  "ст.37 44-ФЗ"},
            {НеприкаянныеСсылки.Часть10Статья94фз44ОПрикрепляемыхДокументах,  "ч.10 ст.94 44-ФЗ"},
            {НеприкаянныеСсылки.Часть18Статья34фз44ВозможностьИзменитьКоличество,  "ч.18 ст.34 44-ФЗ"},
            {НеприкаянныеСсылки.Часть9Статья95фз44ВозможностьОдностороннегоОтказа,  "ч.9 ст.95 44-ФЗ"},
            {НеприкаянныеСсылки.ЛпНетВГражданскомОбороте,  "п.7а Порядка Приказа 1064н"},
            {НеприкаянныеСсылки.Постановление620,  "Постановление 620"},
        };

        private Costs.ClientApi.ServerInteraction.Services.IExternalConfigsRemoteService externalConfigsRemoteService;

        /// <summary>
        /// Static and loaded on first use; it stays null until a load succeeds, so later calls try
        /// again.
        /// </summary>
        [CanBeNull]
        private static Dictionary<object, object> bookmarks;

        /// <summary>
        /// One static lock for all instances, because the loaded config is shared.
        /// </summary>
        private static object locker = new object();

        public BookmarksManager(Costs.ClientApi.ServerInteraction.Services.IExternalConfigsRemoteService externalConfigsRemoteService)
        {
            this.externalConfigsRemoteService = externalConfigsRemoteService;
        }

        [CanBeNull]
        public Uri GetUrl(object bookmark)
        {
            // The remote load runs under the lock, so concurrent callers wait for one request
            // instead of each sending their own.
            lock (locker)
            {
                if (bookmark == null)
                {
                    return null;
                }

                // Each call retries while the config is missing, so a server that stays down means
                // one request per lookup.
                if (bookmarks == null)
                {
                    TryGetBookMarks();
                }

                var instance = bookmarks;

                if (instance == null)
                {
                    return null;
                }

                // The mapped key is tried first; if it is absent from the config, the bookmark
                // itself is tried as a raw key.
                if (bookmarksMapping.ContainsKey(bookmark))
                {
                    var key = bookmarksMapping[bookmark];
                    if (bookmarks.ContainsKey(key))
                    {
                        // new Uri throws on a value that is not an absolute URI; the exception is
                        // not caught here.
                        return new Uri(bookmarks[key].ToString());
                    }
                }

                // Lets callers pass a config key directly, as with string keys not listed in the
                // mapping.
                if (bookmarks.ContainsKey(bookmark))
                {
                    return new Uri(bookmarks[bookmark].ToString());
                }

                return null;
            }
        }

        private void TryGetBookMarks()
        {
            // A missing config or an empty Config leaves bookmarks null, so GetUrl returns null.
            var dbConfig = externalConfigsRemoteService.GetFZ44LinksConfig();
            if (dbConfig?.Config == null)
            {
                return;
            }

            try
            {
                // Keys deserialize as strings, so mapped string keys match, but an enum bookmark
                // never matches a config key directly.
                bookmarks = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<object, object>>(dbConfig.Config.ToString());
            }
            catch (Exception)
            {
            }
        }
    }
}
