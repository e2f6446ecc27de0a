/*
 * Moves values in both directions between a delivery-volume edit control's element definition and
 * an ОбъемПоставленногоТовара object. FillPresentation formats the object's numbers and dates into
 * the control's string-based fields, and FillObject parses them back into nullable decimals. Data
 * that depends on the contract specification (SID, prices, units per pack, and whether quantity is
 * free text) comes from caller-supplied delegates. The specification objects themselves are read
 * once, at construction, into a dictionary keyed by GUID. The specification GUID held in the
 * elements selects the quantity branch and the drug assignment, and GetDigest serialises the
 * editable fields to JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки;
using Newtonsoft.Json;
using Mirivex.Domain;
using static Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОбъемПоставкиControl;
using Страна = Costs.Domain.Страна;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    class ОбъемПоставкиControlMapper
    {
        readonly ОбъемПоставкиElementsDefinition elements;
        readonly ОбъемПоставкиControl объемПоставкиControl;
        Func<string, long?> GetSidСпецификации;
        Func<string, decimal?> GetЦенаЗаУпаковку;
        Func<string, decimal?> GetЦенаЗаЕдиницу;
        private readonly Func<string, decimal?> _getКоличествоЕдВУпаковке;
        readonly Func<string, bool?> GetОбъемЗаданТекстомByGuidСпецификации;
        /// <summary>
        /// Snapshot of the provider's specifications taken in the constructor; later changes to the
        /// provider's source are not seen here.
        /// </summary>
        IDictionary<string, СпецификацияКонтракта> спецификацииByGuid;

        public ОбъемПоставкиControlMapper(ОбъемПоставкиControl объемПоставкиControl, Func<string, long?> getSidСпецификацииByGuid, Func<string, bool?> getОбъемЗаданТекстомByGuidСпецификации, Func<string, decimal?> getЦенаЗаУпаковкуByGuidСпецификации, Func<string, decimal?> getЦенаЗаЕдиницуByGuidСпецификации, Func<string, decimal?> getКоличествоЕдВУпаковке, Func<IEnumerable<СпецификацияКонтракта>> спецификацииКонтрактаProvider)
        {
            this.elements = объемПоставкиControl.Elements;
            this.объемПоставкиControl = объемПоставкиControl;
            this.GetSidСпецификации = getSidСпецификацииByGuid;
            this.GetЦенаЗаУпаковку = getЦенаЗаУпаковкуByGuidСпецификации;
            this.GetЦенаЗаЕдиницу =  getЦенаЗаЕдиницуByGuidСпецификации;
            _getКоличествоЕдВУпаковке = getКоличествоЕдВУпаковке;
            GetОбъемЗаданТекстомByGuidСпецификации = getОбъемЗаданТекстомByGuidСпецификации;
            // Grouping by GUID before building the dictionary keeps only the first specification
            // for each GUID. Two specifications sharing GUID "a" therefore yield one entry holding
            // the first one listed, instead of ToDictionary throwing on the duplicate key.
            спецификацииByGuid = спецификацииКонтрактаProvider().ToLookup(x => x.GUID).Select(x => (x.Key, x.First())).ToDictionary(x => x.Item1, x => x.Item2);
        }

        /// <summary>
        /// Text that is blank or not a number comes back as null rather than an error, so a
        /// mistyped amount looks the same as an empty one.
        /// </summary>
        internal decimal? GetПоставкаСумма()
        {
            return ToNullableDecimal(elements.ПоставкаСумма);
        }

        internal decimal? GetПоставкаКоличество()
        {
            return ToNullableDecimal(elements.ПоставкаКоличество);
        }

        /// <summary>
        /// The long format keeps between 2 and 11 fractional digits, so a price such as 0.123456 is
        /// shown without being cut to two places.
        /// </summary>
        internal void SetПоставкаЦена(decimal? v)
        {
            elements.ПоставкаЦена = NullableDecimalToString11(v);
        }

        internal void SetОсталосьКоличество(decimal? v)
        {
            elements.ОсталосьКоличество = NullableDecimalToString11(v);
        }

        internal void SetНадбавкаПроценты(decimal? v)
        {
            elements.СуммаНадбавокПроцент = NullableDecimalToString(v);
        }

        /// <summary>
        /// The delegate is keyed by whatever GUID the elements currently hold, so the result
        /// follows the user's specification choice.
        /// </summary>
        internal decimal? GetСпецификацияЦенаЗаУпаковку()
        {
            return GetЦенаЗаУпаковку(GetGuidСпецификации());
        }

        internal decimal? GetСпецификацияЦенаЗаЕдиницу()
        {
            return GetЦенаЗаЕдиницу(GetGuidСпецификации());
        }

        internal void SetПоставкаЦенаError(bool error)
        {
            elements.ПоставкаЦенаError = error;
        }

        internal void SetНадбавкаРубли(decimal? v)
        {
            elements.СуммаНадбавокРуб = NullableDecimalToString(v);
        }

        internal void SetОсталосьСумма(decimal? осталосьСумма)
        {
            elements.ОсталосьСумма = NullableDecimalToString(осталосьСумма);
        }

        /// <summary>
        /// Reads the control back into the object. The specification GUID taken from the elements
        /// decides whether quantity is stored as text or as a number, and exactly one of the two
        /// fields is left non-null.
        /// </summary>
        internal void FillObject(ОбъемПоставленногоТовара editedObject)
        {
            var guidСпецификации = GetGuidСпецификации();
            // The delegate returns bool?, so an unknown specification (null) falls through to the
            // numeric branch.
            if (GetОбъемЗаданТекстомByGuidСпецификации(guidСпецификации) == true)
            {
                editedObject.ОбъемПоставки = null;
                editedObject.ОбъемПоставкиТекстом = elements.ПоставкаКоличество;
            }
            else
            {
                editedObject.ОбъемПоставки = GetПоставкаКоличество();
                editedObject.ОбъемПоставкиТекстом = null;
            }
            editedObject.ПоставленоНаСумму = GetПоставкаСумма();
            editedObject.GuidСпецификации = guidСпецификации;
            editedObject.SIDСпецификации44 = GetSidСпецификации(guidСпецификации); 
            editedObject.ОбъектЗакупкиПоДокументу = elements.ИнформацияИзДокументаОЗакупке;
            editedObject.КоличествоВУпаковках = elements.КоличествоВУпаковкахChecked;
            editedObject.Серия = elements.ЛпСерия;
            editedObject.СрокГодности = elements.СрокГодности;
            editedObject.ФактическаяОтпускнаяЦена = GetФактическаяЦена();
            editedObject.ПредельнаяОтпускнаяЦена = ToNullableDecimal(elements.ПредельнаяОтпускнаяЦена);
            editedObject.СуммарнаяОптоваяНадбавкаВПроцентах = ToNullableDecimal(elements.СуммаНадбавокПроцент);
            editedObject.СуммарнаяОптоваяНадбавкаВРублях = ToNullableDecimal(elements.СуммаНадбавокРуб);
            // The object must already have an НДС instance; only its members are assigned here.
            editedObject.НДС.СпособРасчетаНДС = GetСпособРасчетаНдс();
            editedObject.НДС.ЗначениеНДС = GetЗначениеНдс();
            editedObject.СтранаПроиcхождения = GetPersisСтрана();            
            editedObject.RefDrugTradeNameExternalCode = elements.ЛпVM?.TradenameExternalCode;
            editedObject.TextDrugTradeName = elements.ЛпVM?.TextTradename;
            editedObject.TextDrugНомерРегУдостоверения = elements.ЛпVM?.НомерРегУдостоверения;
            // Runs after the drug fields have been copied from ЛпVM, so whatever it sets on the
            // object is not overwritten by the lines above. It does nothing unless the
            // specification has exactly one drug.
            AssignSingleЛп(editedObject, guidСпецификации);
        }

        /// <summary>
        /// КоличествоВУпаковках and the VAT calculation method are not tested, so an object counts
        /// as empty whatever their values.
        /// </summary>
        internal bool ObjectIsEmpty(ОбъемПоставленногоТовара obj)
        {
            return
                obj.ОбъемПоставки == null
                && String.IsNullOrEmpty(obj.ОбъемПоставкиТекстом)
                && (obj.ПоставленоНаСумму == null)
                && String.IsNullOrEmpty(obj.GuidСпецификации)
                && obj.SIDСпецификации44 == null
                && String.IsNullOrEmpty(obj.ОбъектЗакупкиПоДокументу)
                && String.IsNullOrEmpty(obj.Серия)
                && obj.СрокГодности == null
                && obj.ФактическаяОтпускнаяЦена == null
                && obj.ПредельнаяОтпускнаяЦена == null
                && obj.СуммарнаяОптоваяНадбавкаВПроцентах == null
                && obj.СуммарнаяОптоваяНадбавкаВРублях == null
                && obj.НДС.ЗначениеНДС == null
                && obj.СтранаПроиcхождения == null
                && string.IsNullOrEmpty(obj.RefDrugTradeNameExternalCode)
                && string.IsNullOrEmpty(obj.TextDrugTradeName)
                && string.IsNullOrEmpty(obj.TextDrugНомерРегУдостоверения);
        }

        /// <summary>
        /// The digest records the raw text of the fields, so two digests are equal exactly when
        /// that text matches. The country contributes only its code, and ПоставкаКоличествоВЕд is
        /// not included.
        /// </summary>
        internal string GetDigest()
        {
            return JsonConvert.SerializeObject(new
            {
                GuidСпецификации = elements.GuidСпецификации,
                ИнформацияИзДокументаОЗакупке = elements.ИнформацияИзДокументаОЗакупке,
                КоличествоВУпаковках = elements.КоличествоВУпаковкахChecked,
                ЛпСерия = elements.ЛпСерия,
                НдсСпособ = elements.НдсСпособ,
                НдсЧисло = elements.НдсЧисло,
                ПоставкаКоличество = elements.ПоставкаКоличество,
                ПоставкаСумма = elements.ПоставкаСумма,
                ПредельнаяОтпускнаяЦена = elements.ПредельнаяОтпускнаяЦена,
                СрокГодности = elements.СрокГодности,
                Страна = elements.Страна?.Код,
                СуммаНадбавокПроцент = elements.СуммаНадбавокПроцент,
                СуммаНадбавокРуб = elements.СуммаНадбавокРуб,
                ФактическаяОтпускнаяЦена = elements.ФактическаяОтпускнаяЦена,
                ЛПTradenameExternalCode = elements.ЛпVM?.TradenameExternalCode,
                ЛПНомерРегУдостоверения = elements.ЛпVM?.НомерРегУдостоверения,
                ЛПTradename = elements.ЛпVM?.TextTradename,
            });
        }

        internal void SetОсталосьКоличествоError(bool error)
        {
            elements.ОсталосьКоличествоError = error;
        }

        internal void SetОсталосьСуммаError(bool error)
        {
            elements.ОсталосьСуммаError = error;
        }

        internal void SetНдсText(string ндсText)
        {
            elements.НдсText = ндсText;
        }

        internal СтранаForОбъемViewModel GetСтранаVM()
        {
            return elements.Страна;
        }

        internal void SetСтранаVM(СтранаForОбъемViewModel s)
        {
            elements.Страна = s;
        }

        /// <summary>
        /// Builds a new domain Страна from the selected view model, or returns null when no country
        /// code is chosen.
        /// </summary>
        internal Страна GetPersisСтрана()
        {
            if (string.IsNullOrEmpty(elements.Страна?.Код))
                return null;
            return new Страна() { Код = elements.Страна?.Код, Наименование = elements.Страна?.Наименование };
        }

        internal decimal? GetФактическаяЦена()
        {
            return ToNullableDecimal(elements.ФактическаяОтпускнаяЦена);
        }

        internal decimal? GetЗначениеНдс()
        {
            return ToNullableDecimal(elements.НдсЧисло);
        }

        /// <summary>
        /// Only the exact text "руб." selects roubles; null, empty or any other text gives percent.
        /// </summary>
        internal СпособРасчетаНДС GetСпособРасчетаНдс()
        {
            if (elements.НдсСпособ == "руб.")
                return СпособРасчетаНДС.Рубли;

            return СпособРасчетаНДС.Проценты;
        }

        internal bool GetКоличествоУказаноВУпаковкахChecked()
        {
            return объемПоставкиControl.Elements.КоличествоВУпаковкахChecked;
        }

        internal void SetКоличествоУказаноВУпаковкахChecked(bool v)
        {
            объемПоставкиControl.Elements.КоличествоВУпаковкахChecked = v;
        }

        /// <summary>
        /// Visibility is read from the control itself, not from the elements.
        /// </summary>
        internal bool GetКоличествоВУпаковкахCheckVisible()
        {
            return объемПоставкиControl.УказатьКоличествоВУпаковкахVisible;
        }

        /// <summary>
        /// Writes a saved object into the control. AssignSingleЛп runs first and may change the
        /// object before its fields are read below. The GUID is stored before the quantity branch,
        /// and that branch checks the object's GUID directly.
        /// </summary>
        internal void FillPresentation(ОбъемПоставленногоТовара editedObject)
        {
            var guidСпец = editedObject.GuidСпецификации;
            AssignSingleЛп(editedObject, guidСпец);
            SetGuidСпецификации(guidСпец);
            if (GetОбъемЗаданТекстомByGuidСпецификации(editedObject.GuidСпецификации)==true)
            {
                elements.ПоставкаКоличество = editedObject.ОбъемПоставкиТекстом;    
            }
            else
            {
                // The per-unit quantity is recomputed only on the numeric branch; with text
                // quantity, ПоставкаКоличествоВЕд keeps whatever it held before.
                elements.ПоставкаКоличество = NullableDecimalToString11(editedObject.ОбъемПоставки);
                elements.ПоставкаКоличествоВЕд =NullableDecimalToString11(CalcПоставкаКоличествоВЕд(editedObject));
            }
            SetПоставленоСумма(editedObject.ПоставленоНаСумму);
            elements.ИнформацияИзДокументаОЗакупке = editedObject.ОбъектЗакупкиПоДокументу;
            elements.КоличествоВУпаковкахChecked = editedObject.КоличествоВУпаковках;
            elements.ЛпСерия = editedObject.Серия;

            elements.СрокГодности = editedObject.СрокГодности;
            elements.ФактическаяОтпускнаяЦена = NullableDecimalToString(editedObject.ФактическаяОтпускнаяЦена, 2);
            elements.ПредельнаяОтпускнаяЦена = NullableDecimalToString(editedObject.ПредельнаяОтпускнаяЦена, 2);
            SetНадбавкаРубли(editedObject.СуммарнаяОптоваяНадбавкаВРублях);
            SetНадбавкаПроценты(editedObject.СуммарнаяОптоваяНадбавкаВПроцентах);
            // A missing VAT value always shows as percent, whatever method the object records,
            // which matches the default in GetСпособРасчетаНдс.
            if (editedObject.НДС.ЗначениеНДС == null)
            {
                elements.НдсСпособ = "%";
            }
            else
            {
                elements.НдсСпособ = editedObject.НДС.СпособРасчетаНДС == СпособРасчетаНДС.Рубли ? "руб." : "%";
            }

            elements.НдсЧисло = NullableDecimalToString(editedObject.НДС.ЗначениеНДС, 2);

            // A blank or whitespace country code clears the selection instead of building an empty
            // view model.
            if (!string.IsNullOrWhiteSpace(editedObject.СтранаПроиcхождения?.Код))
            {
                elements.Страна = new СтранаForОбъемViewModel()
                {
                    Код = editedObject.СтранаПроиcхождения.Код,
                    Наименование = editedObject.СтранаПроиcхождения.Наименование
                };
            }
            else
            {
                elements.Страна = null;
            }
            elements.ЛпVM = elements.FindЛпVm(editedObject.RefDrugTradeNameExternalCode, editedObject.TextDrugTradeName, editedObject.TextDrugНомерРегУдостоверения);
        }

        /// <summary>
        /// Returns units only when the quantity was entered in packs. For example, 12 units per
        /// pack and 3 packs give 36. If units per pack is null or 0, the value loaded from ЕИС is
        /// used instead, and a null quantity gives null.
        /// </summary>
        private decimal? CalcПоставкаКоличествоВЕд(ОбъемПоставленногоТовара объем)
        {
            if (объем.КоличествоВУпаковках)
            {
                var k = _getКоличествоЕдВУпаковке(объем.GuidСпецификации);
                if (k.GetValueOrDefault() == 0)
                    return объем.ЗагруженноеИзЕисКоличествоВЕд;
                return k * объем.ОбъемПоставки;
            }

            return null;
        }
       
        internal void SetПоставленоСумма(decimal? поставленоНаСумму)
        {
            elements.ПоставкаСумма = NullableDecimalToString(поставленоНаСумму);
        }

        internal DateTime? GetСрокГодности()
        {
            return elements.СрокГодности;
        }

        internal void SetСрокГодности(DateTime? value)
        {
            elements.СрокГодности = value;
        }

        /// <summary>
        /// Fills the specification summary fields. A null specification leaves them empty, because
        /// each access is null-propagated and a null text flag takes the numeric branch. The drug
        /// lookup may call FillObject, so it reads the current control values.
        /// </summary>
        internal void FillPresentationByСпецификация(СпецификацияКонтракта s)
        {           
            var лп = FindЛп(s);
            
            elements.ЕдиницаИзмерения = s?.ЕдиницаИзмерения?.ToString();
            if (s?.ИспользоватьКоличествоТекстом == true)
            {
                elements.СпецификацияКоличество = s.КоличествоТекстом;
            }
            else
            {
                elements.СпецификацияКоличество = NullableDecimalToString11(s?.Количество);
            }
            elements.СпецификацияЦенаЗаЕдиницу = NullableDecimalToString11(s?.ЦенаЗаЕдиницу);
            elements.СпецификацияСумма = NullableDecimalToString(s?.Сумма);
            // Price per pack is derived from the specification together with the drug found for
            // it, which may be null.
            elements.СпецификацияЦенаЗаУпаковку = NullableDecimalToString11(ЦенаЛпCalculator.CalcЦенаЗаУпаковку(s, лп));
        }

        internal string GetGuidСпецификации()
        {
            return elements.GuidСпецификации;
        }

        internal void SetGuidСпецификации(string спецификацияКонтрактаGuid)
        {
            elements.GuidСпецификации = спецификацияКонтрактаGuid;
        }

        /// <summary>
        /// Reads the GUID through the control's Elements rather than the cached elements field.
        /// </summary>
        internal СпецификацияКонтракта GetCurrentСпецификация()
        {
            return GetСпецификацияByGuid(объемПоставкиControl.Elements.GuidСпецификации);             
                
        }
        internal СпецификацияКонтракта GetСпецификацияByGuid(string guid)
        {
            // A null GUID is replaced by an empty string because Dictionary.TryGetValue throws on
            // a null key. Any GUID not in the snapshot returns null.
            if (!спецификацииByGuid.TryGetValue(guid ?? "", out var сп))
                return null;

            return сп;
        }

        /// <summary>
        /// Only GUIDs present when the mapper was built are listed, each at most once.
        /// </summary>
        internal IEnumerable<string> GetAllСпецGuids()
        {
            return спецификацииByGuid.Keys;
        }

        /// <summary>
        /// The object is left unchanged unless its specification is found, is a drug specification,
        /// and lists exactly one drug.
        /// </summary>
        private void AssignSingleЛп(ОбъемПоставленногоТовара объем, string guidСпец)
        {
            var спец = GetСпецификацияByGuid(guidСпец);
            if (спец != null )
                if(спец.СпецификацияСЛекарственнымПрепаратом() == true
                    && спец.ЛекарственныеПрепараты.Count == 1)
            {
                var лп = спец.ЛекарственныеПрепараты.First();
                объем.AssignЛп(лп);
            }                
        }

        /// <summary>
        /// With a single drug, that drug is returned directly. With several, a throwaway object is
        /// filled from the current control values so the specification can match one of its drugs
        /// against what the user entered.
        /// </summary>
        private Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Контракт FindЛп(СпецификацияКонтракта s)
        {
            if (s?.СпецификацияСЛекарственнымПрепаратом() != true)
                return null;
            if(s.ЛекарственныеПрепараты.Count == 1)
            {
                return s.ЛекарственныеПрепараты.First();
            }
            else
            {
                var объем = new ОбъемПоставленногоТовара();
                FillObject(объем);
                return s.FindЛп(объем);
            }            
        }

        /// <summary>
        /// Two to eleven fractional digits with group separators, following the current culture.
        /// Under the invariant culture, 1234.5 becomes "1,234.50" and 0.123456 stays "0.123456".
        /// Null becomes an empty string, which ToNullableDecimal reads back as null.
        /// </summary>
        static string NullableDecimalToString11(decimal? value)
        {
            string format = "#,##0.00#########";
            if (value.HasValue)
                return value.Value.ToString(format);
            return string.Empty;
        }

        /// <summary>
        /// The format is built from the precision: 2 gives "#,##0.00", so 1234.567 is shown as
        /// "1,234.57" under the invariant culture.
        /// </summary>
        static string NullableDecimalToString(decimal? value, int precision = 2)
        {
            string format = "#,##0." + "".PadLeft(precision, '0');
            if (value.HasValue)
                return value.Value.ToString(format);
            return string.Empty;
        }

        /// <summary>
        /// decimal.TryParse uses the current culture with number style, which accepts group
        /// separators, so text produced by the formatters above parses back to the same value.
        /// </summary>
        decimal? ToNullableDecimal(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return default(decimal?);
            if (decimal.TryParse(s, out decimal d))
                return d;
            else
                return null;
        }
    }
}
