/*
 * Holds one rule of the national-regime ban check: the codes it covers and excludes, optional
 * comment texts, exception flags, a compatibility group and an optional start time. The rule is
 * created with its included codes and then configured through the With*, Except and HasExceptions
 * methods, each of which overwrites whatever an earlier call stored. Once configured, IsActive
 * tells whether the rule applies at a given instant. ToRuleCheckResult turns a match into a result
 * object that carries the rule itself plus the comment texts its settings select, with empty
 * strings for the ones not selected.
 */
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет;
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments;
using Costs.Decree.Постановления.Implementations.НацРежимСовместимость;
using Costs.Decree.Постановления.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public partial class NationalDecreeBansCheckRule : IDecreeCheckKtruRule, IDecreeCheckOkpdRule
    {
        /// <summary>
        /// Returned as SpecialComment only for rules on which WithSpecialComment was called; other
        /// rules get an empty string.
        /// </summary>
        private const string SPECIAL_COMMENT =
            "Запрет применяется также к устройствам числового программного управления (код ОКПД2 26.20.40.150), если такие устройства входят в состав закупаемого товара (подп. \"н\" п. 4)";

        /// <summary>
        /// Maps each exception flag to its explanatory text. ToRuleCheckResult emits the text of
        /// every key whose bits are all set in Exceptions, so a rule combining several flags yields
        /// several comments.
        /// </summary>
        private readonly Dictionary<NationalDecreeBansCheckRuleException, string> exceptionsToCommentsDictionary = new()
        {
            {
                NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5,
                "подп. \"а\" п. 5 - Отсутствие на территории РФ производства товара, которое подтверждается разрешением на закупку иностранного товара, выданным Минпромторгом РФ"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Б_Пункт_5,
                "подп. \"б\" п. 5 - Отсутствие на территории РФ российских граждан и юр. лиц, оказывающих услуги при осуществлении закупки заказчиками, указанными в подп. \"а\" п. 5 ч. 11 ст. 24 44-ФЗ, или при осуществлении закупки в рамках ГОЗ по 44-ФЗ или 223-ФЗ иными заказчиками. Такое отсутствие декларируется заказчиком самостоятельно в извещении, приглашении, документации о закупке, в контракте (договоре), заключаемом с ед. поставщиком"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5,
                "подп. \"в\" п. 5 - Закупка товара в целях исполнения контракта, предусматривающего  с учетом разрешения Минпромторга РФ поставку иностранного товара"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5,
                "подп. \"г\" п. 5 - Закупка товара за пределами РФ с учетом согласований, по п. 2 ч. 7 ст. 3.1, ч. 4 ст. 3.1-1 Закона № 223-ФЗ"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5,
                "подп. \"д\" п. 5 - Закупка лизингодателем предмета лизинга, происходящего из иностранного государства, если такой предмет лизинга определен в соответствии с договором лизинга лизингополучателем, который не является заказчиком по 44-ФЗ и 223-ФЗ , либо лизингополучателем, который относится к числу таких заказчиков и при осуществлении закупки которым не применен запрет"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Е_Пункт_5,
                "подп. \"е\" п. 5 - Отсутствие в реестре российского программного обеспечения и реестре евразийского программного обеспечения ПО, соответствующего тому же классу, что и  закупаемое ПО"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Ж_Пункт_5,
                "подп. \"ж\" п. 5 - ПО из реестра российского программного обеспечения или из реестра евразийского программного обеспечения, соответствующее тому же классу, что и закупаемое ПО,   не соответствует установленным заказчиком требованиям"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5,
                "подп. \"з\" п. 5 - Закупка товара в количестве одной штуки и НМЦК (НМЦД), цена контракта (договора) с ед. поставщиком, ≤ 300 тыс. рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5,
                "подп. \"и\" п. 5 - Закупка товаров в одном из след. случаев: \r\n- НМЦК (НМЦД), макс. значение цены контракта (договора), цена контракта (договора) с ед. поставщиком, ≤ 1 млн рублей и при этом ни одна из использованных при определении таких цен цена единицы товара не превышает 300 тыс. рублей;\r\n - ни одна из использованных при определении НМЦК (НМЦД) или цены контракта (договора), заключаемого с ед.поставщиком, цена единицы товара не превышает 300 тыс. рублей и при этом произведение каждой цены единицы товара на количество такого товара ≤ 1 млн. рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_К_Пункт_5,
                "подп. \"к\" п. 5 - Закупка товаров в количестве одной штуки и НМЦК (НМЦД), цена контракта (договора) с ед. поставщиком ≤ 3 тыс. рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Л_Пункт_5,
                "подп. \"л\" п. 5 - Закупка товаров, при которой НМЦК (НМЦД), макс. значение цены контракта (договора), цена контракта (договора) с ед. поставщиком ≤ 30 тыс. рублей и при этом ни одна из использованных при определении таких цен цена единицы товара не превышает 3 тыс. рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5,
                "подп. \"м\" п. 5 - Закупка товара определенного товарного знака ввиду его несовместимости с товарами, на которых размещаются другие товарные знаки и необходимости обеспечения взаимодействия закупаемого товара с товарами, используемыми заказчиком"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5,
                "подп. \"н\" п. 5 - Закупка в целях оказания медицинской помощи в неотложной или экстренной форме либо вследствие аварии, обстоятельств непреодолимой силы, для предупреждения (при введении режима повышенной готовности функционирования органов управления и сил единой государственной системы предупреждения и ликвидации чрезвычайных ситуаций) и (или) ликвидации чрезвычайной ситуации, в целях проведения специальной военной операции, мобилизационной подготовки, мобилизации, осуществления деятельности на территории, на которой введено военное положение. Не применяется при закупке вещевого имущества для нужд Вооруженных Сил РФ"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5,
                "подп. \"о\" п. 5 - Закупка Федеральной службой охраны РФ, Службой внешней разведки РФ, органами внешней разведки Минобороны РФ, Министерством внутренних дел РФ, Федеральной службой войск национальной гвардии РФ и подведомственными им организациями"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_О2_Пункт_5,
                "подп. \"о\" п. 5 - Закупка Федеральной службой охраны РФ, Службой внешней разведки РФ, органами внешней разведки Минобороны РФ, Министерством внутренних дел РФ, Федеральной службой войск национальной гвардии РФ и подведомственными им организациями товара в количестве одной штуки и НМЦК (НМЦД), цена контракта (договора), заключаемого с единственным поставщиком, не превышает 2 млн рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5,
                "подп. \"п\" п. 5 - Закупка Федеральной службой охраны РФ в целях реализации мер по осуществлению государственной охраны"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5,
                "подп. \"р\" п. 5 - Закупка Министерством внутренних дел РФ транспортных средств для обеспечения безопасности объектов государственной охраны и проведения оперативно-поисковых мероприятий"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5,
                "подп. \"с\" п. 5 - Закупка Федеральной службой исполнения наказаний транспортных средств для проведения оперативно-разыскных мероприятий"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5,
                "подп. \"т\" п. 5 - Закупка Главным управлением специальных программ Президента РФ и подведомственными ему организациями"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_Т2_Пункт_5,
                "подп. \"т\" п. 5 - Закупка Главным управлением специальных программ Президента РФ и подведомственными ему организациями товара в количестве одной штуки и НМЦК (НМЦД), цена контракта (договора), заключаемого с единственным поставщиком, не превышает 2 млн рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5,
                "подп. \"у\" п. 5 - Закупка Управлением делами Президента РФ и подведомственными ему организациями"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_У2_Пункт_5,
                "подп. \"у\" п. 5 - Закупка Управлением делами Президента РФ и подведомственными ему организациями товара в количестве одной штуки и НМЦК (НМЦД), цена контракта, (договора), заключаемого с единственным поставщиком, не превышает 30 млн рублей"
            },
            {
                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10,
                "подп. \"м\" п. 10 - Осуществление закупок заказчиками, включенными в сводный реестр организаций ОПК (ПП РФ от 20.02.2004 №96), если извещение размещено (приглашение направлено, контракт, договор с ед. поставщиком) заключен до 31.12.2026 включительно"
            },
        };

        /// <summary>
        /// Emitted as NoNewFeaturesComment only when WithNoNewFeaturesComment was called; otherwise
        /// the result gets an empty string.
        /// </summary>
        private const string NO_NEW_FUTURES_COMMENT =
            "Запрещено, если применяется запрет по ПП № 1875 (<a href=\"https://ivo.garant.ru/#/document/71606930/paragraph/8081:1\"  target=\"_blank\">п. 5а Правил использования КТРУ ПП №145</a>)";

        /// <summary>
        /// The rule starts with only its included codes; every other setting comes from later
        /// configuration calls.
        /// </summary>
        public NationalDecreeBansCheckRule(List<string> codes)
        {
            // The given list is kept as is rather than copied; RuleFor always passes a freshly
            // built list.
            IncludedCodes = codes;
        }

        public IReadOnlyList<string> IncludedCodes { get; private set; } = new List<string>();

        /// <summary>
        /// Empty until Except is called.
        /// </summary>
        public IReadOnlyList<string> ExcludedCodes { get; private set; } = new List<string>();

        /// <summary>
        /// Set together with Specification by WithSpecification; when true, that text becomes
        /// SpecificationComment in every result.
        /// </summary>
        public bool HasSpecification { get; private set; }

        public string Specification { get; private set; }

        public bool HasSpecialComment { get; private set; }

        /// <summary>
        /// HasNkmiSpecification, NkmiSpecification and NkmiSpecifications are all set by
        /// WithNkmiSpecification; only NkmiSpecification goes into the result comment.
        /// </summary>
        public bool HasNkmiSpecification { get; private set; }

        public string NkmiSpecification { get; private set; }

        public IReadOnlyList<string> NkmiSpecifications { get; private set; } = new List<string>();

        public bool UseNoNewFeaturesComment { get; private set; }

        /// <summary>
        /// Rules never given a group stay in WithoutGroup, and that value is copied into each
        /// result.
        /// </summary>
        public NationalDecreeCompatibilityCheckRuleGroups CompatibilityGroup { get; private set; }
            = NationalDecreeCompatibilityCheckRuleGroups.WithoutGroup;

        public string OrdinalNumber { get; private set; }

        public string ProductName { get; private set; }

        public IReadOnlyList<string> DecreeOkpd2Codes { get; private set; } = new List<string>();

        /// <summary>
        /// Treated as a set of flags: ToRuleCheckResult tests each dictionary key against it with
        /// HasFlag.
        /// </summary>
        public NationalDecreeBansCheckRuleException Exceptions { get; private set; }

        public NationalDecreeBansOriginCountryCommentsResult OriginCountryComments { get; private set; }

        /// <summary>
        /// Null means the rule has no start time and is active at any moment.
        /// </summary>
        public DateTimeOffset? ActiveFrom { get; private set; }

        /// <summary>
        /// Replaces the whole flag set, so several exceptions must be combined into one value with
        /// bitwise OR before the call; a second call discards the first.
        /// </summary>
        public void HasExceptions(NationalDecreeBansCheckRuleException exceptions)
        {
            Exceptions = exceptions;
        }

        /// <summary>
        /// Replaces any earlier exclusions with a new list built from the arguments; calling with
        /// no arguments leaves the list empty.
        /// </summary>
        public void Except(params string[] excludedCodes)
        {
            ExcludedCodes = excludedCodes.ToList();
        }

        public void WithSpecification(string specification)
        {
            // The flag is set even when the text is null or empty, in which case
            // SpecificationComment carries that same value.
            HasSpecification = true;
            Specification = specification;
        }

        public void WithSpecialComment()
        {
            // Only a flag; the text reported is the fixed SPECIAL_COMMENT.
            HasSpecialComment = true;
        }

        /// <summary>
        /// The first text is the one reported in results; any further texts are kept separately in
        /// NkmiSpecifications.
        /// </summary>
        public void WithNkmiSpecification(string nkmiSpecification, params string[] nkmiSpecifications)
        {
            HasNkmiSpecification = true;
            NkmiSpecification = nkmiSpecification;
            // The params array itself is stored; when no extra arguments are given it is an empty
            // array.
            NkmiSpecifications = nkmiSpecifications;
        }

        public void WithCompatibilityGroup(NationalDecreeCompatibilityCheckRuleGroups group)
        {
            CompatibilityGroup = group;
        }

        public void WithNoNewFeaturesComment()
        {
            UseNoNewFeaturesComment = true;
        }

        /// <summary>
        /// Ordinal number and product name pass into each result unchanged and stay null if never
        /// set.
        /// </summary>
        public void WithOrdinalNumber(string ordinalNumber)
        {
            OrdinalNumber = ordinalNumber;
        }

        public void WithProductName(string productname)
        {
            ProductName = productname;
        }

        public void WithDecreeOkpd2Code(params string[] okpd2Codes)
        {
            // An explicit null argument gives an empty list rather than null, so the property
            // always holds a list after this call.
            DecreeOkpd2Codes = okpd2Codes?.ToList() ?? new List<string>();
        }

        /// <summary>
        /// Each call builds a new comments object, replacing any earlier one; the property stays
        /// null for rules that never call this.
        /// </summary>
        public void WithOriginCountryComments(string forRussia, string forEaesExceptRussia, string forOtherCountries)
        {
            OriginCountryComments = new NationalDecreeBansOriginCountryCommentsResult
            {
                ForRussiaSection = forRussia,
                ForEaesExceptRussiaSection = forEaesExceptRussia,
                ForOtherCountriesSection = forOtherCountries
            };
        }

        public void WithActiveFrom(DateTimeOffset activeFrom)
        {
            ActiveFrom = activeFrom;
        }

        /// <summary>
        /// A start time equal to utcNow already counts as active. Example: ActiveFrom 10:00 with
        /// utcNow 09:59 gives false, and utcNow 10:00 gives true.
        /// </summary>
        public bool IsActive(DateTimeOffset utcNow)
        {
            return !ActiveFrom.HasValue || ActiveFrom.Value <= utcNow;
        }

        /// <summary>
        /// Shortcut for matches without NKMI codes: forwards to the full overload with a fresh
        /// empty list, so MatchedByNkmi is never null on this path.
        /// </summary>
        public NationalDecreeBansCheckRuleResult ToRuleCheckResult(
            string matchedByCode,
            MatchedCodeType matchedCodeType,
            string matchedForCode)
        {
            return ToRuleCheckResult(
                matchedByCode,
                new List<string>(),
                matchedCodeType,
                matchedForCode);
        }

        /// <summary>
        /// Builds a new result for each match. The rule instance itself is attached, so any later
        /// change to the rule is visible through results already made.
        /// </summary>
        public NationalDecreeBansCheckRuleResult ToRuleCheckResult(
            string matchedByCode,
            List<string> matchedByNkmi,
            MatchedCodeType matchedCodeType,
            string matchedForCode)
        {
            // Each optional comment is an empty string when its flag is off, so consumers can test
            // for empty text. ExceptionsComments is rebuilt on every call from the dictionary
            // filtered by the current Exceptions value.
            return new NationalDecreeBansCheckRuleResult
            {
                Rule = this,
                MatchedByCode = matchedByCode,
                MatchedForCode = matchedForCode,
                DecreeOkpd2Code = ResolveMatchedDecreeCode(DecreeOkpd2Codes, matchedForCode),
                MatchedByNkmi = matchedByNkmi,
                MatchedCodeType = matchedCodeType,
                NkmiSpecificationComment = HasNkmiSpecification ? NkmiSpecification : string.Empty,
                SpecialComment = HasSpecialComment ? SPECIAL_COMMENT : string.Empty,
                SpecificationComment = HasSpecification ? Specification : string.Empty,
                ExceptionsComments = exceptionsToCommentsDictionary
                    .Where(item => Exceptions.HasFlag(item.Key))
                    .Select(item => item.Value)
                    .ToList(),
                NoNewFeaturesComment = UseNoNewFeaturesComment ? NO_NEW_FUTURES_COMMENT : string.Empty,
                CompatibilityGroup = CompatibilityGroup,
                OrdinalNumber = OrdinalNumber,
                ProductName = ProductName,
            };
        }

        /// <summary>
        /// Chooses which of the rule's decree OKPD2 codes to report for a match, falling back to an
        /// empty string rather than null.
        /// </summary>
        private static string ResolveMatchedDecreeCode(
            IReadOnlyList<string> decreeOkpd2Codes,
            string matchedForCode)
        {
            // No codes configured means there is nothing to report.
            if (decreeOkpd2Codes == null || !decreeOkpd2Codes.Any())
            {
                return string.Empty;
            }

            // With a single code there is no ambiguity, so it is returned whatever matchedForCode
            // is, even null or blank.
            if (decreeOkpd2Codes.Count == 1)
            {
                return decreeOkpd2Codes.First();
            }

            // With several codes the choice depends on matchedForCode, so a blank one cannot
            // select any of them.
            if (string.IsNullOrWhiteSpace(matchedForCode))
            {
                return string.Empty;
            }

            return decreeOkpd2Codes.FirstOrDefault(c => c == matchedForCode) ?? string.Empty;
        }
    }
}
