/*
 * Holds a fixed set of named code pairs: each public static field is a Tuple whose Item1 is a
 * three-character numeric code string and whose Item2 is a boolean flag. The class has no methods,
 * so callers read a field by name and take Item1 or Item2 from it. The values are set once, when
 * the type initializes.
 */
using System;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping
{
    /// <summary>
    /// Being internal, the class is reachable only from code in the same assembly, and being static
    /// it cannot be instantiated.
    /// </summary>
    internal static class КодПричинаИзмененияКонтракта
    {
        /// <summary>
        /// Codes are strings so their leading zeros survive: parsing "010" to an integer would give
        /// 10 and lose the three-character form.
        /// </summary>
        public static Tuple<string, bool> ПредусмотреноКонтрактом = new Tuple<string, bool>("010", false);
        public static Tuple<string, bool> СнижениеЦеныКонтракта = new Tuple<string, bool>("011", true);
        public static Tuple<string, bool> УвеличениеНеБолееЧемНа10Процентов = new Tuple<string, bool>("012", true);
        public static Tuple<string, bool> УменьшениеНеБолееЧемНа10Процентов = new Tuple<string, bool>("013", true);
        public static Tuple<string, bool> РешениеПравительстваРФ = new Tuple<string, bool>("020", true);
        public static Tuple<string, bool> РешениеВысшегоИсполнительногоОргана = new Tuple<string, bool>("030", true);
        public static Tuple<string, bool> РешениеМестнойАдминистрации = new Tuple<string, bool>("040", true);
        public static Tuple<string, bool> ВСоответствииСЗаконодательствомРФ = new Tuple<string, bool>("050", true);
        public static Tuple<string, bool> УменьшениеЛимитовБюджета = new Tuple<string, bool>("060", true);
        public static Tuple<string, bool> ИзменениеСтоимостиЛеченияГражданина = new Tuple<string, bool>("070", true);
        public static Tuple<string, bool> ПеременаПоставщика = new Tuple<string, bool>("080", true);
        public static Tuple<string, bool> ПеременаЗаказчика = new Tuple<string, bool>("090", true);
        public static Tuple<string, bool> УлучшениеХарактеристик = new Tuple<string, bool>("100", true);
        /// <summary>
        /// Field order does not follow code order: after "110" the next field jumps to "900" before
        /// "120" follows. Anything that needs the codes in order must sort them itself.
        /// </summary>
        public static Tuple<string, bool> ДляКонтрактовСИсполнениемВ2015Году = new Tuple<string, bool>("110", false);
        public static Tuple<string, bool> ИзменениеНесущественныхУсловий = new Tuple<string, bool>("900", true);
        public static Tuple<string, bool> ИзменениеЦеныКонтракта = new Tuple<string, bool>("120", false);
        public static Tuple<string, bool> ИзменениеУсловийКонтрактаПоСтроительству = new Tuple<string, bool>("150", true);
        /// <summary>
        /// "014" and "015" sit among the 1xx codes here. An ordinal sort of these equal-length
        /// digit strings still puts them right after "013".
        /// </summary>
        public static Tuple<string, bool> УвеличениеЦеныСтроительстваНеБолееЧемНа10Процентов = new Tuple<string, bool>("014", true);
        public static Tuple<string, bool> УменьшениеЦеныСтроительстваНеБолееЧемНа10Процентов = new Tuple<string, bool>("015", false);
        public static Tuple<string, bool> ИзменениеСрокаПоСтроительствуНевозможность = new Tuple<string, bool>("131", true);
        public static Tuple<string, bool> ИзменениеСрокаПоСтроительствуПодрядчик = new Tuple<string, bool>("132", true);
        public static Tuple<string, bool> ИзменениеКонтрактаСЕдинственнымПоставщиком = new Tuple<string, bool>("140", false);
        public static Tuple<string, bool> ИзменениеРешениемПравительства = new Tuple<string, bool>("160", false);
        public static Tuple<string, bool> УменьшениеЦеныПоЭкспертизе = new Tuple<string, bool>("180", true);
        public static Tuple<string, bool> УвеличениеЦеныПоЭкспертизе = new Tuple<string, bool>("170", true);
        public static Tuple<string, bool> ИзменениеСроковИсполненияЭтаповКонтракта = new Tuple<string, bool>("190", true);
        public static Tuple<string, bool> ИзменениеНИОКР = new Tuple<string, bool>("200", true);
        public static Tuple<string, bool> УвеличениеЦеныБолее10Процентов = new Tuple<string, bool>("210", true);
        /// <summary>
        /// Adjacent codes can carry different flags: "210" above is true while "211" here is false.
        /// The flag belongs to each code and cannot be inferred from a code's prefix.
        /// </summary>
        public static Tuple<string, bool> УменьшениеЦеныДо10Процентов = new Tuple<string, bool>("211", false);
        public static Tuple<string, bool> ИзменениеПоНезависящимОбстоятельствам = new Tuple<string, bool>("220", true);
        public static Tuple<string, bool> ОднократноеИзменениеСрокаИсполненияСНевозможностьюИсполнения = new Tuple<string, bool>("230", true);
        public static Tuple<string, bool> ОднократноеИзменениеСрокаИсполненияПоВинеПодрядчика = new Tuple<string, bool>("231", true);
        public static Tuple<string, bool> ПоСоглашениюСторонНаОснованииРешенияПравительства = new Tuple<string, bool>("240", true);
        public static Tuple<string, bool> ИзменениеСущественныхУсловийГосударственныхИ = new Tuple<string, bool>("250", true);
        /// <summary>
        /// "241" and "242" are declared after "250". No two fields share a code, so a lookup from
        /// code to field finds at most one match.
        /// </summary>
        public static Tuple<string, bool> УвеличениеЛекарств30Percents = new Tuple<string, bool>("241", true);
        public static Tuple<string, bool> УменьшениеЛекарств30Percents = new Tuple<string, bool>("242", true);
        public static Tuple<string, bool> УвеличениеПоПредложениюЗаказчика = new Tuple<string, bool>("016", true);
        public static Tuple<string, bool> УменьшениеПоПредложениюЗаказчика = new Tuple<string, bool>("017", true);
        public static Tuple<string, bool> ИзменениеУсловийКонтрактовПоЧ1Ст93 = new Tuple<string, bool>("141", true);
        /// <summary>
        /// Eight fields carry false: "010", "110", "120", "015", "140", "160", "211" and this
        /// "243". All the rest carry true.
        /// </summary>
        public static Tuple<string, bool> ИзменениеПоСоглашениюСторонСущественныхУсловий = new Tuple<string, bool>("243", false);
        public static Tuple<string, bool> ИзменениеСущественныхУсловийПоРешениюПравительства = new Tuple<string, bool>("260", true);
        public static Tuple<string, bool> ИзменениеУсловийКонтрактаНаОснованииРешенияСуда = new Tuple<string, bool>("270", true);
        /// <summary>
        /// A code added after this one should be checked against every existing Item1 value, so
        /// that codes stay unique.
        /// </summary>
        public static Tuple<string, bool> ИзменениеСрокаИсполненияПоСтроительномуКонтролю = new Tuple<string, bool>("280", true);
    }
}
