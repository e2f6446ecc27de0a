/*
 * Maps the columns of an Excel sheet onto direct-contract import records and turns each cell into
 * a domain value. The law passed to ImportПрямыеДоговоры is stored in _закон before Run executes.
 * It picks the example file name and whether the single-supplier basis column is added to the
 * mapping. Run first reloads the article, funding-source and department lookup caches from their
 * services, so the Convert* callbacks registered in GetPropertyInfoList search current data. Each
 * converter returns success with null for a blank cell and returns a failure carrying the original
 * cell object and a readable message for bad input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Справочники;
using Costs.Presentation.ИмпортОплат;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using MirivexStandardClr = Mirivex.Clr.Standard;

namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    /// <summary>
    /// Excel import presenter for direct contracts. The rows it produces are
    /// ImportedПрямойДоговорData, filled through the column bindings declared in
    /// GetPropertyInfoList.
    /// </summary>
    public class ПрямойДоговорCustomizableImportFromExcelPresenter : CustomizableImportFromExcelPresenter<ImportedПрямойДоговорData>
    {
        /// <summary>
        /// Built only on the first unit-of-measure lookup, so the unit list from okeiService is not
        /// loaded when no such column is converted.
        /// </summary>
        private readonly Lazy<ЕдиницаИзмеренияSearchCache> _едИзмSearchCache;
        /// <summary>
        /// Gets its cache from the injected factory on the first country lookup.
        /// </summary>
        private readonly Lazy<СтранаSearchCache> _странаSearchCache;
        private readonly IEntityService<Статья> _статьяEntityService;
        private readonly IИсточникФинансированияService _источникФинансированияEntityService;
        private readonly IEntityService<Подразделение> _подразделениеEntityService;
        /// <summary>
        /// Set by ImportПрямыеДоговоры. If Run is called directly, it keeps its last value, which
        /// is the enum default before any call.
        /// </summary>
        private Закон _закон;
        /// <summary>
        /// Built once per presenter; ConvertОснованиеЕП matches cell tokens against these rules.
        /// </summary>
        private readonly IReadOnlyCollection<ОснованиеЗаключенияКонтрактаЕПRule> _основаниеЗаключенияКонтрактаЕПRules;
        /// <summary>
        /// This cache and the next two start empty and are filled by ResetCache on every Run.
        /// </summary>
        private readonly СтатьяSearchCache _статьяCacheProvider = new СтатьяSearchCache();
        private readonly ИсточникФинансированияSearchCache _источникФинансированияSearchCache = new ИсточникФинансированияSearchCache();
        private readonly ПодразделениеSearchCache _подразделениеSearchCache = new ПодразделениеSearchCache();

        public ПрямойДоговорCustomizableImportFromExcelPresenter(
            ICustomizableImportFromExcelView view,
            IMessageView messageView,
            IEntityService<Статья> статьяEntityService,
            IИсточникФинансированияService источникФинансированияEntityService,
            IEntityService<Подразделение> подразделениеEntityService,
            Domain.ReadonlyСправочники.OkeiService okeiService,
            Func<СтранаSearchCache> странаSearchCacheProvider)
            : base(view, messageView)
        {
            // The factory delegates defer the expensive setup to the first Value access instead of
            // doing it at construction.
            _едИзмSearchCache = new Lazy<ЕдиницаИзмеренияSearchCache>(() => new ЕдиницаИзмеренияSearchCache(okeiService));
            _странаSearchCache = new Lazy<СтранаSearchCache>(странаSearchCacheProvider);
            _статьяEntityService = статьяEntityService;
            _источникФинансированияEntityService = источникФинансированияEntityService;
            _подразделениеEntityService = подразделениеEntityService;
            _основаниеЗаключенияКонтрактаЕПRules = ОснованиеЗаключенияКонтрактаЕПRuleHelper.BuildRules();

            // Shows the example-download action and wires its handler, so the user can fetch a
            // template matching the current law.
            view.DownloadExampleVisible = true;
            view.DownloadExampleClick += View_DownloadExampleClick;
        }

        /// <summary>
        /// Stores the law first because the column set and the example file name depend on it, then
        /// runs the import.
        /// </summary>
        public IList<ImportedПрямойДоговорData> ImportПрямыеДоговоры(Закон закон)
        {
            _закон = закон;

            return Run();
        }

        /// <summary>
        /// Copies the bundled template from the "Отчеты/Шаблоны" folder next to the executing
        /// assembly to a place the user picks. A missing template gives a specific warning, and any
        /// other exception gives a generic one.
        /// </summary>
        private void View_DownloadExampleClick(object sender, EventArgs e)
        {
            try
            {
                // The suggested file name is the same name used to locate the template, so the
                // saved copy keeps it.
                var dialog = new SaveFileDialog { DefaultExt = "xlsx", Filter = "xlsx|*.xlsx", FileName = GetExampleFileName() };
                using (dialog)
                {
                    string relativePath = Path.Combine("Отчеты", "Шаблоны", GetExampleFileName());
                    string sourcePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), relativePath);

                    // Checking first lets a deleted template give its own message instead of the
                    // generic failure below.
                    if (!File.Exists(sourcePath))
                    {
                        messageView.Warning("Файл с примером не найден. Возможно он был случайно удален", null);
                        return;
                    }

                    // The read-only stream is disposed once FilePresenter has written it out.
                    using (var fileStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
                        new FilePresenter(dialog).СохранитьПотокКак(fileStream);
                }
            }
            catch
            {
                messageView.Warning("Не удалось сохранить файл", null);
            }
        }

        /// <summary>
        /// Every law other than ФЗ_44 gets the 223-FZ example.
        /// </summary>
        internal string GetExampleFileName()
        {
            return _закон != Закон.ФЗ_44
                       ? $"Прямые договоры 223-ФЗ (пример).xlsx"
                       : $"Прямые договоры 44-ФЗ (пример).xlsx";
        }


        protected override bool UseFullRowValidation { get { return true; } }

        /// <summary>
        /// Сбросит все кэши, чтобы они были актуалны
        /// </summary>
        private void ResetCache()
        {
            // Reloads all three lookup caches from their services, so the converters see current
            // articles, funding sources and departments rather than the state from an earlier run.
            _статьяCacheProvider.Refresh(_статьяEntityService.GetAll());
            _источникФинансированияSearchCache.Refresh(_источникФинансированияEntityService.GetAll());
            _подразделениеSearchCache.Refresh(_подразделениеEntityService.GetAll());
        }


        /// <summary>
        /// Column mapping is never rejected by this override, whatever columns are matched or left
        /// unmatched.
        /// </summary>
        protected override MirivexStandardClr.ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return MirivexStandardClr.ValidationResult.Ok;
        }

        protected override PropertyInfoList GetPropertyInfoList()
        {
            // Each Bind/BindString starts a new field, and the Description and guess rules after
            // it apply to that field. Header rules match column titles, and the Data rules ("ООО",
            // "ИП") guess the supplier column from cell contents. The supplier КПП rule has a
            // negative lookahead, so a header like "КПП крупнейшего налогоплательщика" is guessed
            // only for the largest-taxpayer field and not for both. Номер контракта and Внутренний
            // номер are trimmed and capped at 100 characters. Статья, Поставлено, Оплачено and
            // Статус поставщика have no regex guess rule here.
            var builder = new PropertyInfoListBuilder<ImportedПрямойДоговорData>{AddExactGuessRuleAutomatically = true}
                              .Bind(x => x.Поставщик)
                              .ConvertFunc(ConvertПоставщик)
                              .Description("Поставщик")
                              .RegexGuessRule("поставщик.*", SearchLocation.Header)
                              .RegexGuessRule("контрагент.*", SearchLocation.Header)
                              .RegexGuessRule("ООО", SearchLocation.Data)
                              .RegexGuessRule("ИП", SearchLocation.Data)

                              .BindString(x => x.ПоставщикИнн)
                              .Description("ИНН поставщика")
                              .RegexGuessRule(@"\W*ИНН\W*", SearchLocation.Header)


                              .Bind(x => x.ПоставщикКппКрупнейшегоНалогоплательщика)
                              .ConvertFunc(ConvertКппКрупнейшегоНалогоплательщика)
                              .Description("КПП крупнейшего налогоплательщика")
                              .RegexGuessRule("КПП.*крупнейшего.*налогоплательщика", SearchLocation.Header)

                              .BindString(x => x.ПоставщикКпп)
                              .Description("КПП поставщика")
                              .RegexGuessRule(@"^КПП(?!.*крупнейшего.*налогоплательщика).*$", SearchLocation.Header)
                              .RegexGuessRule(@"КПП.*поставщик", SearchLocation.Header)

                              .BindString(x => x.ПоставщикАдрес)
                              .Description("Адрес поставщика")
                              .RegexGuessRule(@"^Адрес", SearchLocation.Header)
                              .RegexGuessRule(@"Местонахожден.*поставщик.*", SearchLocation.Header)

                              .BindNullableDate(x => x.СрокИсполнения)
                              .Description("Срок исполнения")
                              .RegexGuessRule(@"^Срок исполнения", SearchLocation.Header)

                              .BindStringTrimmed(x => x.НомерКонтракта, 100)
                              .Description("Номер контракта")
                              .RegexGuessRule(@"№.*документ.*", SearchLocation.Header)
                              .RegexGuessRule(@"№ договора", SearchLocation.Header)
                              .RegexGuessRule(@"№.*контракт.*", SearchLocation.Header)
                              .RegexGuessRule(@"N.*документ.*", SearchLocation.Header)
                              .RegexGuessRule(@"N.*контракт.*", SearchLocation.Header)
                              .RegexGuessRule(@"Номер договора", SearchLocation.Header)

                              .BindStringTrimmed(x => x.ВнутреннийНомер, 100)
                              .Description("Внутренний номер контракта")
                              .RegexGuessRule("Внутренний номер", SearchLocation.Header)

                              .BindNullableDate(x => x.ДатаЗаключения)
                              .Description("Дата заключения")
                              .RegexGuessRule(@"дата*", SearchLocation.Header)

                              .BindString(x => x.Спецификация1.Описание)
                              .Description("Наименование")
                              .RegexGuessRule(@"^название", SearchLocation.Header)
                              .RegexGuessRule(@"^наименование закупки", SearchLocation.Header)
                              .RegexGuessRule(@"описание", SearchLocation.Header)
                              .RegexGuessRule(@"^предмет", SearchLocation.Header)
                              .RegexGuessRule(@"^краткое наименование", SearchLocation.Header)

                              .Bind(x => x.Спецификация1.Сумма)
                              .ConvertFunc(ConvertСумма)
                              .Description("Сумма")
                              .RegexGuessRule(@"сумма.*", SearchLocation.Header)
                              .RegexGuessRule(@"цена.*", SearchLocation.Header)

                              .BindNullableDecimal(x => x.Спецификация1.Количество)
                              .Description("Количество")
                              .RegexGuessRule(@"количество", SearchLocation.Header)
                              .RegexGuessRule(@"кол-во", SearchLocation.Header)

                              .Bind(x => x.Спецификация1.ЕдиницаИзмерения)
                              .Description("Единица измерения")
                              .ConvertFunc(ConvertЕдиницаИзмерения)
                              .RegexGuessRule(@"ед.*изм", SearchLocation.Header)

                              .Bind(x => x.Спецификация1.Подразделение)
                              .Description("Подразделение")
                              .ConvertFunc(ConvertПодразделение)
                              .RegexGuessRule("подразделение", SearchLocation.Header)

                              .Bind(x => x.ПланОплаты1.КБК)
                              .ConvertFunc(ConvertКБК)
                              .Description("КБК")
                              .RegexGuessRule(@"КБК(\s|$)", SearchLocation.Header)

                              .Bind(x => x.ПланОплаты1.Статья)
                              .ConvertFunc(ConvertСтатья)
                              .Description("Статья")

                              .Bind(x => x.ПланОплаты1.ИсточникФинансирования)
                              .ConvertFunc(ConvertИсточникФинансирования)
                              .Description("Источник финансирования")
                              .RegexGuessRule(@"бюджет", SearchLocation.Header)
                              .RegexGuessRule(@"ИФО", SearchLocation.Header)
                              .RegexGuessRule(@"финансир", SearchLocation.Header)

                              .Bind(x => x.ИКЗ)
                              .Description("ИКЗ")
                              .ConvertFunc(ConvertИКЗ)
                              .RegexGuessRule(@"ИКЗ", SearchLocation.Header)
                              .RegexGuessRule("Идентификационный код закупки", SearchLocation.Header)

                              .Bind(x => x.Поставлено)
                              .ConvertFunc(ConvertСумма)
                              .Description("Поставлено")

                              .Bind(x => x.Оплачено)
                              .ConvertFunc(ConvertСумма)
                              .Description("Оплачено")

                              .BindString(x => x.СтатусПоставщика)
                              .Description("Статус поставщика")
                              ;

            // The single-supplier basis column exists only for 44-FZ imports, so a 223-FZ mapping
            // never offers it.
            if (_закон == Закон.ФЗ_44)
            {
                builder.Bind(x => x.ОснованиеЗаключенияКонтрактаЕП)
                       .Description("Основание заключения контракта с ЕП")
                       .ConvertFunc(ConvertОснованиеЕП)
                       .RegexGuessRule(@"основание", SearchLocation.Header)
                       .RegexGuessRule(@"пункт", SearchLocation.Header)
                       .RegexGuessRule(@"93", SearchLocation.Header)
                       .RegexGuessRule(@"способ", SearchLocation.Header);
            }

            // Includes the conditional field when it was added above, since it was bound on the
            // same builder.
            return builder.InfoList;
        }

        /// <summary>
        /// The trimmed name has characters outside Windows-1251 replaced with '?' before the
        /// Поставщик entity is built. Its own validation errors become the failure message.
        /// </summary>
        private ConvertResult ConvertПоставщик(object obj)
        {
            // A cell of only spaces counts as empty here, so it yields no supplier instead of a
            // validation error.
            string str = ConvertHelper.ObjectToString(obj).Trim();

            if (str.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            var поставщик = new Поставщик(str.ReplaceNon1251CharsWithQuestionMark());
            var validation = поставщик.Validate();
            if (validation.HasErrors())
                return ConvertResult.Fail(obj, validation.ErrorsToString());

            return ConvertResult.Success(поставщик, obj);
        }

        /// <summary>
        /// Only surrounding whitespace is trimmed. "770101001" passes, while "7701 01001" or an
        /// 8-digit value fails.
        /// </summary>
        private ConvertResult ConvertКппКрупнейшегоНалогоплательщика(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj).Trim();

            if (str.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            if (!Regex.IsMatch(str, @"^\d{9}$"))
                return ConvertResult.Fail(obj, "КПП крупнейшего налогоплательщика должен состоять ровно из 9 цифр");

            return ConvertResult.Success(str, obj);
        }


        /// <summary>
        /// Looks the trimmed text up in the department cache filled by ResetCache. Text with no
        /// match fails and the message quotes it.
        /// </summary>
        private ConvertResult ConvertПодразделение(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj).Trim();
            if (str.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            Подразделение подразделение = _подразделениеSearchCache.Search(str);
            if (подразделение == null)
                return ConvertResult.Fail(obj, $"Не удалось найти подразделение с кодом: {str}");

            return ConvertResult.Success(подразделение, obj);
        }

        /// <summary>
        /// Same lookup pattern as departments, against the funding-source cache refreshed on each
        /// Run.
        /// </summary>
        private ConvertResult ConvertИсточникФинансирования(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj).Trim();
            if (str.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            ИсточникФинансирования источникФинансирования = _источникФинансированияSearchCache.Search(str);
            if (источникФинансирования == null)
                return ConvertResult.Fail(obj, $"Не удалось найти источник финансирования с кодом: {str}");

            return ConvertResult.Success(источникФинансирования, obj);
        }

        /// <summary>
        /// Only ordinary spaces are stripped before the digit check. For example, "0123 4567…" with
        /// spaces between groups collapses to a continuous digit string.
        /// </summary>
        private ConvertResult ConvertИКЗ(object obj)
        {
            string ikz = ConvertHelper.ObjectToString(obj);
            if (!string.IsNullOrEmpty(ikz))
                ikz = ikz.Replace(" ", ""); //аналитики часто используют длинный пробел для разделения при этом удаление дает 36 цифр

            // The pattern is not anchored, so it succeeds whenever 36 consecutive digits appear
            // anywhere in the text.
            if (Regex.IsMatch(ikz, @"\d{36}"))
                return ConvertResult.Success(ikz, obj);
            else
                return ConvertResult.Fail(obj, "ИКЗ должен состоять из 36 цифр");
        }

        /// <summary>
        /// Shared by Сумма, Поставлено and Оплачено. The culture-aware decimal conversion is tried
        /// first, and the grouped-number format is the fallback for text it rejects.
        /// </summary>
        private ConvertResult ConvertСумма(object obj, string format, IFormatProvider formatProvider)
        {
            // An empty cell (the sample's "Поставлено" or "Оплачено" left blank) is no sum, not 0.
            if (ConvertHelper.IsNull(obj))
                return ConvertResult.Success(null, obj);

            // The format argument is not passed on, so only the format provider affects this
            // attempt.
            var result = ConvertHelper.ConvertToDecimal(obj, formatProvider, null);

            if (result.Converted)
                return result;

            // From here on the cell is treated as text in the spaced-thousands form shown in the
            // error message.
            string text = ConvertHelper.ObjectToString(obj);

            if (!IsЕисСумма(text))
                return ConvertResult.Fail(obj, "Не удалось распознать сумму. Допустимый формат: 31 158.00");

            // Strips group separators and makes comma the decimal point. "31 158,00" becomes
            // "31158.00" and parses to 31158.00 under the invariant culture.
            text = text.Replace(" ", "").Replace("\u00A0", "").Replace(',', '.');

            decimal parsed;

            // Only a sign and a decimal point are allowed, so any leftover grouping or currency
            // text fails here.
            if (!decimal.TryParse(text, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out parsed))
                return ConvertResult.Fail(obj, "Не удалось распознать сумму. Допустимый формат: 31 158.00");

            return ConvertResult.Success(parsed, obj);
        }

        /// <summary>
        /// Accepts an optional sign, then either plain digits or 1–3 digits followed by groups of
        /// exactly three after a space or no-break space, then an optional fraction. "31 158.00"
        /// and "1234,5" match, while "12 34" fails. A comma always counts as the decimal mark, so
        /// "1,234" is read as 1.234.
        /// </summary>
        private static bool IsЕисСумма(string value)
        {
            return value != null && Regex.IsMatch(value, @"^[+-]?(?:\d{1,3}(?:[ \u00A0]\d{3})+|\d+)(?:[.,]\d+)?$");
        }

        /// <summary>
        /// Splits the cell into tokens and keeps every rule whose keys all appear among them.
        /// Exactly one such rule gives its Value. Several give an ambiguity error, and none gives a
        /// not-recognised error.
        /// </summary>
        private ConvertResult ConvertОснованиеЕП(object obj)
        {
            string value = ConvertHelper.ObjectToString(obj).Trim();

            if (value.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            var tokens = ОснованиеЗаключенияКонтрактаЕПRuleHelper.ExtractTokens(value);
            // A rule with keys {A} and another with {A, B} both match text containing A and B.
            // Sorting by key count puts the more specific rule first in the ambiguity message, but
            // it does not pick a winner.
            var matchedRules = _основаниеЗаключенияКонтрактаЕПRules
               .Where(rule => rule.Keys.All(tokens.Contains))
               .OrderByDescending(rule => rule.Keys.Count)
               .ToList();

            if (matchedRules.Count == 1)
                return ConvertResult.Success(matchedRules[0].Value, obj);

            if (matchedRules.Count > 1)
            {
                string variants = string.Join("; ", matchedRules.Select(x => x.Description));
                return ConvertResult.Fail(obj, $"Неоднозначное основание ЕП: {value}. Подходящие варианты: {variants}");
            }

            return ConvertResult.Fail(obj, $"Не удалось распознать основание ЕП: {value}");
        }

        /// <summary>
        /// Finds the article by the trimmed code in the cache loaded by ResetCache, and fails with
        /// the code in the message when nothing matches.
        /// </summary>
        private ConvertResult ConvertСтатья(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj).Trim();
            if (str.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            Статья статья = _статьяCacheProvider.Search(str);
            if (статья == null)
                return ConvertResult.Fail(obj, $"Не удалось найти статью с кодом: {str}");
            return ConvertResult.Success(статья, obj);
        }

        private ConvertResult ConvertКБК(object obj)
        {
            // Every whitespace character is removed, including those inside the code, so a code
            // split by spaces into groups is joined before the length check.
            string кбк = Regex.Replace(ConvertHelper.ObjectToString(obj), @"\s", "");
            if (кбк.IsNullOrEmpty())
                return ConvertResult.Success(null, obj);

            // The entity is built as the post-2016 КБК type, and the 20-character check is made on
            // its Код, not on the raw cell.
            var кбкEntity = new КБК(кбк)
                           {
                               ТипКБК = ТипКБК.После2016
                           };
            // The length check runs before entity validation, so a wrong-length code reports only
            // this message.
            if (кбкEntity.Код.Length != 20)
                return ConvertResult.Fail(obj,
                                          $"Код КБК должен состоять из {20} символов.");

            var validation = кбкEntity.Validate();
            if (validation.HasErrors())
                return ConvertResult.Fail(obj, validation.ErrorsToString());

            return ConvertResult.Success(кбкEntity, obj);
        }

        /// <summary>
        /// Unlike the other lookups, the text is not trimmed before the search. The first call
        /// creates the unit cache from okeiService.
        /// </summary>
        private ConvertResult ConvertЕдиницаИзмерения(object обхект)
        {
            string value = ConvertHelper.ObjectToString(обхект);
            if (value.IsNullOrEmpty())
                return ConvertResult.Success(null, обхект);
            var found = _едИзмSearchCache.Value.Search(value);
            if (found != null)
                return ConvertResult.Success(found, обхект);
            return ConvertResult.Fail(обхект, "Не удалось найти единицу измерения");
        }

        /// <summary>
        /// Same pattern as units, but the lookup goes through the country cache created by the
        /// injected factory on first use.
        /// </summary>
        private ConvertResult ConvertСтрана(object обхект)
        {
            string value = ConvertHelper.ObjectToString(обхект);
            if (value.IsNullOrEmpty())
                return ConvertResult.Success(null, обхект);
            var found = _странаSearchCache.Value.Search(value);
            if (found != null)
                return ConvertResult.Success(found, обхект);
            return ConvertResult.Fail(обхект, "Не удалось найти страну");
        }

        /// <summary>
        /// Tries the trimmed text as a КТРУ code first and as an ОКПД2 code second. The result
        /// records which one was used through UseКТРУ.
        /// </summary>
        private ConvertResult ConvertToОкпд2ИлиКтруПпз(object obj)
        {
            string data = ConvertHelper.ObjectToString(obj).Trim();
            if (Окпд2илиКтруFormat.IsValidКТРУ(data))
                return ConvertResult.Success(new Окпд2ИлиКтру { UseКТРУ = true, КТРУ = data }, obj);

            // GetОкпдLevel returns null for text that is not a recognised ОКПД2 code, so any
            // non-null level is accepted.
            if (Окпд2илиКтруFormat.GetОкпдLevel(data) != null)
                return ConvertResult.Success(new Окпд2ИлиКтру { UseКТРУ = false, ОКПД2 = data }, obj);

            return ConvertResult.Fail(obj, "Не удалось привести ни к КТРУ ни к ОКПД2");
        }

        /// <summary>
        /// Refreshes the lookup caches before every import so the converters see current data, then
        /// runs the base import.
        /// </summary>
        public override IList<ImportedПрямойДоговорData> Run()
        {
            ResetCache();
            return base.Run();
        }
    }
}
