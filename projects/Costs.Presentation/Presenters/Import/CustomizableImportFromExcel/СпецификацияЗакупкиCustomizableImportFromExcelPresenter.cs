/*
 * Imports purchase specification rows from Excel into the flat СпецификацияЗакупкиLight type, then
 * turns each row into a СпецификацияЗакупки. GetPropertyInfoList binds columns to properties and
 * attaches converters that resolve cell text: subdivisions and units through lazily built search
 * caches, the procurement object type by its first letter, and ОКПД2/КТРУ codes by format. An
 * empty cell converts successfully to null or to a default, and a value that cannot be resolved
 * gives ConvertResult.Fail with a message. ToСпецификацияЗакупки then fills the domain object and
 * decides the classifier, the amount and whether the drug data is kept.
 */
using System;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;
using ЕдиницаИзмерения = Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения;
using static Costs.Decree.Dictionary.Окпд2илиКтруFormat;
using Costs.Controls;
using Costs.Decree;
using Costs.Decree.Dictionary;

namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    public class СпецификацияЗакупкиCustomizableImportFromExcelPresenter :
        CustomizableImportFromExcelPresenter<СпецификацияЗакупкиLight>
    {
        private readonly IDataSource<СпособЗакупки> способЗакупкиDataSource;
        private readonly Lazy<ЕдиницаИзмеренияSearchCache> едИзмSearchCache;
        private readonly Lazy<ПодразделенияSearchCache> подразделениеSearchCache;

        public СпецификацияЗакупкиCustomizableImportFromExcelPresenter(
            ICustomizableImportFromExcelView view,
            IEntityService<Подразделение> подразделенияRemoteService,
            IMessageView messageView,
            IDataSource<СпособЗакупки> способЗакупкиDataSource,
            OkeiService okeiService) : base(view, messageView)
        {
            // Both caches are wrapped in Lazy. The unit cache and the subdivision list from
            // подразделенияRemoteService.GetAll() are built only when a cell of that kind is first
            // converted, and they are reused for every later row.
            едИзмSearchCache = new Lazy<ЕдиницаИзмеренияSearchCache>(() => new ЕдиницаИзмеренияSearchCache(okeiService));
            this.способЗакупкиDataSource = способЗакупкиDataSource;
            подразделениеSearchCache = new Lazy<ПодразделенияSearchCache>(() => new ПодразделенияSearchCache(подразделенияRemoteService.GetAll()));
        }

        /// <summary>
        /// Every column mapping is accepted without further checks in this presenter.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }

        /// <summary>
        /// Bindings are listed in order, and each Description, ConvertFunc and RegexGuessRule
        /// refines the Bind before it. Several regexes on one property give alternative header
        /// patterns: Количество is guessed from headers containing "количество", "кол-во" or
        /// "объем"/"объём". Paths such as Лекарство.МНН rely on the Лекарство getter never
        /// returning null.
        /// </summary>
        protected override PropertyInfoList GetPropertyInfoList()
        {
            return new PropertyInfoListBuilder<СпецификацияЗакупкиLight>()
                   .BindNullableDecimal(x => x.Сумма).Description("Сумма")
                   .RegexGuessRule(@"Сумма", SearchLocation.Header)
                   .BindDecimal(x => x.ЦенаЗаЕдиницу)
                   .Description("Цена за единицу")
                   .RegexGuessRule(@"Цена за единицу", SearchLocation.Header)
                   .BindNullableDecimal(x => x.Количество)
                   .RegexGuessRule(@"количество", SearchLocation.Header)
                   .RegexGuessRule(@"кол-во", SearchLocation.Header)
                   .RegexGuessRule(@"объ[её]м", SearchLocation.Header)
                   .RegexGuessRule(@"Объем поставки в текущем году", SearchLocation.Header)
                   .Bind(x => x.ЕдиницаИзмерения).Description("Единица измерения")
                   .ConvertFunc(ConvertЕдиницаИзмерения)
                   .RegexGuessRule(@"ед.*изм", SearchLocation.Header)
                   .Bind(x => x.Окпд2ИлиКтру).Description("ОКПД2 или КТРУ")
                   .ConvertFunc(ConvertToОкпд2ИлиКтруПпз)
                   .RegexGuessRule(@"ОКПД(?!.*описание)", SearchLocation.Header)
                   .RegexGuessRule(@"КТРУ(?!.*описание)", SearchLocation.Header)
                   .Bind(x => x.Подразделение).Description("Подразделение")
                   .ConvertFunc(ConvertПодразделение)
                   .RegexGuessRule(@"подразделение", SearchLocation.Header)
                   .BindString(x => x.КоличествоТекстом).Description("Количество в текстовом виде")
                   .RegexGuessRule(@"текстом", SearchLocation.Header)
                   .RegexGuessRule(@"текстовом", SearchLocation.Header)
                   .BindString(x => x.Описание).Description("Название")
                   .RegexGuessRule(@"^название", SearchLocation.Header)
                   .RegexGuessRule(@"описание", SearchLocation.Header)
                   .RegexGuessRule(@"наименование", SearchLocation.Header)
                   .BindString(x => x.МинимальныеТребования).Description("Минимальные требования")
                   .RegexGuessRule(@"мин. требования", SearchLocation.Header)
                   .RegexGuessRule(@"Минимальные требования", SearchLocation.Header)
                   .BindStringTrimmed(x => x.Лекарство.МНН).Description("Лекарство.МНН")
                   .RegexGuessRule(@"мнн", SearchLocation.Header)
                   .RegexGuessRule(@"Международное непатентованное название", SearchLocation.Header)
                   .BindStringTrimmed(x => x.Лекарство.ЛекарственнаяФорма).Description("Лекарство.Лекарственная форма")
                   .RegexGuessRule(@"Лекарственная форма", SearchLocation.Header)
                   .BindStringTrimmed(x => x.Лекарство.ПолнаяФормаДозировки).Description("Лекарство.Полная форма дозировки")
                   .RegexGuessRule(@"дозировк", SearchLocation.Header)
                   .BindBool(x => x.Лекарство.ЖНВЛП).Description("Лекарство.ЖНВЛП")
                   .RegexGuessRule(@"ЖНВЛП", SearchLocation.Header)
                   .RegexGuessRule(@"жизненн", SearchLocation.Header)
                   .BindEmpty()
                   .RegexGuessRule(@"^№", SearchLocation.Header)
                   .BindEmpty()
                   .RegexGuessRule(@"Сумма", SearchLocation.Header)
                   .Bind(x => x.ТипОбъектаЗакупки).Description("Тип объекта закупки")
                   .RegexGuessRule(@"тип объекта закупки", SearchLocation.Header)
                   .ConvertFunc(ConvertТипОбъектаЗакупки)
                   .InfoList;
        }

        /// <summary>
        /// An empty cell succeeds with no subdivision. Other text is looked up through the cache,
        /// and an unknown value fails the cell with a message.
        /// </summary>
        private ConvertResult ConvertПодразделение(object obj)
        {
            var str = ConvertHelper.ObjectToString(obj);
            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            var подразделение = подразделениеSearchCache.Value.Search(str);
            if (подразделение != null)
            {
                return ConvertResult.Success(подразделение, obj);
            }
            return ConvertResult.Fail(obj, "Не удалось найти подразделение");
        }

        /// <summary>
        /// Spaces are removed and the text is lowercased, then only the first letter decides. For
        /// example, " Работа " becomes "работа" and gives Работа. An empty cell succeeds with the
        /// enum's default value, and text starting with any other letter fails.
        /// </summary>
        private ConvertResult ConvertТипОбъектаЗакупки(object obj)
        {
            var str = ConvertHelper.ObjectToString(obj);
            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(default(ТипОбъектаЗакупки), obj);
            }
            else
            {
                str = str.Replace(" ", "").ToLower();
                if (str.StartsWith("т"))
                {
                    return ConvertResult.Success(ТипОбъектаЗакупки.Товар, obj);
                }
                else if (str.StartsWith("р"))
                {
                    return ConvertResult.Success(ТипОбъектаЗакупки.Работа, obj);
                }
                else if (str.StartsWith("у"))
                {
                    return ConvertResult.Success(ТипОбъектаЗакупки.Услуга, obj);
                }
                return ConvertResult.Fail(obj, "Не удалось определить тип объекта закупки");
            }
        }

        /// <summary>
        /// Follows the same pattern as ConvertПодразделение: an empty cell gives null, otherwise
        /// the unit cache decides, and no match fails the cell.
        /// </summary>
        private ConvertResult ConvertЕдиницаИзмерения(object obj)
        {
            var str = ConvertHelper.ObjectToString(obj);
            if (str.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            var едИзм = едИзмSearchCache.Value.Search(str);
            if (едИзм != null)
            {
                return ConvertResult.Success(едИзм, obj);
            }
            return ConvertResult.Fail(obj, "Не удалось найти единицу измерения");
        }

        /// <summary>
        /// The trimmed value is tested as КТРУ first and only then as ОКПД2, so a value valid as
        /// КТРУ is always stored as КТРУ. A value with an ОКПД level is stored as ОКПД2, and
        /// anything else fails.
        /// </summary>
        private ConvertResult ConvertToОкпд2ИлиКтруПпз(object obj)
        {
            var value = ConvertHelper.ObjectToString(obj).Trim();
            if (Окпд2илиКтруFormat.IsValidКТРУ(value))
            {
                return ConvertResult.Success(new Окпд2ИлиКтру { UseКТРУ = true, КТРУ = value}, obj);
            }
            if (GetОкпдLevel(value) != null)
            {
                return ConvertResult.Success(new Окпд2ИлиКтру { UseКТРУ = false, ОКПД2 = value}, obj);
            }
            return ConvertResult.Fail(obj,"Не удалось привести ни к КТРУ ни к ОКПД2");
        }
    }

    /// <summary>
    /// Flat target of the Excel import. Reference fields are null when their cell was empty, and
    /// ToСпецификацияЗакупки turns a filled row into the domain object.
    /// </summary>
    public class СпецификацияЗакупкиLight
    {
        public string МинимальныеТребования { get; set; }
        public Подразделение Подразделение { get; set; }
        public decimal? Количество { get; set; }
        public string КоличествоТекстом { get; set; }
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public string Описание { get; set; }
        public decimal? Сумма { get; set; }
        public decimal ЦенаЗаЕдиницу { get; set; }
        public Окпд2ИлиКтру Окпд2ИлиКтру { get; set; }
        public ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }
        private ЛекарствоLite _лекарство;

        /// <summary>
        /// The value is created on first read, so the getter never returns null, even after null
        /// has been assigned. This lets the import write straight into Лекарство.МНН and the other
        /// drug paths.
        /// </summary>
        public ЛекарствоLite Лекарство
        {
            get { return _лекарство ?? (_лекарство = new ЛекарствоLite()); }
            set { _лекарство = value; }
        }

         /// <summary>
         /// неколичество is copied to НевозможноОпределитьКоличество and serves as the fallback
         /// quantity in CalcСумма. The unit cache is passed on to convert the drug data.
         /// </summary>
         public СпецификацияЗакупки ToСпецификацияЗакупки(bool неколичество, ЕдиницаИзмеренияSearchCache единицаИзмеренияSearchCache)
         {
             // КлассификаторКода is КТРУ only when UseКТРУ is true, and ОКПД2 otherwise, including
             // when no code was imported. КТРУ and ОКПД are each filled only under their own flag
             // value, so both are null when no code was imported. МедИзделие also requires
             // Okpd2Helper.IsKtru on the КТРУ.
             var спецификацияЗакупки = new СпецификацияЗакупки
             {
                 МинимальныеТребования = МинимальныеТребования,
                 Подразделение = Подразделение,
                 Количество = Количество,
                 КоличествоТекстом = КоличествоТекстом,
                 ИспользоватьКоличествоТекстом = CalcИспользоватьКоличествоТекстов(),
                 ЕдиницаИзмерения = ЕдиницаИзмерения,
                 Описание = Описание,
                 ЦенаЗаЕдиницу = ЦенаЗаЕдиницу,
                 ТипОбъектаЗакупки = ТипОбъектаЗакупки,
                 Сумма = CalcСумма(неколичество),
                 КлассификаторКода = this.Окпд2ИлиКтру?.UseКТРУ == true ? КлассификаторКода.КТРУ : КлассификаторКода.ОКПД2,
                 КТРУ = this.Окпд2ИлиКтру?.UseКТРУ == true ? this.Окпд2ИлиКтру.КТРУ : null,
                 ОКПД = this.Окпд2ИлиКтру?.UseКТРУ == false ? this.Окпд2ИлиКтру.ОКПД2 : null,
                 МедИзделие = this.Окпд2ИлиКтру?.UseКТРУ == true && Okpd2Helper.IsKtru(this.Окпд2ИлиКтру.КТРУ) ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие,
                 ЛекарственныйПрепаратContainer = new ЛекарственныйПрепаратContainer4Извещение { ЛекарственныйПрепарат = Лекарство.ToЛекарственныйПрепарат<ЛекарственныйПрепарат4Закупка>(единицаИзмеренияSearchCache) },
                 НевозможноОпределитьКоличество = неколичество
             };
             // Drug data is dropped when an ОКПД code is present and does not start with "21".
             // Rows with a КТРУ or with no code keep it. This must run before the next step so
             // that discarded drug data cannot supply the description.
             if (спецификацияЗакупки.ОКПД != null && !спецификацияЗакупки.ОКПД.StartsWith("21"))
             {
                 спецификацияЗакупки.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат = null;
             }
             // An empty Описание falls back to the drug's НаименованиеМНН, but only when the drug
             // data was kept.
             if (спецификацияЗакупки.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат != null && спецификацияЗакупки.Описание.IsNullOrEmpty())
             {
                 спецификацияЗакупки.Описание = спецификацияЗакупки.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.НаименованиеМНН;
             }
             return спецификацияЗакупки;
         }

        /// <summary>
        /// True when text quantity is present and the numeric Количество is null or zero.
        /// </summary>
        private bool CalcИспользоватьКоличествоТекстов()
        {
            return !string.IsNullOrEmpty(КоличествоТекстом) 
                && ((Количество == null) || (Количество == 0));
        }

        /// <summary>
        /// The imported Сумма is used only in the text-quantity case, and only when it is present.
        /// Otherwise the sum is recomputed as price times quantity, rounded to two places away from
        /// zero. When Количество is null, the factor is 1 if неколичество is set and 0 if not.
        /// </summary>
        private decimal CalcСумма(bool неколичество)
        {
            if (CalcИспользоватьКоличествоТекстов())
            {
                if (Сумма == null)
                {
                    // For example, ЦенаЗаЕдиницу 10.005 with Количество null and неколичество true
                    // gives 10.005 × 1, rounded to 10.01. With неколичество false the result is 0.
                    return Math.Round(ЦенаЗаЕдиницу * (Количество ?? (неколичество ? 1 : 0)), 2, MidpointRounding.AwayFromZero);
                }
                return Сумма.GetValueOrDefault();
            }
            else
            {
                // Any imported Сумма is ignored on this path. For example, Количество 3 at a price
                // of 2.335 gives 7.005, which rounds to 7.01.
                return Math.Round(ЦенаЗаЕдиницу * (Количество ?? (неколичество ? 1 : 0)), 2, MidpointRounding.AwayFromZero);
            }
        }
    }

    /// <summary>
    /// Result of ConvertToОкпд2ИлиКтруПпз. UseКТРУ tells which of the two codes was filled, and the
    /// other code stays null.
    /// </summary>
    public class Окпд2ИлиКтру
    {
        public string ОКПД2 { get; set; }
        public string КТРУ { get; set; }
        public bool UseКТРУ { get; set; }
    }
}
