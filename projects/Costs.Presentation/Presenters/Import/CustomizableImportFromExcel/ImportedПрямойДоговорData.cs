/*
 * Turns one imported spreadsheet row describing a direct contract into a Закупка, and builds match
 * keys for the single-supplier contract basis from enum descriptions. ToЗакупка first builds the
 * contract from Спецификация1 and ПланОплаты1. It then fills the supplier from the row and matches
 * it against known suppliers by ИНН. When delivered or paid amounts are present, it adds one
 * execution-information record holding a delivery document and a payment document linked to it.
 * The rule helper normalizes text into comparable number and word tokens, and
 * ПланОплатыКонтрактаLite maps the row's plan fields onto the domain payment plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using System.Text.RegularExpressions;


namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    /// <summary>
    /// Spreadsheet values for one contract row. Спецификация1 and ПланОплаты1 start non-null
    /// because the contract builder reads them directly; the other specifications and ПланОплаты2
    /// stay null unless assigned.
    /// </summary>
    public class ImportedПрямойДоговорData
    {
        public string ИКЗ { get; set; }

        public Поставщик Поставщик { get; set; }

        public string ПоставщикИнн { get; set; }

        public string ПоставщикКпп { get; set; }

        public string ПоставщикКппКрупнейшегоНалогоплательщика { get; set; }

        public string ПоставщикАдрес { get; set; }

        public decimal? Поставлено { get; set; }

        public decimal? Оплачено { get; set; }

        public DateTime? СрокИсполнения { get; set; }

        public string НомерКонтракта { get; set; }

        public string ВнутреннийНомер { get; set; }

        public ОснованиеЗаключенияКонтрактаЕП? ОснованиеЗаключенияКонтрактаЕП { get; set; }

        public DateTime? ДатаЗаключения { get; set; }

        public СпецификацияLite Спецификация1 { get; set; } = new СпецификацияLite();

        public СпецификацияLite Спецификация2 { get; set; }

        public СпецификацияLite Спецификация3 { get; set; }

        public ПланОплатыКонтрактаLite ПланОплаты1 { get; set; } = new ПланОплатыКонтрактаLite();

        public ПланОплатыКонтрактаLite ПланОплаты2 { get; set; }

        public string СтатусПоставщика { get; set; }


        /// <summary>
        /// Builds a contract from one specification. As a side effect it overwrites ПланОплаты1's
        /// sum, subdivision and year with the specification's sum and subdivision and the
        /// conclusion year, so that plan is state shared with later steps such as AddОплата.
        /// спецификация must be non-null, because its fields are read before the null filter below.
        /// </summary>
        public Контракт CreateКонтрактПоСпецификации(СпецификацияLite спецификация)
        {
            var dateTimeSource = new DateTimeNowSource();
            // Without a conclusion date the current time is used, so both the contract date and
            // Год fall back to today.
            var date = ДатаЗаключения ?? dateTimeSource.GetDateTime();
            ПланОплаты1.СуммаВРублях = спецификация.Сумма;
            ПланОплаты1.Подразделение = спецификация.Подразделение;
            ПланОплаты1.Год = date.Year;

            // The cast selects the constructor overload taking ПоставщикВКонтракте when no
            // supplier was resolved.
            var контракт = Поставщик == null
                                ? new Контракт((ПоставщикВКонтракте)null, date)
                                : new Контракт(Поставщик, date);
            контракт.НомерДоговора = НомерКонтракта;
            контракт.ВнутреннийНомер = ВнутреннийНомер;
            контракт.ПредметКонтракта = спецификация.Описание;
            // A null or empty specification is filtered out, leaving the contract with no
            // specifications.
            контракт.Спецификации = new[] { спецификация }
                .Where(x => x != null && !x.IsEmpty()).Select(x => x.ToСпецификацияКонтракта()).ToList();
            // The contract price is the sum of its specifications, as the contract card keeps it.
            контракт.ЦенаКонтракта = контракт.GetСуммаПоСпецификациям();
            // Год was just set to the date's year, which is never zero, so IsEmpty is false here
            // and a non-null ПланОплаты1 always becomes the single explicit plan.
            контракт.ExplicitSpecifiedПланОплаты = new[] { ПланОплаты1 }
                .Where(x => x != null && !x.IsEmpty()).Select(x => x.ToПланОплатыКонтракта()).ToList();
            return контракт;
        }

        /// <summary>
        /// Order matters. ИНН is set on the contract supplier before EnrichПоставщик because
        /// enrichment looks suppliers up by ИНН, and the КПП and status setters run after it, so
        /// the row's own values are written last over whatever was copied.
        /// </summary>
        public Закупка ToЗакупка(
             Заказчик заказчик, СпособЗакупки способЗакупки, IList<Поставщик> всеПоставщики)
        {
            var контракт = CreateКонтрактПоСпецификации(Спецификация1);
            // A single stage runs from the conclusion date to the completion deadline, and either
            // end may be null. With neither date, no stage is added and AddИИ later receives null.
            if (СрокИсполнения.HasValue || ДатаЗаключения.HasValue)
                контракт.ЭтапыИсполнения.Add(
                    new ЭтапИсполненияВКонтракте
                    {
                        StartDate = ДатаЗаключения,
                        EndDate = СрокИсполнения
                    });

            var поставщик = контракт.Поставщики.FirstOrDefault();
            if (поставщик != null)
            {
                // An ИНН that fails ИННChecker is ignored, leaving the supplier's existing ИНН as
                // it was.
                if (ИННChecker.IsValid(ПоставщикИнн))
                    поставщик.ИНН = ПоставщикИнн;

                if (!string.IsNullOrWhiteSpace(ПоставщикАдрес))
                {
                    // The trimmed address fills both the location and the legal address.
                    var адрес = ПоставщикАдрес.Trim();
                    поставщик.АдресМестаНахождения = адрес;
                    поставщик.Юр_адрес = адрес;
                }

                ApplyСтатусПоставщика(поставщик);
            }

            контракт.ИКЗДляПрямогоДоговора = ИКЗ;

            var закупка = new Закупка(способЗакупки, заказчик, контракт);

            // Only 44-ФЗ purchases get a basis; a row without one falls back to ЗакупкиДо600.
            if (способЗакупки.Закон == Закон.ФЗ_44)
                закупка.ОснованиеЗаключенияКонтрактаЕП =
                    ОснованиеЗаключенияКонтрактаЕП ?? Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600;

            EnrichПоставщик(закупка, всеПоставщики);
            ApplyКппПоставщика(поставщик);
            ApplyКппКрупнейшегоНалогоплательщика(поставщик);
            ApplyСтатусПоставщика(поставщик);

            // Execution documents are created only when the row has a delivered or paid amount.
            // With only Оплачено, AddПоставка returns null and the payment is recorded without a
            // linked delivery.
            if (Поставлено.HasValue || Оплачено.HasValue)
            {
                var ии = AddИИ(закупка.Контракт);
                var поставка = AddПоставка(закупка, ии);

                AddОплата(закупка, ии, поставка);
            }


            return закупка;
        }

        private void ApplyКппПоставщика(ПоставщикВКонтракте поставщик)
        {
            if (поставщик != null && !string.IsNullOrWhiteSpace(ПоставщикКпп))
                поставщик.КПП = ПоставщикКпп.Trim();
        }

        private void ApplyКппКрупнейшегоНалогоплательщика(ПоставщикВКонтракте поставщик)
        {
            if (поставщик != null && !string.IsNullOrWhiteSpace(ПоставщикКппКрупнейшегоНалогоплательщика))
                поставщик.КппКрупнейшегоНалогоплательщика = ПоставщикКппКрупнейшегоНалогоплательщика.Trim();
        }

        private void ApplyСтатусПоставщика(ПоставщикВКонтракте поставщик)
        {
            if (поставщик != null && !string.IsNullOrEmpty(СтатусПоставщика))
                поставщик.ApplyСтатусПоставщикаFlags(ConvertСтатусПоставщика(СтатусПоставщика));
        }

        /// <summary>
        /// Checks substrings of the lowercased status in a fixed order and returns the first hit as
        /// a single flag. A status mentioning both "малого" and "микро" therefore yields СМП, not
        /// Микропредприятие, and a status with no hit yields None.
        /// </summary>
        private static СтатусПоставщикаFlags ConvertСтатусПоставщика(string статусПоставщика)
        {
            bool Match(string pattern) => статусПоставщика.ToLowerInvariant().Contains(pattern);
            if (Match("малого")) return СтатусПоставщикаFlags.СМП;
            if (Match("среднего")) return СтатусПоставщикаFlags.ССП;
            if (Match("социально")) return СтатусПоставщикаFlags.СОНО;
            if (Match("исправительной")) return СтатусПоставщикаFlags.УчреждениеИсправительнойСистемы;
            if (Match("инвалид")) return СтатусПоставщикаFlags.ОрганизацияИнвалидов;
            if (Match("микро")) return СтатусПоставщикаFlags.Микропредприятие;
            return СтатусПоставщикаFlags.None;
        }

        /// <summary>
        /// Creates one execution record bound to the first stage, which is null when ToЗакупка
        /// added none, and registers it on the contract before any documents are attached.
        /// </summary>
        private ИнформацияОбИсполнении AddИИ(Контракт контракт)
        {
            var ии = new ИнформацияОбИсполнении(контракт.ЭтапыИсполнения.FirstOrDefault());
            контракт.AddИнформацияОбИсполнении(ии);
            return ии;
        }

        private void AddОплата(Закупка закупка, ИнформацияОбИсполнении ии, ДокументОПоставке поставка)
        {
            if (!Оплачено.HasValue)
                return;

            // The payment is dated by the contract's conclusion date and carries the paid amount.
            var оплата = new ДокументОбОплате
            {
                Дата = закупка.Контракт.ДатаЗаключения,
                ФактическиОплачено = Оплачено.Value
            };

            // КБК code, article code and funding source are each taken from ПланОплаты1 and, only
            // when that value is null, from ПланОплаты2. For example, a plan 1 with an article but
            // no КБК gives plan 2's КБК together with plan 1's article.
            var кбк = ПланОплаты1?.КБК ?? ПланОплаты2?.КБК;
            var код = кбк?.Код;
            var статья = ПланОплаты1?.Статья?.Код ?? ПланОплаты2?.Статья?.Код;
            var спецификация = закупка.Контракт.Спецификации.FirstOrDefault();
            var подразделение = спецификация?.Подразделение;
            var источник = ПланОплаты1?.ИсточникФинансирования ?? ПланОплаты2?.ИсточникФинансирования;

            // The four values form one detail line; the subdivision comes from the first contract
            // specification, not from the plans.
            оплата.SetSingleДетализация(код, статья, подразделение, источник);

            if (поставка != null)
                оплата.ДокументыОПоставке.Add(поставка);

            ии.AddДокументОбИсполнении(оплата);
        }

        /// <summary>
        /// Returns null when nothing was delivered or the contract has no specification, since the
        /// delivered amount has to be tied to a specification's GUID.
        /// </summary>
        private ДокументОПоставке AddПоставка(Закупка закупка, ИнформацияОбИсполнении ии)
        {
            if (!Поставлено.HasValue)
                return null;

            var спецификация = закупка.Контракт.Спецификации.FirstOrDefault();
            if (спецификация == null)
                return null;

            var поставка = new ДокументОПоставке
            {
                Дата = закупка.Контракт.ДатаЗаключения,
                ДатаПодписания = закупка.Контракт.ДатаЗаключения,
            };

            // The whole delivered sum is attributed to the first specification.
            var объем = new ОбъемПоставленногоТовара { GuidСпецификации = спецификация.GUID, ПоставленоНаСумму = Поставлено };
            поставка.ОбъемыПоСпецификациям.Add(объем);

            ии.AddДокументОбИсполнении(поставка);
            return поставка;
        }

        /// <summary>
        /// For each contract supplier with a non-empty ИНН, copies data from the first known
        /// supplier whose ИНН is exactly equal, using CopyWithoutIdTo. Suppliers without an ИНН or
        /// without a match are left alone by this step.
        /// </summary>
        private void EnrichПоставщик(Закупка закупка, IList<Поставщик> всеПоставщики)
        {
            foreach (var п in закупка.Контракт.Поставщики)
            {
                if (!string.IsNullOrEmpty(п.ИНН))
                {
                    var поставщикИзБД = всеПоставщики.FirstOrDefault(x => x.ИНН == п.ИНН);
                    if (поставщикИзБД != null) поставщикИзБД.CopyWithoutIdTo(п);
                }
            }
        }
    }

    /// <summary>
    /// Pairs one basis value with its description and the tokens that identify it; ToString shows
    /// the value followed by its keys in brackets.
    /// </summary>
    internal sealed class ОснованиеЗаключенияКонтрактаЕПRule
    {
        public ОснованиеЗаключенияКонтрактаЕП Value { get; set; }
        public string Description { get; set; }
        public IReadOnlyCollection<string> Keys { get; set; }

        public override string ToString()
        {
            return $"{Value} - [{string.Join(", ", Keys)}]";
        }
    }

    internal static class ОснованиеЗаключенияКонтрактаЕПRuleHelper
    {
        /// <summary>
        /// This builds match keys for every nonzero enum value from its description (a value with
        /// two names, such as МалыйЗакуп = ЗакупкиДо600, once). Values whose
        /// article numbers coincide, in the same order, are grouped. Words shared by all members of
        /// the group are removed, and the remaining words become extra keys. For example, two
        /// grounds both citing "п. 4 ч. 1 ст. 93" share the keys 4, 1, 93, and each adds only the
        /// words that set it apart. A value alone in its group is keyed by numbers only.
        /// </summary>
        public static IReadOnlyCollection<ОснованиеЗаключенияКонтрактаЕПRule> BuildRules()
        {
            // GetValues lists an aliased value once per name, so Distinct keeps one entry per
            // underlying value; the zero value is skipped.
            var sources = Enum.GetValues(typeof(ОснованиеЗаключенияКонтрактаЕП))
                .Cast<ОснованиеЗаключенияКонтрактаЕП>()
                .Distinct()
                .Where(x => (int)x != 0)
                .Select(x => new
                {
                    Value = x,
                    Description = x.GetDescription(),
                    NumberTokens = ExtractNumberTokens(x.GetDescription()),
                    WordTokens = ExtractWordTokens(x.GetDescription())
                })
                .ToList();

            // The group key joins number tokens in their order, so "4|1|93" and "1|4|93" fall into
            // different groups. Every description without any п/ч/ст number gets the empty key,
            // and all of these form one shared group.
            var duplicateGroups = sources
                .GroupBy(x => string.Join("|", x.NumberTokens))
                .ToList();

            var result = new List<ОснованиеЗаключенияКонтрактаЕПRule>();

            foreach (var group in duplicateGroups)
            {
                var entries = group.ToList();
                // Intersecting the members' word lists one after another leaves only the words
                // that every member has.
                var commonWords = entries.Count > 1
                    ? entries
                        .Select(x => x.WordTokens)
                        .Aggregate((left, right) => left.Intersect(right).ToList())
                    : new List<string>();

                foreach (var entry in entries)
                {
                    var keys = entry.NumberTokens.ToList();

                    if (entries.Count > 1)
                        keys.AddRange(entry.WordTokens.Except(commonWords));

                    result.Add(new ОснованиеЗаключенияКонтрактаЕПRule
                    {
                        Value = entry.Value,
                        Description = entry.Description,
                        Keys = keys.Distinct().ToList().AsReadOnly()
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Produces the token set of arbitrary text: every number with its comma turned into a dot,
        /// plus every Latin or Cyrillic word of two or more letters. For "п. 4, ч. 1 ст. 93" this
        /// gives 4, 1, 93 and ст, because the one-letter п and ч are dropped.
        /// </summary>
        public static HashSet<string> ExtractTokens(string value)
        {
            var normalized = NormalizeText(value);

            var numbers = Regex.Matches(normalized, @"\d+(?:[.,]\d+)?")
                .Cast<Match>()
                .Select(x => x.Value.Replace(',', '.'));

            var words = Regex.Matches(normalized, @"[а-яa-z]+")
                .Cast<Match>()
                .Select(x => x.Value)
                .Where(x => x.Length > 1);

            return new HashSet<string>(numbers.Concat(words));
        }

        /// <summary>
        /// Captures only numbers that follow a п, ч or ст marker, with an optional dot and spaces.
        /// The marker must stand at the start or after whitespace. "п. 4 ч. 1 ст. 93" gives 4, 1
        /// and 93, and a repeated number is kept once.
        /// </summary>
        private static List<string> ExtractNumberTokens(string description)
        {
            var normalized = NormalizeText(description);

            return Regex.Matches(normalized, @"(?:^|\s)(?:п|ч|ст)\.?\s*(\d+(?:[.,]\d+)?)")
                .Cast<Match>()
                .Select(x => x.Groups[1].Value.Replace(',', '.'))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Keeps every word except the three markers, including other one-letter words, each listed
        /// once.
        /// </summary>
        private static List<string> ExtractWordTokens(string description)
        {
            var normalized = NormalizeText(description);
            var exclude = new List<string> { "п", "ч", "ст" };

            return Regex.Matches(normalized, @"[а-яa-z]+")
                .Cast<Match>()
                .Select(x => x.Value)
                .Where(x => !exclude.Contains(x))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Lowercases the text, folds ё into е, replaces each run of characters other than letters,
        /// digits, dots and commas with one space, then collapses spaces and trims. For example,
        /// "Ст.93 (п.4)" becomes "ст.93 п.4".
        /// </summary>
        private static string NormalizeText(string value)
        {
            var normalized = value.ToLowerInvariant().Replace('ё', 'е');
            normalized = Regex.Replace(normalized, @"[^\p{L}\p{Nd}\.,]+", " ");
            normalized = Regex.Replace(normalized, @"\s+", " ").Trim();
            return normalized;
        }
    }


    public class ПланОплатыКонтрактаLite
    {
        public Статья Статья { get; set; }

        public КБК КБК { get; set; }

        public int Год { get; set; }

        public ИсточникФинансирования ИсточникФинансирования { get; set; }

        public Подразделение Подразделение { get; set; }

        public string Примечание { get; set; }

        public decimal СуммаВРублях { get; set; }

        public int? Месяц { get; set; }

        public int? ОплатаИзБюджета { get; set; }

        public DateTime? Этап { get; set; }

        public decimal? ЗначениеНДС { get; set; }

        public СпособРасчетаНДС СпособРасчетаНДС { get; set; }

        /// <summary>
        /// ОплатаИзБюджета maps to ГодИзБюджета and Этап becomes the end date of the stage key. An
        /// НДС object is created even when both of its values are unset.
        /// </summary>
        public ПланОплатыКонтракта ToПланОплатыКонтракта()
        {
            var planOplatyKontrakta = new ПланОплатыКонтракта
            {
                Год = Год,
                Статья = Статья,
                КБК = КБК,
                ИсточникФинансирования = ИсточникФинансирования,
                Подразделение = Подразделение,
                Месяц = Месяц,
                ГодИзБюджета = ОплатаИзБюджета,
                Примечание = Примечание,
                НДС = new НДС { ЗначениеНДС = ЗначениеНДС, СпособРасчетаНДС = СпособРасчетаНДС },
                СуммаВРублях = СуммаВРублях,
                ЭтапKey = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey { EndDate = Этап }
            };
            return planOplatyKontrakta;
        }

        /// <summary>
        /// True only when every field still has its default value, with СпособРасчетаНДС compared
        /// against zero. Setting any single field, even Год alone, makes the plan non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Статья == null && КБК == null && Год == 0 && ИсточникФинансирования == null &&
                   Подразделение == null &&
                   Примечание == null && СуммаВРублях == 0 && Месяц == null && ОплатаИзБюджета == null &&
                   Этап == null
                   && ЗначениеНДС == null && СпособРасчетаНДС == 0;
        }
    }
}
