/*
 * Maps spreadsheet columns onto a flat contract-specification row and turns each imported row into
 * a domain contract specification. The presenter registers a caption, header regexes for guessing
 * which column feeds each property, and an optional converter. The subdivision, unit and country
 * converters look cell text up in search caches that are built lazily on first use. VAT rate,
 * object type, national regime and classification code are parsed from the text directly. The
 * light row type then works out the quantity-as-text flag and the sum when it builds the domain
 * object; a smaller row type does the same for fewer fields and can report whether it is empty.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Helpers;
using Mirivex.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Окпд2ИлиКтруFormat = Costs.Decree.Dictionary.Окпд2илиКтруFormat;
using Costs.Decree;
using Costs.Decree.Dictionary;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    public class СпецификацияКонтрактаCustomizableImportFromExcelPresenter : CustomizableImportFromExcelPresenter<СпецификацияКонтрактаLight>
    {
        /// <summary>
        /// The caches are wrapped in Lazy so their data, such as the full subdivision list, is
        /// loaded only when a converter first reads Value; an import with no such column never
        /// loads it.
        /// </summary>
        readonly Lazy<ЕдиницаИзмеренияSearchCache> едИзмSearchCache;
        readonly Lazy<ПодразделенияSearchCache> подразделениеSearchCache;
        readonly Lazy<СтранаSearchCache> странаSearchCache;
        
        public СпецификацияКонтрактаCustomizableImportFromExcelPresenter(ICustomizableImportFromExcelView view, IEntityService<Подразделение> подразделенияRemoteService
            , IMessageView messageView, Domain.ReadonlyСправочники.OkeiService okeiService, Func<СтранаSearchCache> странаSearchCacheProvider) : base(view, messageView)
        {
            странаSearchCache = new Lazy<СтранаSearchCache>(странаSearchCacheProvider);
            // The cast to IEntityDictionaryService runs inside the factory, so a service without
            // that interface fails on the first subdivision lookup, not at construction.
            подразделениеSearchCache = new Lazy<ПодразделенияSearchCache>(() => new ПодразделенияSearchCache(((IEntityDictionaryService<Подразделение>)подразделенияRemoteService).GetAll()));
            едИзмSearchCache = new Lazy<ЕдиницаИзмеренияSearchCache>(() => new ЕдиницаИзмеренияSearchCache(okeiService));
        }

        /// <summary>
        /// Always returns Ok, so any column mapping is accepted, including one that leaves every
        /// property unmapped.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }

        /// <summary>
        /// Each binding gives a property, a caption and header patterns tried against column
        /// headers; properties with a ConvertFunc get their value from the converters below, the
        /// rest use the typed Bind helpers.
        /// </summary>
        protected override PropertyInfoList GetPropertyInfoList()
        {
            var builder = new PropertyInfoListBuilder<СпецификацияКонтрактаLight>();
            
            builder.BindNullableDecimal(x => x.Сумма)
                .Description("Сумма")
                .RegexGuessRule("Сумма", SearchLocation.Header);

            builder.BindDecimal(x => x.ЦенаЗаЕдиницу)
                .Description("Цена за единицу")
                .RegexGuessRule("Цена за единицу", SearchLocation.Header)
                .RegexGuessRule("Цена", SearchLocation.Header);

            // The negative lookahead rejects headers where "описание" follows the code name: "Код
            // ОКПД2" matches, but "ОКПД2 (описание)" does not, so a description column is not
            // taken as the code column.
            builder.Bind<Окпд2ИлиКтру>(x => x.Окпд2ИлиКтру)
                .Description("ОКПД2 или КТРУ")
                .ConvertFunc(ConvertToОкпд2ИлиКтруПпз)
                .RegexGuessRule(@"ОКПД(?!.*описание)", SearchLocation.Header)
                .RegexGuessRule(@"КТРУ(?!.*описание)", SearchLocation.Header);

            builder.Bind<Подразделение>(x => x.Подразделение)
                .Description("Подразделение")
                .ConvertFunc(ConvertПодразделение)
                .RegexGuessRule("подразделение", SearchLocation.Header);

            builder.Bind<ЕдиницаИзмерения>(x => x.ЕдиницаИзмерения)
                .Description("Единица измерения")
                .ConvertFunc(ConvertЕдиницаИзмерения)
                .RegexGuessRule("ед.*изм", SearchLocation.Header);

            builder.BindNullableDecimal(x => x.Количество)
                .RegexGuessRule("количество", SearchLocation.Header)
                .RegexGuessRule("кол-во", SearchLocation.Header);

            builder.BindString(x => x.КоличествоТекстом)
                .Description("Количество в текстовом виде")
                .RegexGuessRule("текстом", SearchLocation.Header)
                .RegexGuessRule("текстовом", SearchLocation.Header);

            // The two anchored patterns match only headers that begin with the word, while
            // "описание" may appear anywhere in the header.
            builder.BindString(x => x.Описание)
                .Description("Название")
                .RegexGuessRule(@"^название", SearchLocation.Header)
                .RegexGuessRule("описание", SearchLocation.Header)
                .RegexGuessRule(@"^наименование", SearchLocation.Header);


            builder.Bind<List<СтранаПроизводителяТовара>>(x => x.СтраныПроизводителяТовара)
                .Description("Страна")
                .RegexGuessRule("страна", SearchLocation.Header)
                .ConvertFunc(ConvertСтрана);

            builder.Bind<СтавкиНДС>(x => x.СтавкаНДС)
                .Description("Ставка НДС")
                .RegexGuessRule("ндс", SearchLocation.Header)
                .ConvertFunc(ConvertНДС);

            builder.Bind<ТипОбъектаЗакупки>(x => x.ТипОбъектаЗакупки)
                .Description("Тип объекта закупки")
                .RegexGuessRule("тип объекта закупки", SearchLocation.Header)
                .ConvertFunc(ConvertТипОбъектаЗакупки);

            builder.BindNullableInt64(x => x.PurchaseObjectSid)
                .Description("Идентификатор из извещения")
                .RegexGuessRule("Идентификатор", SearchLocation.Header);

            builder.Bind<ОграниченияПоНацРежиму?>(x => x.НацРежим)
                .Description("НацРежим")
                .RegexGuessRule("Нац режим", SearchLocation.Header)
                .ConvertFunc(ConvertНацРежим);


            return builder.InfoList;
        }



        /// <summary>
        /// Shared converter pattern: a blank cell succeeds with null, so an empty optional cell is
        /// not an error, while text the cache cannot resolve fails with a message for that cell.
        /// </summary>
        ConvertResult ConvertПодразделение(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj);

            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }

            var result = подразделениеSearchCache.Value.Search(str);
            if (result != null)
            {
                return ConvertResult.Success(result, obj);
            }
            else
            {
                return ConvertResult.Fail(obj, "Не удалось найти подразделение");
            }
        }


        ConvertResult ConvertЕдиницаИзмерения(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj);

            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }

            var result = едИзмSearchCache.Value.Search(str);
            if (result != null)
            {
                return ConvertResult.Success(result, obj);
            }
            else
            {
                return ConvertResult.Fail(obj, "Не удалось найти единицу измерения");
            }
        }

        ConvertResult ConvertСтрана(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj);

            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }

            // The cell may list several countries separated by commas or semicolons; each part is
            // searched on its own and unresolved parts are dropped. If the first part resolves and
            // the second does not, the result holds one country and still succeeds; it fails only
            // when no part resolves.
            var result = str.SplitString(',', ';')
                .Select(x =>
                {
                    return странаSearchCache.Value.Search(x);
                })
                .Where(x => x != null)
                .ToList();
            
            if (!result.Any())
            {
                return ConvertResult.Fail(obj, "Не удалось найти страну");
            }

            return ConvertResult.Success(result.Select(x => СтранаПроизводителяТовара.FromСтрана(x)).ToList(), obj);
        }

        ConvertResult ConvertНацРежим(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj);

            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            // Spaces are removed and case folded before the lookup, so the cell is compared with
            // lower-cased enum descriptions regardless of spacing or case in the cell.
            str = str.Replace(" ", "").ToLower();

            // The description-to-value map is rebuilt from the enum on every call rather than
            // cached.
            var Нацрежим = System.Enum.GetValues(typeof(ОграниченияПоНацРежиму)).Cast<ОграниченияПоНацРежиму>()
                .ToDictionary(c => c.GetDescription().ToLower(), c => c);

            if (!Нацрежим.ContainsKey(str))
            {
                return ConvertResult.Fail(obj, "Не удалось определить нац режим");
            }
            return ConvertResult.Success(Нацрежим[str], obj);
        }

        ConvertResult ConvertТипОбъектаЗакупки(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj);

            if (str.IsNullOrEmpty())
            {
                // A blank cell yields default(ТипОбъектаЗакупки) rather than null, because the
                // target property is not nullable.
                return ConvertResult.Success(default(ТипОбъектаЗакупки), obj);
            }

            str = str.Replace(" ", "").ToLower();

            // Only the first letter decides: "Товар", "товары" and "т" all give Товар, and text
            // starting with any other letter fails.
            if (str.StartsWith("т"))
            {
                return ConvertResult.Success(ТипОбъектаЗакупки.Товар, obj);
            }
            else if (str.StartsWith("р"))
            {
                return ConvertResult.Success(ТипОбъектаЗакупки.Работа, obj);
            }
            else if(str.StartsWith("у"))
            {
                return ConvertResult.Success(ТипОбъектаЗакупки.Услуга, obj);
            }

            return ConvertResult.Fail(obj, "Не удалось определить тип объекта закупки");
        }

        /// <summary>
        /// Keys are the normalized forms produced by ConvertНДС, so each rate is accepted both as a
        /// percent ("20") and as a fraction ("0.2"); "Без НДС" becomes "безндс" after spaces are
        /// removed and case is folded.
        /// </summary>
        static readonly Dictionary<string, СтавкиНДС> СтавкиНдсПоТексту = new Dictionary<string, СтавкиНДС>()
        {
            { "0", СтавкиНДС._0 },
            { "5", СтавкиНДС._5 },
            { "0.05", СтавкиНДС._5 },
            { "7", СтавкиНДС._7 },
            { "0.07", СтавкиНДС._7 },
            { "10", СтавкиНДС._10},
            { "0.1", СтавкиНДС._10},
            { "18", СтавкиНДС._18 },
            { "0.18", СтавкиНДС._18 },
            { "20", СтавкиНДС._20 },
            { "0.2", СтавкиНДС._20 },
            { "22", СтавкиНДС._22 },
            { "0.22", СтавкиНДС._22 },
            { "-", СтавкиНДС.БезНДС },
            { "безндс", СтавкиНДС.БезНДС },
        };

        ConvertResult ConvertНДС(object obj)
        {
            string str = ConvertHelper.ObjectToString(obj);

            if (str.IsNullOrEmpty())
            {
                // An empty cell means no VAT rather than a failed conversion.
                return ConvertResult.Success(СтавкиНДС.БезНДС, obj);
            }

            // Normalization trace: "20 %" becomes "20", and "0,2" becomes "0.2", both matching the
            // table.
            str = str.Replace(" ", "").Replace(',', '.').ToLower().TrimEnd('%');

            // Second check catches cells that held only spaces or a percent sign: " % " loses its
            // spaces, then the trailing "%", and ends up empty, giving БезНДС.
            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(СтавкиНДС.БезНДС, obj);
            }

            if (!СтавкиНдсПоТексту.TryGetValue(str, out СтавкиНДС ставкиНДС))
            {
                return ConvertResult.Fail(obj, "Не удалось определить ставку НДС");
            }
            return ConvertResult.Success(ставкиНДС, obj);
        }

        /// <summary>
        /// The text is tried as КТРУ first, so a string valid in both formats is always stored as
        /// КТРУ; only strings for which GetОкпдLevel returns a level are taken as ОКПД2.
        /// </summary>
        ConvertResult ConvertToОкпд2ИлиКтруПпз(object obj)
        {
            var str = ConvertHelper.ObjectToString(obj).Trim();

            if (Окпд2ИлиКтруFormat.IsValidКТРУ(str))
            {
                return ConvertResult.Success(new Окпд2ИлиКтру { UseКТРУ = true, КТРУ = str }, obj);
            }
            if(Окпд2ИлиКтруFormat.GetОкпдLevel(str) != null)
            {
                return ConvertResult.Success(new Окпд2ИлиКтру { UseКТРУ = false, ОКПД2 = str }, obj);
            }

            return ConvertResult.Fail(obj, "Не удалось привести ни к КТРУ ни к ОКПД2");
        }


    }

    /// <summary>
    /// Flat row filled by the import, one per spreadsheet line, before it is turned into a domain
    /// specification.
    /// </summary>
    public class СпецификацияКонтрактаLight
    {
        public List<СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; }
        public Подразделение Подразделение { get; set; }
        public decimal? Количество { get; set; }
        public string КоличествоТекстом { get; set; }
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public string Описание { get; set; }
        /// <summary>
        /// Сумма.
        /// </summary>
        public decimal? Сумма { get; set; }

        /// <summary>
        /// Цена за единицу.
        /// </summary>
        public decimal ЦенаЗаЕдиницу { get; set; }
        public Окпд2ИлиКтру Окпд2ИлиКтру { get; set; }
        public СтавкиНДС СтавкаНДС { get; set; }
        public ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }
        public long? PurchaseObjectSid { get; set; }
        public ОграниченияПоНацРежиму? НацРежим { get; set; }

        /// <summary>
        /// неколичество is copied to НевозможноОпределитьКоличество and also used in the sum. With
        /// no code at all the classifier falls back to ОКПД2 and both КТРУ and ОКПД stay null.
        /// </summary>
        public Domain.Контракты.СпецификацияКонтракта ToСпецификацияКонтракта(bool неколичество)
        {
            return new Domain.Контракты.СпецификацияКонтракта
            {
                СтраныПроизводителяТовара = СтраныПроизводителяТовара,
                Подразделение = Подразделение,
                Количество = Количество,
                КоличествоТекстом = КоличествоТекстом,
                ИспользоватьКоличествоТекстом = CalcИспользоватьКоличествоТекстов(),
                ЕдиницаИзмерения = ЕдиницаИзмерения,
                Описание = Описание,
                ЦенаЗаЕдиницу = ЦенаЗаЕдиницу,
                Сумма = CalcСумма(неколичество),
                СтавкаНДС = СтавкаНДС,
                ТипОбъектаЗакупки = ТипОбъектаЗакупки,
                НевозможноОпределитьКоличество = неколичество,
                КлассификаторКода = Окпд2ИлиКтру?.UseКТРУ ?? false ? КлассификаторКода.КТРУ : КлассификаторКода.ОКПД2,
                КТРУ = Окпд2ИлиКтру?.UseКТРУ ?? false ? Окпд2ИлиКтру.КТРУ : null,
                ОКПД = Окпд2ИлиКтру?.UseКТРУ == false ? Окпд2ИлиКтру.ОКПД2 : null,
                PurchaseObjectSid = PurchaseObjectSid,
                НацРежим = НацРежим
            };
        }

        /// <summary>
        /// True only when a text quantity is present and the numeric quantity is missing or exactly
        /// zero.
        /// </summary>
        private bool CalcИспользоватьКоличествоТекстов()
        {
            return !string.IsNullOrEmpty(КоличествоТекстом) && (Количество == null || Количество == 0);
        }

        /// <summary>
        /// Outside text-quantity mode the imported Сумма is ignored and the sum is price times
        /// quantity, rounded to two places away from zero. A missing quantity counts as 1 when
        /// неколичество is set and 0 otherwise. For example, price 10.005 with no quantity and
        /// неколичество true gives 10.01, and price 3.333 times quantity 3 gives 10.00.
        /// </summary>
        decimal CalcСумма(bool неколичество)
        {
            if (CalcИспользоватьКоличествоТекстов())
            {
                // In text-quantity mode with no imported sum, the calculation below still uses the
                // numeric quantity. If that quantity is 0 rather than null, the result is 0 even
                // when неколичество is set.
                if (Сумма == null)
                {
                    return Math.Round(ЦенаЗаЕдиницу * (Количество ?? (неколичество == true ? 1 : 0)), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Сумма is known to be non-null here, so the fallback to 0 never applies.
                    return Сумма ?? 0;
                }
            }
            else
            {
                return Math.Round(ЦенаЗаЕдиницу * (Количество ?? (неколичество == true ? 1 : 0)), 2, MidpointRounding.AwayFromZero);
            }
        }
    }

    /// <summary>
    /// Reduced row with a non-nullable sum taken as given. It also derives the medical-device flag.
    /// </summary>
    public class СпецификацияLite
    {
        public List<СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; }
        public Подразделение Подразделение { get; set; }
        public decimal? Количество { get; set; }
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public string Описание { get; set; }
        public decimal Сумма { get; set; }
        public Окпд2ИлиКтру Окпд2ИлиКтру { get; set; }
        /// <summary>
        /// МедИзделие reads the stored КТРУ string through Okpd2Helper.IsKtru directly rather than
        /// checking UseКТРУ. The classifier and code fields follow the same rules as in
        /// СпецификацияКонтрактаLight.
        /// </summary>
        public СпецификацияКонтракта ToСпецификацияКонтракта()
        {
            return new СпецификацияКонтракта
            {
                СтраныПроизводителяТовара = СтраныПроизводителяТовара,
                Подразделение = Подразделение,
                Количество = Количество,
                ЕдиницаИзмерения = ЕдиницаИзмерения,
                Описание = Описание,
                Сумма = Сумма,
                КлассификаторКода = Окпд2ИлиКтру?.UseКТРУ ?? false ? КлассификаторКода.КТРУ : КлассификаторКода.ОКПД2,
                КТРУ = Окпд2ИлиКтру?.UseКТРУ ?? false ? Окпд2ИлиКтру.КТРУ : null,
                ОКПД = Окпд2ИлиКтру?.UseКТРУ == false ? Окпд2ИлиКтру.ОКПД2 : null,
                МедИзделие = Okpd2Helper.IsKtru(Окпд2ИлиКтру?.КТРУ) ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие
            };
        }
        /// <summary>
        /// A row counts as empty only when every reference field and the quantity are null and the
        /// sum equals zero. An empty country list is not null, so a row holding one is not empty;
        /// decimal equality makes 0.00 count as zero.
        /// </summary>
        public bool IsEmpty()
        {
            return Object.Equals(СтраныПроизводителяТовара, null)
                && Object.Equals(Подразделение, null)
                && Object.Equals(Количество, null)
                && Object.Equals(ЕдиницаИзмерения, null)
                && Object.Equals(Описание, null)
                && Object.Equals(Сумма, decimal.Zero)
                && Object.Equals(Окпд2ИлиКтру, null);

        }

    }
}
