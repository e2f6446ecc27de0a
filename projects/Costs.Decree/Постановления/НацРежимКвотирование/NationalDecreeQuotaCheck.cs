/*
 * Decides whether a product classifier code falls under a fixed table of quota rules, and returns
 * one result for each rule that matches. Constructing an instance fills the shared static rule
 * table through a fluent builder. CheckOkpd filters that table by the request code and wraps the
 * matches in a NationalDecreeQuotaCheckResult. CheckKtru first reduces a request that may carry
 * several codes to a single code, then hands that code to CheckOkpd. The table lives in a static
 * field that starts empty, so at least one instance must be constructed before any check can match
 * a rule.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимКвотирование
{
    /// <summary>
    /// Постановление Правительства РФ от 21 ноября 2022 г. N 1875.
    /// Изменения, вносимые в постановление Правительства Российской Федерации от 16 сентября 2016 г. N 925, согласно приложению.
    /// </summary>
    public class NationalDecreeQuotaCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// Short label exposed through IDecreeCheckInfo. Every result sets DecreeInfo to this
        /// instance, including the not-under-decree ones, so a consumer can always read this text
        /// to tell which check produced a result.
        /// </summary>
        public string ShortName => "1875 (Квотирование по 223-ФЗ)";

        /// <summary>
        /// Full descriptive title, also reached through DecreeInfo on every result. Both this and
        /// ShortName are expression-bodied constants that depend on neither the rule table nor any
        /// request, so they can be read before any check has run.
        /// </summary>
        public string Name => "Минимальная доля закупок российских товаров по 223-ФЗ";

        /// <summary>
        /// Building an instance is what populates the rule table. The table is static and shared,
        /// so each new instance rebuilds it from scratch and replaces the reference that every
        /// existing instance reads. Because InitRules takes no input, the rebuilt table has the
        /// same contents each time.
        /// </summary>
        public NationalDecreeQuotaCheck()
        {
            // This must run before a CheckOkpd or CheckKtru call on any instance can match a rule.
            // Until it has run once in the process, _rules still holds the empty list from its
            // field initializer, and every check falls through to the no-match branch.
            InitRules();
        }

        /// <summary>
        /// Проверяет по переданному коду
        /// </summary>
        /// <param name="request">Запрос проверки</param>
        public NationalDecreeQuotaCheckResult CheckOkpd(NationalDecreeQuotaOkpdCheckRequest request)
        {
            // The ignore flag short-circuits before any rule is evaluated, so the table is not
            // consulted and request.Code is never read. A null request throws
            // NullReferenceException at this property access. CheckKtru is the entry point that
            // turns a null request into an ordinary negative result.
            if (request.IgnoreCheck)
            {
                // Opt-out result: UnderDecree is false and RuleResults is left unassigned. The
                // no-match result below sets exactly the same fields, so a caller cannot tell an
                // ignored check from an unmatched code by the result object alone.
                return new NationalDecreeQuotaCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            var checkedRules = _rules.Where(rule => rule.IsApplicableTo(request.Code)).ToList();

            // An empty match set covers two cases: no rule accepts the code, or the table is still
            // the initial empty list because no instance has been constructed yet. Both produce
            // the same negative result.
            if (!checkedRules.Any())
            {
                // No-match result, with the same shape as the ignore result: not under decree,
                // DecreeInfo set, no rule results assigned.
                return new NationalDecreeQuotaCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            // This point is reached only when at least one rule matched, so RuleResults always has
            // at least one entry here, one per matching rule, in table order. Example: if two
            // rules accept the code, the result has UnderDecree true and a two-element RuleResults
            // list, one element from each rule's ToRuleCheckResult for the same code. What each
            // element contains is decided by ToRuleCheckResult, not by this method.
            return new NationalDecreeQuotaCheckResult
            {
                DecreeInfo = this,
                UnderDecree = true,
                RuleResults = checkedRules
                    .Select(rule => rule.ToRuleCheckResult(request.Code))
                    .ToList()
            };
        }

        /// <summary>
        /// Checks a request that may carry several candidate codes instead of one. It evaluates no
        /// rules itself: it narrows the request to a single code and delegates, so all matching
        /// behaviour is exactly CheckOkpd's.
        /// </summary>
        public NationalDecreeQuotaCheckResult CheckKtru(NationalDecreeQuotaKtruCheckRequest request)
        {
            // Resolution runs before the ignore flag is read. A null request is absorbed here: the
            // resolver returns null, so the method returns the negative result without ever
            // touching request.IgnoreCheck.
            var code = ResolveCodeForKtruCheck(request);
            // No single code could be determined: either nothing usable was supplied, or the
            // pooled candidates disagree. Blank and whitespace-only strings count as missing,
            // which matches the filters the resolver applies to its own inputs.
            if (string.IsNullOrWhiteSpace(code))
            {
                // Same shape as CheckOkpd's negative results. An unresolvable or ambiguous request
                // is reported as not under decree rather than as an error, so by this result alone
                // a caller cannot tell ambiguity from a genuine miss.
                return new NationalDecreeQuotaCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            // A new OKPD request is built instead of reusing the incoming one. Only the resolved
            // code and the ignore flag are carried over, and no other field of the incoming
            // request takes part in the check beyond this point.
            var delegated = new NationalDecreeQuotaOkpdCheckRequest
            {
                Code = code,
                IgnoreCheck = request.IgnoreCheck
            };
            // If IgnoreCheck was set, CheckOkpd returns its opt-out result here. Together with the
            // unresolved branch above, this means an ignored request always ends up not under
            // decree, whichever branch it takes; the flag only changes whether the rule table is
            // consulted for a resolvable code.
            return CheckOkpd(delegated);
        }

        /// <summary>
        /// Picks the one code a request should be checked against, or returns null when there is
        /// none or no single answer. An explicitly specified code wins outright. Otherwise the
        /// original code and the classifier codes are pooled and must agree on exactly one distinct
        /// value.
        /// </summary>
        private static string ResolveCodeForKtruCheck(NationalDecreeQuotaKtruCheckRequest request)
        {
            // Guards against a null request so CheckKtru can pass its argument straight in. Null
            // here leads to the same not-under-decree outcome as an ambiguous or empty request.
            if (request == null)
            {
                return null;
            }

            // An explicit code short-circuits everything else, even when OriginalCode or
            // ClassifierCodes hold different values. Those values are not inspected at all in that
            // case, so they cannot make the request ambiguous.
            if (!string.IsNullOrWhiteSpace(request.SpecifiedOkpd2Code))
            {
                // Returned as supplied, without trimming, so any surrounding spaces reach
                // CheckOkpd and each rule's IsApplicableTo unchanged.
                return request.SpecifiedOkpd2Code;
            }

            // Pool of candidate codes from the remaining two sources. Duplicates are allowed while
            // collecting and removed afterwards, so the same code arriving from both sources is
            // not a conflict.
            var candidates = new List<string>();
            // A blank or whitespace-only original code is skipped, so it cannot become a second
            // candidate that would make the request ambiguous.
            if (!string.IsNullOrWhiteSpace(request.OriginalCode))
            {
                candidates.Add(request.OriginalCode);
            }

            // ClassifierCodes may be null. It is then treated like an empty collection instead of
            // causing an exception, and OriginalCode alone decides.
            if (request.ClassifierCodes != null)
            {
                // Blank entries are filtered out here too, so a list such as ["26.20.11", "", " "]
                // contributes one candidate. Non-blank entries are added untrimmed and in their
                // given order; the order does not affect the outcome, because only the count of
                // distinct values matters.
                candidates.AddRange(request.ClassifierCodes.Where(code => !string.IsNullOrWhiteSpace(code)));
            }

            // Distinct uses default string equality, which is ordinal and case-sensitive, and
            // nothing is trimmed, so "26.20.11" and "26.20.11 " count as two different codes.
            // Example: OriginalCode "26.20.11" with ClassifierCodes ["26.20.11"] gives candidates
            // ["26.20.11", "26.20.11"], which collapse to one value.
            var normalized = candidates.Distinct().ToList();
            // Zero candidates and two or more distinct candidates are handled alike. Example:
            // OriginalCode "26.20.11" with ClassifierCodes ["26.20.12"] leaves two values, so null
            // is returned. The request is then reported as not under decree instead of being
            // checked against either code.
            if (normalized.Count != 1)
            {
                // Null signals that no single code exists. CheckKtru tests the value with
                // IsNullOrWhiteSpace, so an empty or blank string would be treated the same way
                // there.
                return null;
            }

            // Exactly one distinct non-blank code remains. It may have come from OriginalCode,
            // from ClassifierCodes, or from both.
            return normalized[0];
        }

        /// <summary>
        /// Shared by all instances and read by CheckOkpd on every call. It starts as an empty list,
        /// so matching works only after InitRules has assigned the real table. The field is
        /// replaced as a whole rather than modified in place, and through its declared
        /// IReadOnlyCollection type only enumeration is available.
        /// </summary>
        private static IReadOnlyCollection<NationalDecreeQuotaCheckRule> _rules = new List<NationalDecreeQuotaCheckRule>();

        /// <summary>
        /// Builds the complete rule table and publishes it with a single assignment. It takes no
        /// input, so every call produces an equivalent table. Being private, it is called only from
        /// within this class, and here only from the constructor.
        /// </summary>
        private static void InitRules()
        {
            var rules = new List<NationalDecreeQuotaCheckRule>
            {
                RuleFor("08.12.12.140")
                    .WithOrdinalNumber("1")
                    .WithProductName("Щебень")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("13.20.44.120")
                    .WithOrdinalNumber("2")
                    .WithProductName("Марля медицинская")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("13.20.46")
                    .WithOrdinalNumber("3")
                    .WithProductName("Ткани из стекловолокна (включая узкие ткани)")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("13.94.1")
                    .WithOrdinalNumber("4")
                    .WithProductName("Канаты, веревки, шпагат и сети, кроме отходов")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("13.95.10.111")
                    .WithOrdinalNumber("5")
                    .WithProductName("Материалы нетканые из текстильных волокон")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("13.95.10.112")
                    .WithOrdinalNumber("6")
                    .WithProductName("Материалы нетканые из химических нитей")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("13.96.17")
                    .WithOrdinalNumber("7")
                    .WithProductName(@"Ткани узкие; ткани узкие с основой без утка с клеевым соединением (клеящие ленты); материалы для отделки и аналогичные изделия, за исключением товара, предусмотренного позицией 8 настоящего приложения")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("13.96.17.131")
                    .WithOrdinalNumber("8")
                    .WithProductName("Тесьма плетеная и шнуры")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("14.19.32.130")
                    .WithOrdinalNumber("9")
                    .WithProductName("Одежда из текстильных материалов с пропиткой или покрытием")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("15.11")
                    .WithOrdinalNumber("10")
                    .WithProductName("Кожа дубленая и выделанная; меха выделанные и окрашенные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("15.20.11")
                    .WithOrdinalNumber("11")
                    .WithProductName("Обувь водонепроницаемая на подошве и с верхом из резины или пластмассы, кроме обуви с защитным металлическим подноском")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("15.20.13")
                    .WithOrdinalNumber("12")
                    .WithProductName("Обувь с верхом из кожи, кроме спортивной обуви, обуви с защитным металлическим подноском и различной специальной обуви")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("17.12")
                    .WithOrdinalNumber("13")
                    .WithProductName("Бумага и картон")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("20.59.11.110")
                    .WithOrdinalNumber("14")
                    .WithProductName("Фотопластинки и фотопленки светочувствительные, неэкспонированные")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("20.59.56.150")
                    .WithOrdinalNumber("15")
                    .WithProductName("Катализаторы, не включенные в другие группировки")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("22.19.60.111")
                    .WithOrdinalNumber("16")
                    .WithProductName("Перчатки хирургические резиновые")
                    .WithQuota(20)
                    .Rule(),
                
                RuleFor("22.19.60.112")
                    .WithOrdinalNumber("17")
                    .WithProductName("Перчатки резиновые технические")
                    .WithQuota(20)
                    .Rule(),
                
                RuleFor("22.19.60.113")
                    .WithOrdinalNumber("18")
                    .WithProductName("Перчатки хирургические из каучукового латекса стерильные одноразовые")
                    .WithQuota(20)
                    .Rule(),
                
                RuleFor("22.19.60.119")
                    .WithOrdinalNumber("19")
                    .WithProductName("Перчатки резиновые прочие")
                    .WithQuota(20)
                    .Rule(),

                RuleFor("23.91.11")
                    .WithOrdinalNumber("20")
                    .WithProductName("Жернова, точильные камни, шлифовальные круги и аналогичные изделия без каркаса, для обработки камней, и их части, из природного камня, агломерированных природных или искусственных абразивов или керамики")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("25.11.23.110")
                    .WithOrdinalNumber("20.1")
                    .WithProductName("Башня (опора) из черных металлов, предназначенная для ветроэнергетических установок")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("25.21.12")
                    .WithOrdinalNumber("21")
                    .WithProductName("Котлы водогрейные центрального отопления для производства горячей воды или пара низкого давления")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("25.29.11")
                    .WithOrdinalNumber("22")
                    .WithProductName("Резервуары, цистерны, баки и аналогичные емкости (кроме емкостей для сжатых или сжиженных газов) из чугуна, стали или алюминия, вместимостью более 300 л, без механического или теплотехнического оборудования")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("25.29.12")
                    .WithOrdinalNumber("23")
                    .WithProductName("Емкости металлические для сжатых или сжиженных газов")
                    .WithQuota(90)
                    .Rule(),


                RuleFor("25.40.12.410")
                    .WithOrdinalNumber("24")
                    .WithProductName("Оружие спортивное огнестрельное с нарезным стволом")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("25.40.13.190")
                    .WithOrdinalNumber("25")
                    .WithProductName("Патроны и боеприпасы прочие и их детали")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("25.73.30")
                    .WithOrdinalNumber("26")
                    .WithProductName("Инструмент ручной прочий")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("25.73.40")
                    .WithOrdinalNumber("27")
                    .WithProductName("Инструменты рабочие сменные для станков или для ручного инструмента (с механическим приводом или без него)")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("25.73.60")
                    .WithOrdinalNumber("28")
                    .WithProductName("Инструмент прочий")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("25.99.26.000")
                    .WithOrdinalNumber("29")
                    .WithProductName("Винты гребные судовые, колеса гребные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.11")
                    .WithOrdinalNumber("30")
                    .WithProductName("Компоненты электронные, за исключением товаров, предусмотренных позициями 31 - 34 настоящего приложения")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.11.22.100")
                    .WithOrdinalNumber("31")
                    .WithProductName("Приборы полупроводниковые и их части")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.11.22.120")
                    .WithOrdinalNumber("32")
                    .WithProductName("Элементы фотогальванические")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("26.11.22.200")
                    .WithOrdinalNumber("33")
                    .WithProductName("Светодиоды, светодиодные модули и их части")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.11.30")
                    .WithOrdinalNumber("34")
                    .WithProductName("Схемы интегральные электронные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.12")
                    .WithOrdinalNumber("35")
                    .WithProductName("Платы печатные смонтированные, за исключение плат звуковых, видеоплат, сетевых и аналогичных плат для машин автоматической обработки информации, относящихся к коду 26.12.20 по Общероссийскому классификатору продукции по видам экономической деятельности ОК 034-2014 (КПЕС 2008)")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.12.20")
                    .WithOrdinalNumber("36")
                    .WithProductName("Платы звуковые, видеоплаты, сетевые и аналогичные платы для машин автоматической обработки информации")
                    .WithQuota(15)
                    .Rule(),

                RuleFor("26.20.11")
                    .WithOrdinalNumber("37")
                    .WithProductName("Компьютеры портативные массой не более 10 кг, такие как ноутбуки, планшетные компьютеры, карманные компьютеры, в том числе совмещающие функции мобильного телефонного аппарата, электронные записные книжки и аналогичная компьютерная техника")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("26.20.12.110")
                    .WithOrdinalNumber("38")
                    .WithProductName("Терминалы кассовые, подключаемые к компьютеру или сети передачи данных")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("26.20.12.120")
                    .WithOrdinalNumber("39")
                    .WithProductName("Банкоматы и аналогичное оборудование, подключаемое к компьютеру или сети передачи данных")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("26.20.13")
                    .WithOrdinalNumber("40")
                    .WithProductName("Машины вычислительные электронные цифровые, содержащие в одном корпусе центральный процессор и устройство ввода и вывода, объединенные или нет для автоматической обработки данных")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.20.14")
                    .WithOrdinalNumber("41")
                    .WithProductName("Машины вычислительные электронные цифровые, поставляемые в виде систем для автоматической обработки данных")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.20.15")
                    .WithOrdinalNumber("42")
                    .WithProductName("Машины вычислительные электронные цифровые прочие, содержащие или не содержащие в одном корпусе одно или два из следующих устройств для автоматической обработки данных: запоминающие устройства, устройства ввода, устройства вывода")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.20.16")
                    .WithOrdinalNumber("43")
                    .WithProductName("Устройства ввода или вывода, содержащие или не содержащие в одном корпусе запоминающие устройства")
                    .WithQuota(30)
                    .Rule(),

                RuleFor("26.20.17")
                    .WithOrdinalNumber("44")
                    .WithProductName("Мониторы и проекторы, преимущественно используемые в системах автоматической обработки данных")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("26.20.2")
                    .WithOrdinalNumber("45")
                    .WithProductName("Устройства запоминающие и прочие устройства хранения данных")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("26.20.3")
                    .WithOrdinalNumber("46")
                    .WithProductName("Устройства автоматической обработки данных прочие")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.20.40")
                    .WithOrdinalNumber("47")
                    .WithProductName("Блоки, части и принадлежности вычислительных машин")
                    .WithQuota(55)
                    .Rule(),

                RuleFor("26.30.11")
                    .WithOrdinalNumber("48")
                    .WithProductName("Аппаратура коммуникационная передающая с приемными устройствами, за исключением товаров, предусмотренных позициями 49 - 54 настоящего приложения")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.30.11.110")
                    .WithOrdinalNumber("49")
                    .WithProductName("Средства связи, выполняющие функцию систем коммутации")
                    .WithQuota(49)
                    .Rule(),

                RuleFor("26.30.11.120")
                    .WithOrdinalNumber("50")
                    .WithProductName("Средства связи, выполняющие функцию цифровых транспортных систем")
                    .WithQuota(49)
                    .Rule(),

                RuleFor("26.30.11.130")
                    .WithOrdinalNumber("51")
                    .WithProductName("Средства связи, выполняющие функцию систем управления и мониторинга")
                    .WithQuota(49)
                    .Rule(),

                RuleFor("26.30.11.150")
                    .WithOrdinalNumber("52")
                    .WithProductName("Средства связи радиоэлектронные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.30.11.160")
                    .WithOrdinalNumber("53")
                    .WithProductName("Средства связи, в том числе программное обеспечение, обеспечивающее выполнение установленных действий при проведении оперативно-розыскных мероприятий")
                    .WithQuota(62)
                    .Rule(),

                RuleFor("26.30.11.190")
                    .WithOrdinalNumber("54")
                    .WithProductName("Аппаратура коммуникационная передающая с приемными устройствами прочая, не включенная в другие группировки")
                    .WithQuota(73)
                    .Rule(),

                RuleFor("26.30.12")
                    .WithOrdinalNumber("55")
                    .WithProductName("Аппаратура коммуникационная передающая без приемных устройств")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.30.13")
                    .WithOrdinalNumber("56")
                    .WithProductName("Камеры телевизионные")
                    .WithQuota(18)
                    .Rule(),

                RuleFor("26.30.22")
                    .WithOrdinalNumber("57")
                    .WithProductName("Аппараты телефонные для сотовых сетей связи или для прочих беспроводных сетей")
                    .WithQuota(5)
                    .Rule(),

                RuleFor("26.30.23")
                    .WithOrdinalNumber("58")
                    .WithProductName("Аппараты телефонные прочие, устройства и аппаратура для передачи и приема речи, изображений или других данных, включая оборудование коммуникационное для работы в проводных или беспроводных сетях связи (например, локальных и глобальных сетях)")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("26.30.3")
                    .WithOrdinalNumber("59")
                    .WithProductName("Части и комплектующие коммуникационного оборудования")
                    .WithQuota(40)
                    .Rule(),

                RuleFor("26.30.4")
                    .WithOrdinalNumber("60")
                    .WithProductName("Антенны и антенные отражатели всех видов и их части; части передающей радио- и телевизионной аппаратуры и телевизионных камер")
                    .WithQuota(21)
                    .Rule(),

                RuleFor("26.30.5")
                    .WithOrdinalNumber("61")
                    .WithProductName("Устройства охранной или пожарной сигнализации и аналогичная аппаратура")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("26.30.6")
                    .WithOrdinalNumber("62")
                    .WithProductName("Части устройств охранной или пожарной сигнализации и аналогичной аппаратуры")
                    .WithQuota(8)
                    .Rule(),

                RuleFor("26.40")
                    .WithOrdinalNumber("63")
                    .WithProductName("Техника бытовая электронная, за исключением товаров, предусмотренных позициями 64 - 71 настоящего приложения")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.40.20.122")
                    .WithOrdinalNumber("64")
                    .WithProductName("Приемники телевизионные (телевизоры) цветного изображения с жидкокристаллическим экраном, плазменной панелью")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("26.40.31.190")
                    .WithOrdinalNumber("65")
                    .WithProductName("Аппаратура для воспроизведения звука прочая")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.40.33.110")
                    .WithOrdinalNumber("66")
                    .WithProductName("Видеокамеры")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.40.33.190")
                    .WithOrdinalNumber("67")
                    .WithProductName("Аппаратура записи и воспроизведения изображения прочая")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.40.41.000")
                    .WithOrdinalNumber("68")
                    .WithProductName("Микрофоны и подставки для них")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.40.42.110")
                    .WithOrdinalNumber("69")
                    .WithProductName("Громкоговорители")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.40.43")
                    .WithOrdinalNumber("70")
                    .WithProductName("Усилители электрические звуковых частот; установки электрических усилителей звука")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.40.51.000")
                    .WithOrdinalNumber("71")
                    .WithProductName("Части и принадлежности звукового и видеооборудования")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.51.2")
                    .WithOrdinalNumber("72")
                    .WithProductName("Аппаратура радиолокационная, радионавигационная и радиоаппаратура дистанционного управления")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.51.4")
                    .WithOrdinalNumber("73")
                    .WithProductName("Приборы для измерения электрических величин или ионизирующих излучений")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.51.5")
                    .WithOrdinalNumber("74")
                    .WithProductName("Приборы для контроля прочих физических величин")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.51.6")
                    .WithOrdinalNumber("75")
                    .WithProductName("Инструменты и приборы прочие для измерения, контроля и испытаний, за исключением товаров, предусмотренных позицией 76 настоящего приложения")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("26.51.63.130")
                    .WithOrdinalNumber("76")
                    .WithProductName("Счетчики производства или потребления электроэнергии")
                    .WithQuota(95)
                    .Rule(),
                
                RuleFor("26.51.70.190")
                    .WithOrdinalNumber("77")
                    .WithProductName("Приборы автоматические регулирующие и контрольно-измерительные прочие")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.60")
                    .WithOrdinalNumber("78")
                    .WithProductName(@"Оборудование для облучения, электрическое диагностическое и терапевтическое, применяемые в медицинских целях, за исключением товаров, предусмотренных позициями 79 - 87 настоящего приложения")
                    .WithQuota(10)
                    .Rule(),

                RuleFor("26.60.11.111")
                    .WithOrdinalNumber("79")
                    .WithProductName("Томографы компьютерные")
                    .WithQuota(30)
                    .Rule(),

                RuleFor("26.60.11.112")
                    .WithOrdinalNumber("80")
                    .WithProductName("Аппараты рентгеноскопические (флуороскопические)")
                    .WithQuota(75)
                    .Rule(),

                RuleFor("26.60.11.113")
                    .WithOrdinalNumber("81")
                    .WithProductName("Аппараты рентгенографические")
                    .WithQuota(75)
                    .Rule(),

                RuleFor("26.60.11.129")
                    .WithOrdinalNumber("82")
                    .WithProductName("Аппараты, основанные на использовании альфа-, бета- или гамма-излучений, применяемые в медицинских целях, включая хирургию, стоматологию, ветеринарию, прочие")
                    .WithQuota(45)
                    .Rule(),

                RuleFor("26.60.12.111")
                    .WithOrdinalNumber("83")
                    .WithProductName("Электрокардиографы")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("26.60.12.119")
                    .WithOrdinalNumber("84")
                    .WithProductName("Аппараты электродиагностические прочие")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("26.60.12.129")
                    .WithOrdinalNumber("85")
                    .WithProductName("Приборы и аппараты для функциональной диагностики прочие, применяемые в медицинских целях, не включенные в другие группировки")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("26.60.12.132")
                    .WithOrdinalNumber("86")
                    .WithProductName("Аппараты ультразвукового сканирования")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("26.60.13.190")
                    .WithOrdinalNumber("87")
                    .WithProductName("Оборудование для электротерапии прочее, не включенное в другие группировки")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.70")
                    .WithOrdinalNumber("88")
                    .WithProductName("Приборы оптические и фотографическое оборудование")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("26.80")
                    .WithOrdinalNumber("89")
                    .WithProductName("Носители данных магнитные и оптические")
                    .WithQuota(45)
                    .Rule(),

                RuleFor("27.11.4")
                    .WithOrdinalNumber("90")
                    .WithProductName("Трансформаторы электрические")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("27.11.1")
                    .WithOrdinalNumber("91")
                    .WithProductName("Электродвигатели мощностью не более 37,5 Вт; электродвигатели постоянного тока прочие; генераторы постоянного тока")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("27.11.2")
                    .WithOrdinalNumber("92")
                    .WithProductName(@"Электродвигатели переменного и постоянного тока универсальные мощностью более 37,5 Вт; электродвигатели переменного тока прочие; генераторы (синхронные генераторы) переменного тока")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("27.11.3")
                    .WithOrdinalNumber("93")
                    .WithProductName("Установки генераторные электрические и вращающиеся преобразователи")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("27.12.1")
                    .WithOrdinalNumber("94")
                    .WithProductName("Устройства для коммутации или защиты электрических цепей на напряжение более 1 кВ")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("27.12.2")
                    .WithOrdinalNumber("95")
                    .WithProductName("Устройства коммутации или защиты электрических цепей на напряжение не более 1 кВ")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("27.12.31")
                    .WithOrdinalNumber("96")
                    .WithProductName("Панели и прочие комплекты электрической аппаратуры коммутации или защиты на напряжение не более 1 кВ")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("27.12.32")
                    .WithOrdinalNumber("97")
                    .WithProductName("Панели и прочие комплекты электрической аппаратуры коммутации или защиты на напряжение более 1 кВ")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("27.20.21.000")
                    .WithOrdinalNumber("98")
                    .WithProductName("Аккумуляторы свинцовые для запуска поршневых двигателей")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.20.22.000")
                    .WithOrdinalNumber("99")
                    .WithProductName("Аккумуляторы свинцовые, кроме используемых для запуска поршневых двигателей")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("27.20.23.130")
                    .WithOrdinalNumber("100")
                    .WithProductName("Батареи аккумуляторные литий-ионные")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("27.31.11")
                    .WithOrdinalNumber("101")
                    .WithProductName("Кабели волоконно-оптические, состоящие из волокон с индивидуальными оболочками")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.31.12.120")
                    .WithOrdinalNumber("102")
                    .WithProductName("Кабели волоконно-оптические, кроме составленных из волокон с индивидуальными оболочками")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.32")
                    .WithOrdinalNumber("103")
                    .WithProductName("Провода и кабели электронные и электрические прочие")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("27.40")
                    .WithOrdinalNumber("104")
                    .WithProductName("Оборудование электрическое осветительное, за исключением товаров, предусмотренных позицией 105 настоящего приложения")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.40.39")
                    .WithOrdinalNumber("105")
                    .WithProductName("Светильники и устройства осветительные прочие, не включенные в другие группировки")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.51.13")
                    .WithOrdinalNumber("106")
                    .WithProductName("Машины стиральные бытовые и машины для сушки одежды")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.51.28")
                    .WithOrdinalNumber("107")
                    .WithProductName("Печи прочие; варочные котлы, кухонные плиты, варочные панели; грили, жаровни")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("27.90")
                    .WithOrdinalNumber("108")
                    .WithProductName("Оборудование электрическое прочее, за исключением товаров, предусмотренных позициями 109 и 110 настоящего приложения")
                    .WithQuota(87)
                    .Rule(),

                RuleFor("27.90.31.110")
                    .WithOrdinalNumber("109")
                    .WithProductName("Машины и оборудование электрические для пайки мягким и твердым припоем и сварки")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("27.90.32.110")
                    .WithOrdinalNumber("110")
                    .WithProductName("Комплектующие (запасные части) электрических машин и оборудования для пайки мягким и твердым припоем и сварки, не имеющие самостоятельных группировок")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.11.13.120")
                    .WithOrdinalNumber("111")
                    .WithProductName("Дизели судовые")
                    .WithQuota(65)
                    .Rule(),

                RuleFor("28.13.12")
                    .WithOrdinalNumber("112")
                    .WithProductName("Насосы возвратно-поступательные объемного действия прочие для перекачки жидкостей")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.13.13")
                    .WithOrdinalNumber("113")
                    .WithProductName("Насосы роторные объемные прочие для перекачки жидкостей")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.13.14")
                    .WithOrdinalNumber("114")
                    .WithProductName("Насосы центробежные подачи жидкостей прочие; насосы прочие")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.13.24")
                    .WithOrdinalNumber("115")
                    .WithProductName("Компрессоры воздушные передвижные на колесных шасси")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.13.25")
                    .WithOrdinalNumber("116")
                    .WithProductName("Турбокомпрессоры")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.13.26")
                    .WithOrdinalNumber("117")
                    .WithProductName("Компрессоры поршневые объемные")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("28.13.28")
                    .WithOrdinalNumber("118")
                    .WithProductName("Компрессоры прочие")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.13.31.110")
                    .WithOrdinalNumber("119")
                    .WithProductName("Комплектующие (запасные части) насосов, не имеющие самостоятельных группировок")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.14.11.110")
                    .WithOrdinalNumber("120")
                    .WithProductName("Клапаны редукционные")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.14.11.120")
                    .WithOrdinalNumber("121")
                    .WithProductName("Арматура регулирующая")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.14.11.130")
                    .WithOrdinalNumber("122")
                    .WithProductName("Арматура обратная")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("28.14.11.140")
                    .WithOrdinalNumber("123")
                    .WithProductName("Арматура предохранительная")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.14.11.160")
                    .WithOrdinalNumber("124")
                    .WithProductName("Арматура распределительно-смесительная")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("28.14.11.170")
                    .WithOrdinalNumber("125")
                    .WithProductName("Арматура отключающая")
                    .WithQuota(85)
                    .Rule(),

                RuleFor("28.14.13.110")
                    .WithOrdinalNumber("126")
                    .WithProductName("Клапаны запорные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.14.13.120")
                    .WithOrdinalNumber("127")
                    .WithProductName("Задвижки")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("28.14.13.131")
                    .WithOrdinalNumber("128")
                    .WithProductName("Краны (шаровые, конусные и цилиндрические)")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.14.13.132")
                    .WithOrdinalNumber("129")
                    .WithProductName("Затворы дисковые")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.14.13.170")
                    .WithOrdinalNumber("130")
                    .WithProductName("Арматура специальная для области использования атомной энергии")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("28.21.13.111")
                    .WithOrdinalNumber("131")
                    .WithProductName("Электропечи сопротивления")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.21.13.119")
                    .WithOrdinalNumber("132")
                    .WithProductName("Электропечи и камеры промышленные или лабораторные прочие, не включенные в другие группировки")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.11.112")
                    .WithOrdinalNumber("133")
                    .WithProductName("Тали электрические канатные")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.121")
                    .WithOrdinalNumber("134")
                    .WithProductName("Краны мостовые электрические")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.122")
                    .WithOrdinalNumber("135")
                    .WithProductName("Краны козловые и полукозловые электрические")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.140")
                    .WithOrdinalNumber("136")
                    .WithProductName("Краны портальные")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.125")
                    .WithOrdinalNumber("137")
                    .WithProductName("Краны грузоподъемные стрелкового типа")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.126")
                    .WithOrdinalNumber("138")
                    .WithProductName("Краны башенные строительные")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.151")
                    .WithOrdinalNumber("139")
                    .WithProductName("Краны на гусеничном ходу")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.14.159")
                    .WithOrdinalNumber("140")
                    .WithProductName("Машины самоходные и тележки, оснащенные подъемным краном, прочие, не включенные в другие группировки")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.15.110")
                    .WithOrdinalNumber("141")
                    .WithProductName("Автопогрузчики с вилочным захватом")
                    .WithQuota(87)
                    .Rule(),
                
                RuleFor("28.22.15.120")
                    .WithOrdinalNumber("142")
                    .WithProductName("Погрузчики прочие")
                    .WithQuota(87)
                    .Rule(),

                RuleFor("28.22.16.110")
                    .WithOrdinalNumber("143")
                    .WithProductName("Лифты")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.22.18.150")
                    .WithOrdinalNumber("143.1")
                    .WithProductName("Дороги канатные пассажирские и грузовые")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.22.18.261")
                    .WithOrdinalNumber("144")
                    .WithProductName("Склады - накопители механизированные")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.22.18.269")
                    .WithOrdinalNumber("145")
                    .WithProductName("Машины подъемные для механизации складов прочие, не включенные в другие группировки")
                    .WithQuota(60)
                    .Rule(),
                
                RuleFor("28.22.18.390")
                    .WithOrdinalNumber("146")
                    .WithProductName("Оборудование подъемно-транспортное и погрузочно-разгрузочное прочее, не включенное в другие группировки")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("28.23")
                    .WithOrdinalNumber("147")
                    .WithProductName("Машины офисные и оборудование, кроме компьютеров и периферийного оборудования")
                    .WithQuota(37)
                    .Rule(),

                RuleFor("28.24.1")
                    .WithOrdinalNumber("148")
                    .WithProductName("Инструменты ручные электрические; инструменты ручные прочие с механизированным приводом")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.25.11")
                    .WithOrdinalNumber("149")
                    .WithProductName("Теплообменники и машины для сжижения воздуха или прочих газов")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.25.13.111")
                    .WithOrdinalNumber("150")
                    .WithProductName("Шкафы холодильные")
                    .WithQuota(80)
                    .Rule(),
                
                RuleFor("28.25.13.116")
                    .WithOrdinalNumber("151")
                    .WithProductName("Холодильные, морозильные камеры медицинские")
                    .WithQuota(95)
                    .Rule(),
                
                RuleFor("28.25.13.112")
                    .WithOrdinalNumber("152")
                    .WithProductName("Камеры холодильные сборные")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("28.25.14")
                    .WithOrdinalNumber("153")
                    .WithProductName("Оборудование и установки для фильтрования или очистки газов, не включенные в другие группировки. Эта группировка не включает машины и аппараты для разделения жидких и газовых неоднородных систем в радиохимическом производстве и изготовлении тепловыделяющих элементов, за исключением товаров, предусмотренных позициями 154 и 155 настоящего приложения")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("28.25.14.110")
                    .WithOrdinalNumber("154")
                    .WithProductName("Оборудование и установки для фильтрования или очистки воздуха")
                    .WithQuota(95)
                    .Rule(),

                RuleFor("28.25.14.120")
                    .WithOrdinalNumber("155")
                    .WithProductName("Оборудование газоочистное и пылеулавливающее")
                    .WithQuota(65)
                    .Rule(),

                RuleFor("28.29.12")
                    .WithOrdinalNumber("156")
                    .WithProductName("Оборудование и установки для фильтрования или очистки жидкостей")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("28.29.50.000")
                    .WithOrdinalNumber("157")
                    .WithProductName("Машины посудомоечные промышленного типа")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.29.60")
                    .WithOrdinalNumber("158")
                    .WithProductName("Установки для обработки материалов с использованием процессов, включающих изменение температуры, не включенные в другие группировки")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.3")
                    .WithOrdinalNumber("159")
                    .WithProductName("Машины и оборудование для сельского и лесного хозяйства")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("28.41.1")
                    .WithOrdinalNumber("160")
                    .WithProductName("Станки для обработки металлов лазером и станки аналогичного типа; обрабатывающие центры и станки аналогичного типа")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.41.2")
                    .WithOrdinalNumber("161")
                    .WithProductName("Станки токарные, расточные и фрезерные металлорежущие")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.41.3")
                    .WithOrdinalNumber("162")
                    .WithProductName("Станки металлообрабатывающие прочие")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.41.4")
                    .WithOrdinalNumber("163")
                    .WithProductName("Части и принадлежности станков для обработки металлов")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.49.1")
                    .WithOrdinalNumber("164")
                    .WithProductName("Станки для обработки камня, дерева и аналогичных твердых материалов")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.49.2")
                    .WithOrdinalNumber("165")
                    .WithProductName("Оправки для крепления инструмента")
                    .WithQuota(75)
                    .Rule(),

                RuleFor("28.92.12.130")
                    .WithOrdinalNumber("166")
                    .WithProductName("Машины бурильные")
                    .WithQuota(88)
                    .Rule(),

                RuleFor("28.92.21")
                    .WithOrdinalNumber("167")
                    .WithProductName("Бульдозеры и бульдозеры с поворотным отвалом")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.22")
                    .WithOrdinalNumber("168")
                    .WithProductName("Грейдеры и планировщики самоходные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.24.110")
                    .WithOrdinalNumber("169")
                    .WithProductName("Машины трамбовочные самоходные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.24.120")
                    .WithOrdinalNumber("170")
                    .WithProductName("Катки дорожные самоходные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.25.000")
                    .WithOrdinalNumber("171")
                    .WithProductName("Погрузчики фронтальные одноковшовые самоходные")
                    .WithQuota(50)
                    .Rule(),

                RuleFor("28.92.26.110")
                    .WithOrdinalNumber("172")
                    .WithProductName("Экскаваторы самоходные одноковшовые")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.92.27.120")
                    .WithOrdinalNumber("173")
                    .WithProductName("Погрузчики одноковшовые самоходные прочие")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.27.190")
                    .WithOrdinalNumber("174")
                    .WithProductName("Машины самоходные для добычи полезных ископаемых прочие")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.29.000")
                    .WithOrdinalNumber("175")
                    .WithProductName("Автомобили-самосвалы, предназначенные для использования в условиях бездорожья")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.30.160")
                    .WithOrdinalNumber("176")
                    .WithProductName("Машины для укладки гравия на дороге или аналогичных поверхностях, для поливки и пропитки поверхностей дорог битумными материалами")
                    .WithQuota(37)
                    .Rule(),

                RuleFor("28.92.30.190")
                    .WithOrdinalNumber("177")
                    .WithProductName("Машины для выемки грунта и строительства прочие, не включенные в другие группировки")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.40.120")
                    .WithOrdinalNumber("178")
                    .WithProductName("Машины для дробления грунта, камня, руды и прочих минеральных веществ")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.92.61.110")
                    .WithOrdinalNumber("179")
                    .WithProductName("Комплектующие (запасные части) бурильных и проходческих машин, не имеющие самостоятельных группировок")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("28.92.62.000")
                    .WithOrdinalNumber("180")
                    .WithProductName("Части машин для сортировки, дробления или прочих способов обработки грунта, камня и аналогичных материалов")
                    .WithQuota(70)
                    .Rule(),
                
                RuleFor("28.93.15.110")
                    .WithOrdinalNumber("181")
                    .WithProductName("Печи хлебопекарные неэлектрические")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.93.15.120")
                    .WithOrdinalNumber("182")
                    .WithProductName("Оборудование для промышленного приготовления или подогрева пищи")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.93.17.110")
                    .WithOrdinalNumber("183")
                    .WithProductName("Машины для переработки мяса, овощей и теста (оборудование для механической обработки продуктов на предприятиях общественного питания)")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("28.93.17.120")
                    .WithOrdinalNumber("184")
                    .WithProductName("Оборудование для производства хлебобулочных изделий")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.93.2")
                    .WithOrdinalNumber("185")
                    .WithProductName("Машины для очистки, сортировки или калибровки семян, зерна или сухих бобовых культур")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("28.94")
                    .WithOrdinalNumber("186")
                    .WithProductName("Оборудование для текстильного, швейного и кожевенного производства")
                    .WithQuota(40)
                    .Rule(),

                RuleFor("28.96.10.122")
                    .WithOrdinalNumber("187")
                    .WithProductName("Аддитивные установки экструзии материала")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.96.10.123")
                    .WithOrdinalNumber("188")
                    .WithProductName("Аддитивные установки струйного нанесения связующего")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("28.99.31.120")
                    .WithOrdinalNumber("189")
                    .WithProductName("Машины сушильные промышленные, не включенные в другие группировки")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("29.10.2")
                    .WithOrdinalNumber("190")
                    .WithProductName("Автомобили легковые")
                    .WithQuota(60)
                    .Rule(),

                RuleFor("29.10.3")
                    .WithOrdinalNumber("191")
                    .WithProductName("Средства автотранспортные для перевозки 10 или более человек")
                    .WithQuota(80)
                    .Rule(),

                RuleFor("29.10.4")
                    .WithOrdinalNumber("192")
                    .WithProductName("Средства автотранспортные грузовые")
                    .WithQuota(70)
                    .Rule(),

                RuleFor("29.10.51.000")
                    .WithOrdinalNumber("193")
                    .WithProductName("Автокраны")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.52.110")
                    .WithOrdinalNumber("194")
                    .WithProductName("Средства транспортные снегоходные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.52.130")
                    .WithOrdinalNumber("195")
                    .WithProductName("Квадроциклы")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.110")
                    .WithOrdinalNumber("196")
                    .WithProductName("Средства автотранспортные для транспортирования строительных материалов")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.130")
                    .WithOrdinalNumber("197")
                    .WithProductName("Средства транспортные для коммунального хозяйства и содержания дорог")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.140")
                    .WithOrdinalNumber("198")
                    .WithProductName("Автомобили пожарные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.180")
                    .WithOrdinalNumber("199")
                    .WithProductName("Средства транспортные для обслуживания нефтяных и газовых скважин")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.230")
                    .WithOrdinalNumber("200")
                    .WithProductName("Средства транспортные для перевозки нефтепродуктов")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.240")
                    .WithOrdinalNumber("201")
                    .WithProductName("Средства транспортные для перевозки пищевых жидкостей")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.250")
                    .WithOrdinalNumber("202")
                    .WithProductName("Средства транспортные для перевозки сжиженных углеводородных газов на давление до 1,8 МПа")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.270")
                    .WithOrdinalNumber("203")
                    .WithProductName("Средства транспортные, оснащенные подъемниками с рабочими платформами")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.310")
                    .WithOrdinalNumber("204")
                    .WithProductName("Средства транспортные, оснащенные кранами-манипуляторами")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.280")
                    .WithOrdinalNumber("205")
                    .WithProductName("Средства транспортные - фургоны для перевозки пищевых продуктов")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.10.59.320")
                    .WithOrdinalNumber("206")
                    .WithProductName("Снегоочистители")
                    .WithQuota(85)
                    .Rule(),

                RuleFor("29.10.59.390")
                    .WithOrdinalNumber("207")
                    .WithProductName("Средства автотранспортные специального назначения прочие, не включенные в другие группировки")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.20.23.110")
                    .WithOrdinalNumber("208")
                    .WithProductName("Прицепы (полуприцепы) к легковым и грузовым автомобилям, мотоциклам, мотороллерам и квадрициклам")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.20.23.120")
                    .WithOrdinalNumber("209")
                    .WithProductName("Прицепы-цистерны и полуприцепы-цистерны для перевозки нефтепродуктов, воды и прочих жидкостей")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.20.23.130")
                    .WithOrdinalNumber("210")
                    .WithProductName("Прицепы и полуприцепы тракторные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("29.20.23.190")
                    .WithOrdinalNumber("211")
                    .WithProductName("Прицепы и полуприцепы прочие, не включенные в другие группировки")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.21")
                    .WithOrdinalNumber("212")
                    .WithProductName("Суда круизные, суда экскурсионные и аналогичные плавучие средства для перевозки пассажиров; паромы всех типов")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.22")
                    .WithOrdinalNumber("213")
                    .WithProductName("Танкеры для перевозки нефти, нефтепродуктов, химических продуктов, сжиженного газа")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.23")
                    .WithOrdinalNumber("214")
                    .WithProductName("Суда рефрижераторные, кроме танкеров")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.24")
                    .WithOrdinalNumber("215")
                    .WithProductName("Суда сухогрузные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.31")
                    .WithOrdinalNumber("216")
                    .WithProductName("Суда рыболовные; суда-рыбозаводы и прочие суда для переработки или консервирования рыбных продуктов")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.32")
                    .WithOrdinalNumber("217")
                    .WithProductName("Буксиры и суда-толкачи")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.33")
                    .WithOrdinalNumber("218")
                    .WithProductName("Земснаряды, плавучие маяки, плавучие краны, прочие суда")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.40")
                    .WithOrdinalNumber("219")
                    .WithProductName("Платформы плавучие или погружные и инфраструктура")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.11.50")
                    .WithOrdinalNumber("220")
                    .WithProductName("Конструкции плавучие прочие (включая плоты, понтоны, кессоны, дебаркадеры, буи и бакены)")
                    .WithQuota(90)
                    .Rule(),
                    
                RuleFor("30.12")
                    .WithOrdinalNumber("221")
                    .WithProductName("Суда прогулочные")
                    .WithQuota(90)
                    .Rule(),

                RuleFor("30.20.1")
                    .WithOrdinalNumber("222")
                    .WithProductName("Локомотивы железнодорожные и тендеры локомотивов")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("30.20.2")
                    .WithOrdinalNumber("223")
                    .WithProductName("Вагоны железнодорожные или трамвайные пассажирские самоходные (моторные), вагоны товарные (багажные) и платформы открытые, кроме транспортных средств, предназначенных для технического обслуживания или ремонта")
                    .WithQuota(90)
                    .Rule(),
                    
                RuleFor("30.20.31")
                    .WithOrdinalNumber("224")
                    .WithProductName("Средства транспортные, предназначенные для технического обслуживания или ремонта железнодорожных или трамвайных путей")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("30.20.32")
                    .WithOrdinalNumber("225")
                    .WithProductName("Вагоны железнодорожные или трамвайные пассажирские немоторные; вагоны багажные и прочие вагоны специального назначения")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("30.20.33")
                    .WithOrdinalNumber("226")
                    .WithProductName("Вагоны железнодорожные или трамвайные грузовые и вагоны-платформы, несамоходные")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("30.20.40.110")
                    .WithOrdinalNumber("227")
                    .WithProductName("Комплектующие (запасные части) железнодорожных локомотивов, не имеющие самостоятельных группировок")
                    .WithQuota(80)
                    .Rule(),
                
                RuleFor("30.20.40.120")
                    .WithOrdinalNumber("228")
                    .WithProductName("Комплектующие (запасные части) моторных трамвайных вагонов, не имеющие самостоятельных группировок")
                    .WithQuota(80)
                    .Rule(),
                
                RuleFor("30.20.40.130")
                    .WithOrdinalNumber("229")
                    .WithProductName("Комплектующие (запасные части) вагонов метрополитена, не имеющие самостоятельных группировок")
                    .WithQuota(80)
                    .Rule(),
                
                RuleFor("30.20.40.140")
                    .WithOrdinalNumber("230")
                    .WithProductName("Комплектующие (запасные части) прочего подвижного состава, не имеющие самостоятельных группировок")
                    .WithQuota(80)
                    .Rule(),
                
                RuleFor("31.01.11")
                    .WithOrdinalNumber("231")
                    .WithProductName("Мебель металлическая для офисов")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.01.12")
                    .WithOrdinalNumber("232")
                    .WithProductName("Мебель деревянная для офисов")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.02.10")
                    .WithOrdinalNumber("233")
                    .WithProductName("Мебель кухонная")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.03.1")
                    .WithOrdinalNumber("234")
                    .WithProductName("Матрасы")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.09.11")
                    .WithOrdinalNumber("235")
                    .WithProductName("Мебель металлическая, не включенная в другие группировки")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.09.12")
                    .WithOrdinalNumber("236")
                    .WithProductName("Мебель деревянная для спальни, столовой и гостиной")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.09.13")
                    .WithOrdinalNumber("237")
                    .WithProductName("Мебель деревянная, не включенная в другие группировки")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("31.09.14.110")
                    .WithOrdinalNumber("238")
                    .WithProductName("Мебель из пластмассовых материалов")
                    .WithQuota(75)
                    .Rule(),
                
                RuleFor("32.20.11.120")
                    .WithOrdinalNumber("239")
                    .WithProductName("Пианино")
                    .WithQuota(70)
                    .Rule(),
                
                RuleFor("32.20.11.130")
                    .WithOrdinalNumber("240")
                    .WithProductName("Рояли")
                    .WithQuota(30)
                    .Rule(),
                
                RuleFor("32.20.12.111")
                    .WithOrdinalNumber("241")
                    .WithProductName("Скрипки")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.12.112")
                    .WithOrdinalNumber("242")
                    .WithProductName("Альты")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.12.113")
                    .WithOrdinalNumber("243")
                    .WithProductName("Виолончели")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.12.114")
                    .WithOrdinalNumber("244")
                    .WithProductName("Контрабасы")
                    .WithQuota(30)
                    .Rule(),
                
                RuleFor("32.20.12.121")
                    .WithOrdinalNumber("245")
                    .WithProductName("Балалайки")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("32.20.12.122")
                    .WithOrdinalNumber("246")
                    .WithProductName("Гитары")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.12.124")
                    .WithOrdinalNumber("247")
                    .WithProductName("Домры")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.12.126")
                    .WithOrdinalNumber("248")
                    .WithProductName("Инструменты струнные щипковые национальные")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("32.20.13.131")
                    .WithOrdinalNumber("249")
                    .WithProductName("Аккордеоны")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.13.132")
                    .WithOrdinalNumber("250")
                    .WithProductName("Баяны")
                    .WithQuota(60)
                    .Rule(),
                
                RuleFor("32.20.13.133")
                    .WithOrdinalNumber("251")
                    .WithProductName("Гармони")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("32.20.13.161")
                    .WithOrdinalNumber("252")
                    .WithProductName("Трубы")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.13.163")
                    .WithOrdinalNumber("253")
                    .WithProductName("Альты")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.13.164")
                    .WithOrdinalNumber("254")
                    .WithProductName("Теноры")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.13.165")
                    .WithOrdinalNumber("255")
                    .WithProductName("Баритоны")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.13.166")
                    .WithOrdinalNumber("256")
                    .WithProductName("Басы (включая тубы, геликоны, сузофоны)")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.13.167")
                    .WithOrdinalNumber("257")
                    .WithProductName("Валторны")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.13.168")
                    .WithOrdinalNumber("258")
                    .WithProductName("Тромбоны")
                    .WithQuota(70)
                    .Rule(),
                
                RuleFor("32.20.13.173")
                    .WithOrdinalNumber("259")
                    .WithProductName("Флейты")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.13.174")
                    .WithOrdinalNumber("260")
                    .WithProductName("Кларнеты")
                    .WithQuota(50)
                    .Rule(),
                
                RuleFor("32.20.13.175")
                    .WithOrdinalNumber("261")
                    .WithProductName("Саксофоны")
                    .WithQuota(60)
                    .Rule(),
                
                RuleFor("32.20.13.176")
                    .WithOrdinalNumber("262")
                    .WithProductName("Гобои")
                    .WithQuota(60)
                    .Rule(),
                
                RuleFor("32.20.13.177")
                    .WithOrdinalNumber("263")
                    .WithProductName("Фаготы")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.20.15.110")
                    .WithOrdinalNumber("264")
                    .WithProductName("Инструменты музыкальные ударные")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.30.11.110")
                    .WithOrdinalNumber("265")
                    .WithProductName("Лыжи")
                    .WithQuota(65)
                    .Rule(),
                
                RuleFor("32.30.11.120")
                    .WithOrdinalNumber("266")
                    .WithProductName("Снаряжение лыжное, кроме обуви")
                    .WithQuota(55)
                    .Rule(),
                
                RuleFor("32.30.11.131")
                    .WithOrdinalNumber("267")
                    .WithProductName("Коньки ледовые, включая коньки с ботинками")
                    .WithQuota(65)
                    .Rule(),
                
                RuleFor("32.30.12.110")
                    .WithOrdinalNumber("268")
                    .WithProductName("Ботинки лыжные")
                    .WithQuota(65)
                    .Rule(),
                
                RuleFor("32.30.14.110")
                    .WithOrdinalNumber("269")
                    .WithProductName("Инвентарь и оборудование для занятий физкультурой, гимнастикой и атлетикой")
                    .WithQuota(28)
                    .Rule(),
                
                RuleFor("32.30.15.117")
                    .WithOrdinalNumber("270")
                    .WithProductName("Инвентарь для игры в хоккей с шайбой и мячом")
                    .WithQuota(65)
                    .Rule(),
                
                RuleFor("32.50.13.190")
                    .WithOrdinalNumber("271")
                    .WithProductName("Инструменты и приспособления, применяемые в медицинских целях, прочие, не включенные в другие группировки")
                    .WithQuota(40)
                    .Rule(),
                
                RuleFor("32.50.12")
                    .WithOrdinalNumber("272")
                    .WithProductName("Стерилизаторы воздушные; Стерилизаторы паровые")
                    .WithQuota(95)
                    .Rule(),
                
                RuleFor("32.50.21.160")
                    .WithOrdinalNumber("273")
                    .WithProductName("Инкубаторы для новорожденных")
                    .WithQuota(30)
                    .Rule(),
                
                RuleFor("32.50.21.121")
                    .WithOrdinalNumber("274")
                    .WithProductName("Аппараты для ингаляционного наркоза")
                    .WithQuota(70)
                    .Rule(),
                
                RuleFor("32.50.21.121", "32.50.21.122")
                    .WithOrdinalNumber("275")
                    .WithProductName("Аппараты искусственной вентиляции легких")
                    .WithQuota(70)
                    .Rule(),
                
                RuleFor("32.99.11.140")
                    .WithOrdinalNumber("276")
                    .WithProductName("Одежда защитная огнестойкая")
                    .WithQuota(90)
                    .Rule(),
                
                RuleFor("42.99.12.110")
                    .WithOrdinalNumber("277")
                    .WithProductName("Площадки спортивные для спортивных игр на открытом воздухе")
                    .WithQuota(55)
                    .Rule(),
            };

            _rules = rules;
        }

        private static NationalDecreeQuotaCheckRuleBuilder RuleFor(params string[] codes)
        {
            // codes.ToList copies the params array into a new list, so the rule does not hold the
            // caller's array. The builder wraps the rule created here, and the With calls and
            // Rule() in InitRules are then made on that builder.
            return new NationalDecreeQuotaCheckRuleBuilder(new NationalDecreeQuotaCheckRule(codes.ToList()));
        }
    }
}
