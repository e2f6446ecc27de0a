/*
 * A contract specification line built on the shared specification. It adds integration identifiers
 * (SID, ExternalSid, a GUID and EIS position fields), a VAT rate, national-regime settings,
 * attached drugs and producer countries. Amounts without VAT are recomputed on each read from
 * Сумма and СтавкаНДС through РасчетНДСHelper. Drug accessors pick one drug by a fixed sort order,
 * and FindЛп matches delivery records to drugs. CreateCopy builds a copy with a fresh GUID and
 * cleared identifiers, copying each drug and country, while Denormalize fills the cached EAEU
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;
using Mirivex.Clr;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Domain.Закупки;
using Newtonsoft.Json;
// ReSharper disable InconsistentNaming

namespace Costs.Domain.Контракты
{
    /// <summary>
    /// Специфицкация контракта.
    /// </summary>
    [Description("Объект закупки")]
    public class СпецификацияКонтракта : Спецификация, ICopyFactory<СпецификацияКонтракта>, IComparable<СпецификацияКонтракта>, IСпецификацияКонтрактаДляПостановлений, IСпецификацияДляПостановлений
    {
        #region InitCollections

        /// <summary>
        /// Each new instance receives its own GUID at construction.
        /// </summary>
        public СпецификацияКонтракта()
        {
            AssignNewGUID();
        }

        #endregion

        #region SID

        /// <summary>
        /// Указанный при добавлении в контракт SID.
        /// </summary>
        public virtual long? PurchaseObjectSid { get; set; }

        #endregion

        /// <summary>
        /// Национальный режим (ограничения на поставку определенных товаров из некоторых стран).
        /// </summary>
        public virtual ОграниченияПоНацРежиму? НацРежим { get; set; }

        public virtual bool? ИсключенияНацРежим { get; set; }
        public virtual string ИсключенияНацРежимОбоснование { get; set; }
        public virtual string НаименованиеПеречняНацРежим { get; set; }

        public virtual string GUID { get; set; }

        /// <summary>
        /// Может ли быть изменен объем товаров, работ, услуг.
        /// </summary>
        public virtual bool? ОбъемМожетБытьУказанВКоличественномВыражении { get; set; }

        /// <summary>
        /// Guid позиции в еис.
        /// </summary>
        public virtual string PositionEisGuid { get; set; }

        /// <summary>
        /// Порядковый номер позиции в реестре контракта.
        /// </summary>
        public virtual int? ContractPositionEisOrdinalNumber { get; set; }

        /// <summary>
        /// Ставка НДС.
        /// </summary>
        public virtual СтавкиНДС СтавкаНДС { get; set; }

        /// <summary>
        /// Уточненный код ОКПД2.
        /// </summary>
        public virtual string УточненныйОКПД2ДляКТРУ
        {
            // Has no setter; the value lives in the base member УточнениеОКПД2.
            get { return УточнениеОКПД2; }
        }

        public virtual ПричинаИзмененияЕдиницыИзмерения? ПричинаИзмененияЕдизм { get; set; }
        public virtual string ИнаяПричинаИзмененияЕдизм { get; set; }

        /// <summary>
        /// Сумма БЕЗ НДС в рублях.
        /// </summary>
        public virtual decimal? СуммаБезНДС
        {
            // Computed on every read rather than stored. It passes 2 as the last helper argument,
            // while the unit price uses 11.
            get { return РасчетНДСHelper.ОчиститьСуммуОтНДС(Сумма, СтавкаНДС, 2); }
        }

        /// <summary>
        /// Сумма НДС в рублях.
        /// </summary>
        public virtual decimal? СуммаНДС
        {
            get
            {
                // VAT is the gross sum minus the net sum. When the helper gives null, the VAT is
                // null too, rather than the whole sum.
                decimal? суммаБезНДС = СуммаБезНДС;
                return суммаБезНДС == null ? (decimal?)null : Сумма - суммаБезНДС;
            }
        }

        public virtual decimal? ЦенаЗаЕдиницуБезНДС
        {
            // Uses the same helper as СуммаБезНДС, but passes 11 instead of 2 as its last
            // argument.
            get { return РасчетНДСHelper.ОчиститьСуммуОтНДС(ЦенаЗаЕдиницу, СтавкаНДС, 11); }
        }

        /// <summary>
        /// Показывать ли нац режим.
        /// </summary>
        public virtual bool ПоказатьНацРежим { get; set; }

        /// <summary>
        /// Sid позиции в контракте для интеграции с еис.
        /// </summary>
        public virtual long? SID { get; set; }

        /// <summary>
        /// Внешний Sid позиции.
        /// </summary>
        public virtual string ExternalSid { get; set; }

        /// <summary>
        /// Кэш: если из ЕАЭС.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual bool? Cache_ВсеСтраныИзЕаэс { get; set; }

        /// <summary>
        /// Полное расфасованное количество товара (только для ЕА).
        /// </summary>
        public virtual decimal? GetFinalPackagingQuantity()
        {
            // Null when there is no drug collection or it is empty.
            return GetЛекарственныйПрепарат()?.FinalPackagingQuantity;
        }

        /// <summary>
        /// Получить признак, является ли ЛП жизненно необходимым и важнейшим.
        /// </summary>
        /// <returns>Является ли ЛП жизненно необходимым и важнейшим.</returns>
        public virtual bool GetЯвляетсяЖНВЛП()
        {
            // False when no drug is attached.
            return GetЛекарственныйПрепарат()?.ЯвляетсяЖНВЛП ?? false;
        }

        /// <summary>
        /// Получить ЛП.
        /// </summary>
        /// <returns>ЛП.</returns>
        public virtual ЛекарственныйПрепарат4Контракт GetЛекарственныйПрепарат()
        {
            // Sorting by trade name, then producer, then Id makes the choice repeatable when
            // several drugs are attached. A null collection yields null.
            return ЛекарственныеПрепараты?.OrderBy(x => x.ТорговоеНаименование)
                .ThenBy(x => x.Производитель)
                .ThenBy(x => x.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Срок годности.
        /// </summary>
        public virtual DateTime? СрокГодности { get; set; }

        /// <summary>
        /// Decree code sees only the single drug chosen by GetЛекарственныйПрепарат, not the full
        /// list.
        /// </summary>
        IЛекарственныйПрепаратДляПостановлений IСпецификацияДляПостановлений.ЛекарственныйПрепарат
        {
            get { return GetЛекарственныйПрепарат(); }
        }

        /// <summary>
        /// Есть ли доп.характеристики.
        /// </summary>
        /// <returns>Есть ли доп.характеристики.</returns>
        public virtual bool ДополнительныеХарактеристикиExist()
        {
            return false;
        }

        List<IСтранаПроизводителяТовараДляПостановлений> IСпецификацияКонтрактаДляПостановлений.СтраныПроизводителяТовара
        {
            get
            {
                // Callers of this interface get a list in every case: a null or empty country
                // collection yields a new empty list.
                if (СтраныПроизводителяТовара == null || СтраныПроизводителяТовара.Count <= 0)
                {
                    return new List<IСтранаПроизводителяТовараДляПостановлений>();
                }

                // Each entry is mapped to its Страна and cast to the decree interface. A new list
                // is built on every read.
                return СтраныПроизводителяТовара.Select(x => x.Страна).Cast<IСтранаПроизводителяТовараДляПостановлений>().ToList();
            }
        }

        #region Генерация номеров

        /// <summary>
        /// Селекторы ключей для сопоставления спецификаций.
        /// </summary>
        public static Func<Спецификация, string>[] GetСпецификацияКонтрактаKeySelectors()
        {
            // The selectors come in this order: SID, ExternalSid, raw description, trimmed
            // description, then trimmed description joined to the unit price by a fixed separator.
            // The first two cast their argument, so they expect a СпецификацияКонтракта. The last
            // key separates lines that share a description: the same text at prices 250 and 300
            // gives two different keys.
            return new Func<Спецификация, string>[]
            {
                x => ((СпецификацияКонтракта)x).SID?.ToString(),
                x => ((СпецификацияКонтракта)x).ExternalSid,
                x => x.Описание,
                x => x.Описание?.Trim(),
                x => $"{x.Описание?.Trim()} *#^@ {x.ЦенаЗаЕдиницу}"
            };
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        [Obsolete("Только для теста")]
        public СпецификацияКонтракта(decimal сумма)
            : base(сумма, Decimal.One)
        {
            // Passes the sum and Decimal.One to the base constructor and, like the default
            // constructor, assigns a GUID.
            AssignNewGUID();
        }

        #endregion

        #region ICopyFactory<СпецификацияКонтракта> Members

        /// <summary>
        /// Присвоить новый GUID.
        /// </summary>
        private void AssignNewGUID()
        {
            // Overwrites any existing GUID. Both constructors and CreateCopy call it.
            GUID = GenerateNewGUID();
        }

        /// <summary>
        /// Сгенерировать нвоый GUID.
        /// </summary>
        /// <returns>GUID.</returns>
        public static string GenerateNewGUID()
        {
            // Uses the default Guid string form: 32 hexadecimal digits in groups separated by
            // hyphens.
            return Guid.NewGuid().ToString();
        }

        #endregion

        #region IComparable<СпецификацияКонтракта> Members

        /// <summary>
        /// сравнить с другой спецификацией
        /// </summary>
        public virtual int CompareTo(СпецификацияКонтракта other)
        {
            // Orders by the ToString display text under the current culture, so the order can
            // differ between cultures. Other must not be null.
            return string.Compare(ToString(), other.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Наименование.
        /// </summary>
        public override string ToString()
        {
            // Fallback order: the description with line breaks removed, then the category with
            // ОКПД in parentheses, the category alone, ОКПД alone, and finally the sum with two
            // decimals. For example, 1234.5 shows as "1,234.50" under an English culture.
            if (!String.IsNullOrWhiteSpace(Описание))
            {
                return Описание.RemoveAllNewLineCharacter();
            }

            if (КатегорияРасходов != null && !string.IsNullOrWhiteSpace(ОКПД))
            {
                return $"{КатегорияРасходов} ({ОКПД})";
            }

            if (КатегорияРасходов != null)
            {
                return КатегорияРасходов.ToString();
            }

            if (!string.IsNullOrWhiteSpace(ОКПД))
            {
                return ОКПД;
            }

            return Сумма.ToString("N2");
        }

        #endregion
        public override ValidationResult Validate()
        {
            var результат = base.Validate();

            // A line counts as a direct contract when the purchase is single-supplier and the
            // helper accepts its basis. Without a parent purchase or purchase method, the flag is
            // false.
            var прямойДоговор = parentЗакупка?.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                                ЕдинственныйПоставщикHelper.IsПрямойДоговор(parentЗакупка.ОснованиеЗаключенияКонтрактаЕП);

            // The quantity check is skipped when the quantity cannot be determined. Otherwise,
            // ИспользоватьКоличествоТекстом chooses whether the numeric or the text field is
            // checked. A missing value gives a warning, and direct contracts get no warning.
            if (!НевозможноОпределитьКоличество)
            {
                if ((!ИспользоватьКоличествоТекстом && Количество == null) ||
                    (ИспользоватьКоличествоТекстом && string.IsNullOrEmpty(КоличествоТекстом)))
                {
                    if (!прямойДоговор)
                    {
                        результат.AddWarning("Не задано количество");
                    }
                }
            }

            if (СпецификацияСЛекарственнымПрепаратом())
            {
                // Each drug's own results are merged, prefixed with that drug. The whole set is
                // then checked for МНН compatibility as errors, prefixed with the description.
                foreach (var лп in ЛекарственныеПрепараты.WithEnumerable())
                {
                    результат.AddFromAnotherValidationResult(лп.Validate(), $"{лп}: ");
                }

                результат.AddFromAnotherValidationResult(
                    ЛекарственныйПрепарат4Контракт.ValidateМннCompatibility(ЛекарственныеПрепараты, ValidationResult.ErrorType.Error), Описание + ": ");
            }

            return результат;
        }

        /// <summary>
        /// Сгенерировать ExternalSid.
        /// </summary>
        public virtual void GenerateExternalSid()
        {
            // An existing non-empty ExternalSid is kept, so repeated calls do not change it.
            if (!string.IsNullOrEmpty(ExternalSid))
            {
                return;
            }

            ExternalSid = GenerateUniqueString();
        }

        /// <summary>
        ///     Создать копию нашего класса
        /// </summary>
        public virtual СпецификацияКонтракта CreateCopy()
        {
            // The clone's drug collection is replaced with a new empty one, which is filled below
            // with copies of the source drugs. A null country list stays null in the copy.
            var спецификация = (СпецификацияКонтракта)CloneWithoutId();

            спецификация.ЛекарственныеПрепараты = new System.Collections.ObjectModel.Collection<ЛекарственныйПрепарат4Контракт>();
            спецификация.СтраныПроизводителяТовара = СтраныПроизводителяТовара?.Select(x => x.CreateCopy()).ToList();

            // The copy keeps none of the source's SID, ExternalSid, GUID or EIS position fields.
            спецификация.SID = null;
            спецификация.ExternalSid = null;

            спецификация.AssignNewGUID();

            спецификация.PositionEisGuid = null;
            спецификация.ContractPositionEisOrdinalNumber = null;

            // Each source drug goes through its own CreateCopy rather than being added as the same
            // object.
            foreach (var препарат in ЛекарственныеПрепараты)
            {
                спецификация.ЛекарственныеПрепараты.Add(препарат.CreateCopy());
            }

            // Passes the source's parent purchase to the copy.
            спецификация.PropagateAncestors(parentЗакупка);

            return спецификация;
        }

        /// <summary>
        /// Является ли спецификация со ЛС.
        /// </summary>
        public virtual bool СпецификацияСЛекарственнымПрепаратом()
        {
            // A null drug collection counts as having no drugs.
            return ЛекарственныеПрепараты?.Any() ?? false;
        }
        
        /// <summary>
        /// Расчесть сумму.
        /// </summary>
        public virtual void CalculateСумма()
        {
            // Fills Сумма only while it is still zero and both the unit price and the quantity are
            // set, so an entered sum is not overwritten here.
            if (ЦенаЗаЕдиницу.HasValue && Сумма == decimal.Zero)
            {
                if (Количество != null)
                {
                    Сумма = CalculateСтоимость(НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value, Количество, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Расчесть сумму.
        /// </summary>
        public virtual void ReCalculateСумма()
        {
            // Unlike CalculateСумма, this always overwrites Сумма. ЦенаЗаЕдиницу must have a
            // value, or .Value throws InvalidOperationException.
            Сумма = CalculateСтоимость(НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value, Количество, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Посчитать сумму НДС с округлением до копеек.
        /// </summary>
        /// <returns>Сумма НДС.</returns>
        public virtual decimal? CalcEisCorrectedVATSum()
        {
            // A null net sum counts as zero, so the result is then the whole Сумма. The value is
            // rounded to kopecks away from zero on a tie: 0.125 becomes 0.13.
            return Math.Round(Сумма - (СуммаБезНДС ?? 0), 2, MidpointRounding.AwayFromZero);
        }

        public virtual void Denormalize()
        {
            // The cached flag keeps its value when the countries change, until this method runs
            // again.
            Cache_ВсеСтраныИзЕаэс = GetВсеЕаэс();
        }

        public virtual ICollection<ЛекарственныйПрепарат4Контракт> ЛекарственныеПрепараты { get; set; } =
            new List<ЛекарственныйПрепарат4Контракт>();

        public virtual ЛекарственныйПрепарат4Контракт FindЛп(ОбъемПоставленногоТовара объемПоставленногоТовара)
        {
            // Returns null for a null record or when no drugs are attached.
            if (объемПоставленногоТовара == null || !СпецификацияСЛекарственнымПрепаратом())
            {
                return null;
            }

            // Matching order: an external trade-name code wins when present; next, text trade name
            // and registration number, both compared exactly and only against drugs not loaded
            // from the EIS reference. Once a branch is chosen, a failed match returns null without
            // trying the later branches.
            if (!String.IsNullOrEmpty(объемПоставленногоТовара.RefDrugTradeNameExternalCode))
            {
                return ЛекарственныеПрепараты.FirstOrDefault(x => x.ВнешнийКодТН == объемПоставленногоТовара.RefDrugTradeNameExternalCode);
            }

            if (!String.IsNullOrEmpty(объемПоставленногоТовара.TextDrugTradeName) ||
                !String.IsNullOrEmpty(объемПоставленногоТовара.TextDrugНомерРегУдостоверения))
            {
                return ЛекарственныеПрепараты.FirstOrDefault(x => !x.ЗагруженоИзСправочникаЕИС &&
                                                                  x.ТорговоеНаименование == объемПоставленногоТовара.TextDrugTradeName &&
                                                                  x.НомерРегУдостоверения == объемПоставленногоТовара.TextDrugНомерРегУдостоверения);
            }

            // For records with no identifying fields, a single attached drug is taken as the
            // match; several drugs give null.
            if (ЛекарственныеПрепараты.Count == 1)
            {
                return ЛекарственныеПрепараты.First();
            }

            return null;
        }

        private bool GetВсеЕаэс()
        {
            // A null or empty country list gives false. Otherwise, every country code must be in
            // Страна.КодыЕвраз.
            if (СтраныПроизводителяТовара?.Any() ?? false)
            {
                return СтраныПроизводителяТовара.All(x => Страна.КодыЕвраз.Contains(x.Код));
            }

            return false;
        }

        public virtual System.Collections.Generic.IList<СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; } = new List<СтранаПроизводителяТовара>();
    }
}
