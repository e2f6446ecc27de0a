/*
 * Turns a parsed import table into presentation-level purchase objects and their characteristics,
 * then maps the selected ones into domain specifications. Wholly empty rows are skipped. The first
 * builder opens a new purchase object on each row with a usable object cell and attaches
 * characteristic cells to the most recent object. The second builder attaches every characteristic
 * to one object built from an existing specification. Conversion maps fields, parses numbers with
 * whitespace removed and comma read as decimal point, and converts selected characteristics. It
 * then appends KTRU reference characteristics whose code is not yet present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Характеристики;
using static Costs.Domain.Характеристики.КоличественныеЗначенияParser;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Tools;
using Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.Ручные;
using MoreLinq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal static class ОбъектЗакупкиExtensions
    {
        #region TableParseResult
        /// <summary>
        /// Rows are read in order, so the last created object carries state across rows: with rows
        /// A (object and characteristic cells), B (characteristic only) and C (object cells), A
        /// gets two characteristics and C starts a second object. Characteristic rows before the
        /// first object row are dropped because no object exists yet.
        /// </summary>
        public static IReadOnlyList<ОбъектЗакупки> СоздатьОбъектыЗакупки(
            this TableParseResult tableParseResult,
            ПоискЕдизм поискЕдизм,
            string едизмSeparators,
            IПоискКТРУService поискКТРУService,
            IОкпд2Service окпд2Service,
            IПП1875Service пп1875Service,
            IEntityService<КатегорияРасходов> категорияРасходовEntityService,
            IПодразделениеService подразделениеService)
        {
            var result = new List<ОбъектЗакупки>();
            ОбъектЗакупки currentОбъектЗакупки = null;

            // Departments and expense categories are fetched once here and handed to every object
            // constructor, not queried per row.
            var подразделения = подразделениеService.GetAll();
            var категорииРасходов = категорияРасходовEntityService.GetAll();
            foreach (var tableRowParseResult in tableParseResult.TableRowParseResultList)
            {
                // The characteristic check below only tests IsErrorValue, so this skip is what
                // keeps wholly blank rows from producing characteristics.
                if (tableRowParseResult.TableCellParseResultList.All(c => c.IsEmptyValue))
                    continue;

                var TableCellParseResultArray = tableRowParseResult.ПолучитьЯчейкиПоТипу(ТипЯчейки.ОбъектЗакупки).ToArray();
                var БразецОбъектаЗакупкиCells = tableRowParseResult.ПолучитьЯчейкиПоТипу(ТипЯчейки.ХарактеристикаОбъектаЗакупки).ToArray();

                // A new object starts only if some object cell is neither empty nor an error;
                // otherwise the row's characteristics go to the current object.
                if (TableCellParseResultArray.Any(c => !c.IsEmptyValue && !c.IsErrorValue))
                {
                    currentОбъектЗакупки = new ОбъектЗакупки(TableCellParseResultArray, поискЕдизм, едизмSeparators, поискКТРУService, окпд2Service, пп1875Service, категорииРасходов, подразделения);
                    result.Add(currentОбъектЗакупки);
                }

                // One non-error cell is enough to build a characteristic, even when other cells in
                // the row are errors.
                if (БразецОбъектаЗакупкиCells.Any(c => !c.IsErrorValue) && (currentОбъектЗакупки != null))
                {
                    var характеристика = new ХарактеристикаОбъектаЗакупки(БразецОбъектаЗакупкиCells, currentОбъектЗакупки.КТРУ, поискЕдизм, едизмSeparators);
                    currentОбъектЗакупки.ДобавитьХарактеристику(характеристика);
                }
            }

            return result;
        }

        /// <summary>
        /// The result always holds exactly one object, built from the given specification. Every
        /// non-blank row with a non-error characteristic cell adds to it.
        /// </summary>
        public static IReadOnlyList<ОбъектЗакупки> СоздатьОбъектыЗакупки(
            this TableParseResult tableParseResult,
            ПоискЕдизм поискЕдизм,
            string едизмSeparators,
            Costs.Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки,
            IПоискКТРУService поискКТРУService)
        {
            var бразецОбъектаЗакупкиЗаполненным = new ОбъектЗакупки(спецификацияЗакупки, поискЕдизм, едизмSeparators, поискКТРУService);
            var result = new List<ОбъектЗакупки> { бразецОбъектаЗакупкиЗаполненным };

            foreach (var tableRowParseResult in tableParseResult.TableRowParseResultList)
            {
                if (tableRowParseResult.TableCellParseResultList.All(c => c.IsEmptyValue))
                    continue;

                var БразецОбъектаЗакупкиCells = tableRowParseResult.ПолучитьЯчейкиПоТипу(ТипЯчейки.ХарактеристикаОбъектаЗакупки).ToArray();

                if (БразецОбъектаЗакупкиCells.Any(c => !c.IsErrorValue))
                {
                    var характеристика = new ХарактеристикаОбъектаЗакупки(БразецОбъектаЗакупкиCells, бразецОбъектаЗакупкиЗаполненным.КТРУ, поискЕдизм, едизмSeparators);
                    бразецОбъектаЗакупкиЗаполненным.ДобавитьХарактеристику(характеристика);
                }
            }

            return result;
        }
        #endregion

        #region ConvertToDomainModel
        /// <summary>
        /// Returns null for an unselected object, so callers must skip nulls.
        /// </summary>
        public static Costs.Domain.Закупки.СпецификацияЗакупки ConvertToDomainModel(this ОбъектЗакупки объектЗакупки)
        {
            if (!объектЗакупки.Selected)
                return null;

            var specification = new Costs.Domain.Закупки.СпецификацияЗакупки();

            specification.Описание = объектЗакупки.GetValue("Наименование объекта закупки");

            // A price that does not parse leaves ЦенаЗаЕдиницу unset rather than failing the
            // conversion.
            if (TryParseNumber(объектЗакупки.GetValue("Цена за единицу"), out decimal СуммаЗаЕдиницу))
                specification.ЦенаЗаЕдиницу = СуммаЗаЕдиницу;

            var параметрКоличество = объектЗакупки.GetValue("Количество");
            if (TryParseNumber(параметрКоличество, out decimal количество))
            {
                specification.Количество = количество;
                // Сумма is computed only when the quantity parses, with a missing price taken as
                // 0. For example, price "1 234,50" and quantity "2" give 1234.50 and 2 as inputs.
                specification.Сумма = Costs.Domain.СпецификацияBase.CalculateСтоимость(false, specification?.ЦенаЗаЕдиницу ?? 0, specification.Количество, MidpointRounding.AwayFromZero);
            }
            else
            {
                // A non-numeric quantity is kept as text, and Сумма is then not set.
                specification.КоличествоТекстом = параметрКоличество;
            }

            specification.SetОкпдИлиКтру(объектЗакупки.ОКПД2_КТРУ, объектЗакупки.КлассификаторКода);

            // Unselected characteristics convert to null and are filtered out. KTRU reference
            // characteristics are appended afterwards, so user-supplied ones keep their place
            // first.
            List<Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки> списокХарактеристик = объектЗакупки.ХарактеристикаОбъектаЗакупкиCollection.Select(c => c.ConvertToDomainModel()).Where(c => c != null).ToList();
            ДобавитьОтсутствующиеСправочныеХарактеристики(списокХарактеристик, объектЗакупки.КТРУ);

            specification.Характеристики = списокХарактеристик;

            if (объектЗакупки.ЕдиницаИзмерения != null)
                specification.ЕдиницаИзмерения = new Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения(объектЗакупки.ЕдиницаИзмерения.Okei, объектЗакупки.ЕдиницаИзмерения.Наименование);

            specification.ТипОбъектаЗакупки = объектЗакупки.ТипОбъектаЗакупки;
            specification.ОбоснованиеТекстовыхХарактеристик = объектЗакупки.GetValue("Обоснование");
            specification.КатегорияРасходов = объектЗакупки.КатегорияРасходов;
            // A null department or one with Id 0 or less leaves the specification's own value
            // untouched.
            if (объектЗакупки.Подразделение?.Id > 0)
                specification.Подразделение = объектЗакупки.Подразделение;

            specification.НацРежим = объектЗакупки.ОграниченияПоНацРежиму;
            specification.НаименованиеПеречняНацРежим = объектЗакупки.НаименованиеПеречняНацРежим;

            if (!string.IsNullOrEmpty(объектЗакупки.OrderString))
                specification.Order = int.TryParse(объектЗакупки.OrderString, out var pos) ? pos : 0;

            return specification;
        }

        /// <summary>
        /// Uses culture-sensitive lowercasing; a null source or value throws rather than returning
        /// false.
        /// </summary>
        public static bool IsEqualLowerCase(this string source, string value)
        {
            return source.ToLower() == value.ToLower();
        }

        /// <summary>
        /// Returns null for an unselected characteristic. Otherwise the value kind follows the
        /// quantitative or qualitative type, and the other kind's list is cleared.
        /// </summary>
        public static Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки ConvertToDomainModel(this ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
        {
            if (!характеристикаОбъектаЗакупки.Selected)
                return null;

            var характеристика = new Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки();

            характеристика.Тип = характеристикаОбъектаЗакупки.ТипХарактеристикиКачественнаяКоличественная;

            // Reference characteristics take both names from the KTRU entry; free-text ones take
            // the name from the table cell.
            if (характеристикаОбъектаЗакупки.Справочная)
            {
                характеристика.Наименование = характеристикаОбъектаЗакупки.ХарактеристикаКТРУЭлементСправочника.Наименование;
                характеристика.НаименованиеКакНаFtp = характеристикаОбъектаЗакупки.ХарактеристикаКТРУЭлементСправочника.НаименованиеКакНаFtp;
            }
            else
            {
                характеристика.Наименование = характеристикаОбъектаЗакупки.GetValue("Наименование характеристики");
            }

            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения едизм = null;
                if (характеристикаОбъектаЗакупки.ЕдиницаИзмерения != null)
                {
                    едизм = new Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения(характеристикаОбъектаЗакупки.ЕдиницаИзмерения.Okei, характеристикаОбъектаЗакупки.ЕдиницаИзмерения.Наименование);
                }
                // Parsed values that format to the same edit string collapse to the first one.
                // Each value then reuses an equal value already on the characteristic, if any, and
                // receives the row's unit, which may be null.
                var значения = характеристикаОбъектаЗакупки.КоличественныеЗначенияParseResults
                    .DistinctBy(x => ЗначениеКоличественнойХарактеристикиFormatter.ToEditString(x))
                    .Select(parsedResult =>
                    {
                        var parsedЗначение = ЗначениеКоличественнойХарактеристикиConverter.FillFromParseResult(new ЗначениеКоличественнойХарактеристикиЗакупки(), parsedResult);
                        parsedЗначение = характеристика.КоличественныеЗначения.FirstOrDefault(x => x.IsEqual(parsedЗначение)) ?? parsedЗначение;
                        parsedЗначение.ЕдиницаИзмерения = едизм;
                        return parsedЗначение;
                    }).ToList();

                характеристика.КоличественныеЗначения = значения;
                // Runs after the parsed values are assigned, so the reference characteristic's
                // units can override or fill in the units just set.
                характеристика.ОбновитьЕдизмКоличественныхЗначенийИзСправочнойХарактеристики(
                    характеристикаОбъектаЗакупки.ХарактеристикаКТРУЭлементСправочника);

                характеристика.КачественныеЗначения.Clear();
            }
            else
            {
                характеристика.КачественныеЗначения = СоздатьКачественныеЗначения(характеристикаОбъектаЗакупки);
                характеристика.КоличественныеЗначения.Clear();
            }

            if (характеристикаОбъектаЗакупки.ИнструкцияХарактеристикиComboBoxModel == null)
                характеристика.Инструкция = null;
            else
                характеристика.Инструкция = (ИнструкцияХарактеристики)характеристикаОбъектаЗакупки.ИнструкцияХарактеристикиComboBoxModel;

            характеристика.Code = характеристикаОбъектаЗакупки.КодИзСправочника;
            характеристика.Вид = характеристикаОбъектаЗакупки.Вид;
            характеристика.ТипВыбора = характеристикаОбъектаЗакупки.ТипВыбора;
            характеристика.ОбязательнаКПрименению = характеристикаОбъектаЗакупки.Обязательная;

            return характеристика;
        }

        private static List<ЗначениеКачественнойХарактеристикиЗакупки> СоздатьКачественныеЗначения(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
        {
            // The value cell is split by Escaper into separate pieces, and each piece becomes one
            // qualitative value.
            return Escaper.SplitAndUnescape(характеристикаОбъектаЗакупки.GetValue("Значение характеристики")).Select(txt => new ЗначениеКачественнойХарактеристикиЗакупки
            {
                ОписаниеКачественнойХарактеристики = ПолучитьОписаниеКачественнойХарактеристики(характеристикаОбъектаЗакупки, txt)
            }).ToList();
        }

        /// <summary>
        /// Free-text characteristics keep the typed text. Reference characteristics must match a
        /// KTRU value, or an InvalidOperationException aborts the whole specification conversion.
        /// </summary>
        private static string ПолучитьОписаниеКачественнойХарактеристики(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки, string значениеХарактеристики)
        {
            if (!характеристикаОбъектаЗакупки.Справочная)
                return значениеХарактеристики;
            var значение = НайтиСправочноеКачественноеЗначение(характеристикаОбъектаЗакупки, значениеХарактеристики);
            if (значение == null)
            {
                throw new InvalidOperationException(
                    $"Значение '{значениеХарактеристики}' характеристики '{характеристикаОбъектаЗакупки.ХарактеристикаКТРУЭлементСправочника.Наименование}' не найдено в справочнике КТРУ.");
            }

            // The returned text is the reference value's ТекстовоеОписаниеКакВЕис, not the text as
            // typed in the table.
            return значение.ТекстовоеОписаниеКакВЕис;
        }

        /// <summary>
        /// An exact ordinal match is tried first. Only if none is found does a trimmed,
        /// case-insensitive match apply, so " Белый" still finds "белый".
        /// </summary>
        private static ЗначениеХарактеристикиКТРУЭлементСправочника НайтиСправочноеКачественноеЗначение(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки, string значениеХарактеристики)
        {
            return
                характеристикаОбъектаЗакупки.ХарактеристикаКТРУЭлементСправочника.Значения.FirstOrDefault(c => string.Equals(c.ТекстовоеОписание, значениеХарактеристики, StringComparison.Ordinal))
                ?? характеристикаОбъектаЗакупки.ХарактеристикаКТРУЭлементСправочника.Значения.FirstOrDefault(c =>
                    string.Equals(c.ТекстовоеОписание?.Trim(), значениеХарактеристики?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Compares two phrases as sets of space-separated words, lowercased with ё read as е. Word
        /// order, repeats and extra spaces are ignored, so "Бумага белая" equals "белая  бумага".
        /// Either phrase being null gives false.
        /// </summary>
        public static bool СравнитьПоСловам(this string перваяФраза, string втораяФраза)
        {
            if ((перваяФраза == null) || (втораяФраза == null))
                return false;

            var первыеСлова = RootСлова(перваяФраза);
            var втрорыеСлова = RootСлова(втораяФраза);

            return первыеСлова.SetEquals(втрорыеСлова);

            static HashSet<string> RootСлова(string фраза)
            {
                return new HashSet<string>(фраза.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.ToLower().Replace("ё", "е")));
            }
        }

        #endregion

        #region TableCellParseResultExtensions

        /// <summary>
        /// A cell's role comes from its column's caption settings, not from its position in the
        /// row.
        /// </summary>
        private static TableCellParseResult[] ПолучитьЯчейкиПоТипу(this TableRowParseResult tableRowParseResult, ТипЯчейки типЯчейки)
        {
            return tableRowParseResult.TableCellParseResultList.Where(c => c.ValuableColumnCaptionParseSettings.ТипЯчейки == типЯчейки).ToArray();
        }

        #endregion

        /// <summary>
        /// All whitespace is removed and commas become dots before an invariant-culture parse, so
        /// "1 234,5" becomes "1234.5". A value like "1,234.5" becomes "1.234.5" and fails. Null
        /// reads as empty and fails, and value is reset to default on failure.
        /// </summary>
        private static bool TryParseNumber(string number, out decimal value)
        {
            var canBeParsed = decimal.TryParse(new string((number ?? string.Empty).Where(c => !char.IsWhiteSpace(c)).ToArray()).Replace(',', '.'),
                System.Globalization.NumberStyles.Number,
                global::System.Globalization.CultureInfo.InvariantCulture, out value);
            if (!canBeParsed)
            {
                value = default;
            }
            return canBeParsed;
        }

        /// <summary>
        /// Appends the KTRU's characteristics, built without values, when their code is absent from
        /// the list. Existing entries with an empty code never block an addition. Duplicates within
        /// the KTRU's own list are not removed.
        /// </summary>
        private static void ДобавитьОтсутствующиеСправочныеХарактеристики(List<Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки> характеристики, Costs.Domain.ReadonlyСправочники.КТРУ ктру)
        {
            if (ктру == null)
                return;
            var НачальныеХарактеристикиКтру = ктру.Характеристики.Select(x => ХарактеристикаКТРУЭлементСправочникаConverter.ToХарактеристикаОбъектаЗакупки(x, ХарактеристикаКТРУЭлементСправочникаConverter.CopyValuesMode.NotAtAll)).ToArray();

            var existingCodes = new HashSet<string>(характеристики.Select(x => x.Code).Where(x => !string.IsNullOrEmpty(x)));
            foreach (var недостающаяХарактристика in НачальныеХарактеристикиКтру.Where(x => !existingCodes.Contains(x.Code)))
            {
                характеристики.Add(недостающаяХарактристика);
            }
        }
    }
}
