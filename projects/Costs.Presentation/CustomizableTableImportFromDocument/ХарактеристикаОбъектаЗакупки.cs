/*
 * Holds one imported table row that describes a characteristic of a procurement item, checks it,
 * and reports its state to an editable grid. The constructor recognises the unit and the
 * instruction from their cell texts and then runs Validate. Validate parses the value, checks the
 * name, matches the row against the item's КТРУ characteristics by name and value, checks the unit
 * and instruction, and recomputes Статус. Each check writes into its own MessageInfo;
 * GetPropertyError reads them per column, and UpdateСтатус ranks them into a single status. Grid
 * edits arrive through SetColumnValue and BoundCellChanged, and both end in Validate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.ИдизмLookupRepos;
using DevExpress.Data;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSpreadsheet.Model;
using FuzzySharp;
using MoreLinq;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Cell texts live in the base class's PropertyDictionary, keyed by column caption; the typed
    /// properties below read and write those entries or hold values chosen in the grid.
    /// </summary>
    class ХарактеристикаОбъектаЗакупки : DictionaryPropertiesBase, IUnboundGridRowObject, IDXDataErrorInfo
    {
        /// <summary>
        /// Last value text that was parsed; UpdateЗначениеХарактеристики compares against it so
        /// parsing and automatic typing run only when the value text changes.
        /// </summary>
        private string _староеЗначениеХарактеристики;
        /// <summary>
        /// Every value of the instruction enum, cached once so SetИнструкцию can test each one's
        /// descriptions against the cell text.
        /// </summary>
        private ИнструкцияХарактеристики[] _инструкцииХарактеристики;
        /// <summary>
        /// Units taken from the values of the catalogue characteristic found by exact name; it
        /// stays empty until such a match exists.
        /// </summary>
        private ЕдиницаИзмерения[] _единицыИзмеренияСправочнойХарактеристики;
        private ПоискЕдизм _поискЕдизм;
        private readonly string _едизмSeparators;
        private КоличественныеЗначенияParser _количественныеЗначенияParser;
        private КТРУ _ктру;
        private SmartWordComparer _smartWordComparer;
        private MessageInfo _едизмWarningMessageInfo;
        private MessageInfo _едизмErrorMessageInfo;
        private MessageInfo _наименованиеХарактеристикиErrorMessageInfo;
        private MessageInfo _значениеХарактеристикиErrorMessageInfo;
        private MessageInfo _наименованиеХарактеристикиWarningMessageInfo;
        private MessageInfo _значениеХарактеристикиWarningMessageInfo;
        private MessageInfo _инструкцияWarningMessageInfo;
        /// <summary>
        /// Set once the user edits the type column; from then on neither value parsing nor
        /// catalogue matching changes ТипХарактеристикиКачественнаяКоличественная.
        /// </summary>
        private bool _типХарактеристикиЗаданВручную;
        /// <summary>
        /// Re-adds the unit search warning after CheckЕдиницаИзмерения clears its messages; set to
        /// null when the user edits the unit or clears that warning, so the warning stops coming
        /// back.
        /// </summary>
        private Action _предупреждениеПоискаЕдизм;
        /// <summary>
        /// Set when the name matched a qualitative catalogue characteristic but the value did not;
        /// CheckЗначениеХарактеристики turns this into an error.
        /// </summary>
        private bool _значениеСправочнойКачественнойХарактеристикиНеСопоставлено;
        private readonly decimal _допустимыйПроцентОшибкиСправочнойХарактеристики;

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler StateChanged = (a, b) => { };

        /// <summary>
        /// Builds a characteristic row from the characteristic cells of one table row. The unit and the
        /// instruction are recognised from their cell texts; matching against the catalogue uses the
        /// item's КТРУ when there is one. A catalogue name or value counts as a probable typo when its
        /// error percentage (100 minus the fuzzy similarity) is at most 10.
        /// </summary>
        public ХарактеристикаОбъектаЗакупки(TableCellParseResult[] tableCellParseResults, КТРУ ктру, ПоискЕдизм поискЕдизм, string едизмSeparators)
            : base(tableCellParseResults)
        {
            _ктру = ктру;
            _поискЕдизм = поискЕдизм;
            _едизмSeparators = едизмSeparators;
            _количественныеЗначенияParser = new КоличественныеЗначенияParser();
            _smartWordComparer = new SmartWordComparer();
            // Later used by SetИнструкцию to test each enum value's three description attributes.
            _инструкцииХарактеристики = Enum.GetValues(typeof(ИнструкцияХарактеристики)).Cast<ИнструкцияХарактеристики>().ToArray();
            // Starts empty so the unit check in ЯвляетсяЛиЕдизмомСправочнойХарактеристики does
            // nothing until a catalogue characteristic is matched.
            _единицыИзмеренияСправочнойХарактеристики = new ЕдиницаИзмерения[0];
            _допустимыйПроцентОшибкиСправочнойХарактеристики = 10m;
            _едизмWarningMessageInfo = new MessageInfo();
            _едизмErrorMessageInfo = new MessageInfo();
            _наименованиеХарактеристикиErrorMessageInfo = new MessageInfo();
            _значениеХарактеристикиErrorMessageInfo = new MessageInfo();
            _наименованиеХарактеристикиWarningMessageInfo = new MessageInfo();
            _значениеХарактеристикиWarningMessageInfo = new MessageInfo();
            _инструкцияWarningMessageInfo = new MessageInfo();

            // Unit and instruction are recognised before Validate so the first validation already
            // checks them.
            SetЕдизм();
            SetИнструкцию();
            Validate();
        }

        /// <summary>
        /// Catalogue characteristic last found by exact name. It is replaced only by a new exact
        /// match and is not reset, so it can remain from an earlier validation.
        /// </summary>
        public ХарактеристикаКТРУЭлементСправочника ХарактеристикаКТРУЭлементСправочника { get; private set; }

        /// <summary>
        /// Catalogue code; set only when both the name and the value match the catalogue, otherwise
        /// null.
        /// </summary>
        public string КодИзСправочника { get; private set; }

        /// <summary>
        /// True only after a full name-and-value match; CheckЕдиницаИзмерения then skips all unit
        /// checks.
        /// </summary>
        public bool Справочная => КодИзСправочника != null;

        public Статус Статус { get; private set; }

        public bool Selected { get; private set; }

        /// <summary>
        /// Number of cell entries held for this row.
        /// </summary>
        public int CellsCount => PropertyDictionary.Count;

        public string НаименованиеХарактеристики
        {
            get => GetValue("Наименование характеристики");
            set
            {
                SetValue("Наименование характеристики", value);
            }
        }

        public string ЗначениеХарактеристики
        {
            get => GetValue("Значение характеристики");
            set
            {
                SetValue("Значение характеристики", value);
            }
        }
        
        public ЕдиницаИзмеренияVm ЕдиницаИзмерения { get; set; }

        public ТипХарактеристикиКачественнаяКоличественная ТипХарактеристикиКачественнаяКоличественная { get; set; }

        public ВидИзмененияХарактеристики? Вид { get; set; }

        public ТипВыбораЗначенийХарактеристики? ТипВыбора { get; set; }

        public bool? Обязательная { get; set; }

        public ИнструкцияХарактеристикиComboBoxModel ИнструкцияХарактеристикиComboBoxModel { get; set; }

        /// <summary>
        /// Set by UpdateЗначениеХарактеристики from the normalized value text; it stays unset while
        /// no value cell exists.
        /// </summary>
        public IReadOnlyList<КоличественныеЗначенияParser.Result> КоличественныеЗначенияParseResults { get; private set; }

        /// <summary>
        /// Grid reads for captions without a cell return an empty string instead of null.
        /// </summary>
        public object GetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType)
        {
            if (PropertyDictionary.ContainsKey(columnCaption))
            {
                return PropertyDictionary[columnCaption];
            }
            return string.Empty;
        }

        /// <summary>
        /// The value is cast to string. An unknown caption is ignored, yet Validate still runs, so
        /// status and messages are refreshed on every edit.
        /// </summary>
        public void SetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType, object value)
        {
            if (PropertyDictionary.ContainsKey(columnCaption))
            {
                PropertyDictionary[columnCaption] = (string)value;
            }
            Validate();
        }

        /// <summary>
        /// Selection changes raise StateChanged just as validation does, so listeners redraw the
        /// row.
        /// </summary>
        public void Select()
        {
            Selected = true;
            StateChanged(this, EventArgs.Empty);
        }

        public void Unselect()
        {
            Selected = false;
            StateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Warning texts are filled first; then error texts for the name, value and unit overwrite
        /// them and raise the type to Critical.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            if (propertyName == nameof(ЕдиницаИзмерения))
            {
                info.ErrorText = _едизмWarningMessageInfo.ToMessage();
            }
            if (propertyName == nameof(ИнструкцияХарактеристикиComboBoxModel))
            {
                info.ErrorText = _инструкцияWarningMessageInfo.ToMessage();
            }
            if (propertyName == nameof(ЗначениеХарактеристики))
            {
                info.ErrorText = _значениеХарактеристикиWarningMessageInfo.ToMessage();
            }
            if (propertyName == nameof(НаименованиеХарактеристики))
            {
                info.ErrorText = _наименованиеХарактеристикиWarningMessageInfo.ToMessage();
            }

            info.ErrorType = ErrorType.Warning;
            if (propertyName == nameof(НаименованиеХарактеристики) && _наименованиеХарактеристикиErrorMessageInfo.IsNotEmpty)
            {
                info.ErrorText = _наименованиеХарактеристикиErrorMessageInfo.ToMessage();
                info.ErrorType = ErrorType.Critical;
            }
            if (propertyName == nameof(ЗначениеХарактеристики) && _значениеХарактеристикиErrorMessageInfo.IsNotEmpty)
            {
                info.ErrorText = _значениеХарактеристикиErrorMessageInfo.ToMessage();
                info.ErrorType = ErrorType.Critical;
            }
            // The unit error is shown only when Статус is ОшибкаЕдизм; because UpdateСтатус ranks
            // name and value errors higher, a row that also has one of those shows no critical
            // unit message.
            if (propertyName == nameof(ЕдиницаИзмерения) && Статус == Статус.ОшибкаЕдизм)
            {
                info.ErrorText = _едизмErrorMessageInfo.ToMessage();
                info.ErrorType = ErrorType.Critical;
            }
        }

        public void GetError(ErrorInfo info)
        {
           
        }

        /// <summary>
        /// Handles edits of bound columns, which bypass SetColumnValue.
        /// </summary>
        public void BoundCellChanged(GridColumn gridColumn)
        {
            if (gridColumn.FieldName == nameof(ЕдиницаИзмерения))
            {
                // A unit chosen by hand drops the search warning and its re-adding closure, so
                // Validate will not restore it.
                _предупреждениеПоискаЕдизм = null;
                _едизмWarningMessageInfo.Clear();
                _едизмErrorMessageInfo.Clear();
            }

            if (gridColumn.FieldName == nameof(ТипХарактеристикиКачественнаяКоличественная))
            {
                // After a manual type change, value parsing and catalogue matching no longer
                // overwrite the type.
                _типХарактеристикиЗаданВручную = true;
            }

            Validate();
        }

        /// <summary>
        /// Order matters: the value is parsed first so the automatic type and parse results exist
        /// for matching; catalogue matching must precede the value check, which reads the flag and
        /// warnings it sets, and the unit check, which reads Справочная; the status is computed
        /// last from all messages.
        /// </summary>
        public void Validate()
        {
            UpdateЗначениеХарактеристики();
            CheckНаименованиеХарактеристики();
            ПроверитьЯвляетсяЛиСправочным();
            CheckЗначениеХарактеристики();
            CheckЕдиницаИзмерения();
            CheckИнструкцияХарактеристики();
            UpdateСтатус();
        }

        /// <summary>
        /// Clears the unit warning for good, since the closure is dropped too, and recomputes the
        /// status without full validation.
        /// </summary>
        public void ClearЕдизмWarning()
        {
            _предупреждениеПоискаЕдизм = null;
            _едизмWarningMessageInfo.Clear();
            UpdateСтатус();
        }
        /// <summary>
        /// Also clears the value error, not only warnings, then recomputes the status.
        /// </summary>
        public void ClearХарактеристикаWarning()
        {
            _наименованиеХарактеристикиWarningMessageInfo.Clear();
            _значениеХарактеристикиWarningMessageInfo.Clear();
            _значениеХарактеристикиErrorMessageInfo.Clear();
            UpdateСтатус();
        }
        public void ClearИнструкцияWarning()
        {
            _инструкцияWarningMessageInfo.Clear();
            UpdateСтатус();
        }

        /// <summary>
        /// Decides whether the row is a catalogue characteristic. Without a КТРУ it returns before
        /// touching КодИзСправочника, and with an empty name it clears the code. Otherwise it tries
        /// an exact name match, then checks the value against the matched characteristic's values
        /// and copies its attributes on success; with no name match it looks for a near match to
        /// warn about a typo.
        /// </summary>
        private void ПроверитьЯвляетсяЛиСправочным()
        {
            // Warnings from an earlier run are cleared here; the value check below and the typo
            // search refill them.
            _наименованиеХарактеристикиWarningMessageInfo.Clear();
            _значениеХарактеристикиWarningMessageInfo.Clear();
            _значениеСправочнойКачественнойХарактеристикиНеСопоставлено = false;
            if (_ктру == null)
            {
                return;
            }

            var наименованиеХарактеристики = GetНаименованиеХарактеристики();
            if (string.IsNullOrWhiteSpace(наименованиеХарактеристики))
            {
                КодИзСправочника = null;
                return;
            }
            // Missing value text is treated as empty and trimmed before comparison.
            var значениеХарактеристики = (GetValue("Значение характеристики") ?? string.Empty).Trim();

            ОбновитьСправочнуюХарактеристикуПоТочномуНаименованию(наименованиеХарактеристики);

            if (ХарактеристикаКТРУЭлементСправочника != null)
            {
                // Guards against a reference characteristic kept from an earlier validation whose
                // name no longer matches the current name.
                if (!НаименованиеСправочнойХарактеристикиМожноИспользоватьДляПроверкиЗначения(наименованиеХарактеристики))
                {
                    КодИзСправочника = null;
                    ПроверитьПохожаЛиНаСправочную(наименованиеХарактеристики, значениеХарактеристики);
                    return;
                }

                bool comparableЕстьВКачественных;
                string correctedЗначениеХарактеристики = null;
                // Quantitative catalogue characteristics are compared by parsed bounds and
                // numbers; every other type, including a missing type, by text.
                if (ХарактеристикаКТРУЭлементСправочника.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
                {
                    comparableЕстьВКачественных = ВсеКоличественныеЗначенияСправочные(ХарактеристикаКТРУЭлементСправочника.Значения, значениеХарактеристики, out correctedЗначениеХарактеристики);
                }
                else
                {
                    comparableЕстьВКачественных = ВсеКачественныеЗначенияСправочные(ХарактеристикаКТРУЭлементСправочника.Значения, значениеХарактеристики, out correctedЗначениеХарактеристики);
                }

                if (comparableЕстьВКачественных)
                {
                    КодИзСправочника = ХарактеристикаКТРУЭлементСправочника.Код;
                    // A matched value may be rewritten to the catalogue spelling; the call sets
                    // the cell directly.
                    if (correctedЗначениеХарактеристики != null)
                    {
                        SetValue("Значение характеристики", correctedЗначениеХарактеристики);
                    }

                    Вид = ХарактеристикаКТРУЭлементСправочника.Вид;
                    ТипВыбора = ХарактеристикаКТРУЭлементСправочника.ТипВыбора;
                    Обязательная = ХарактеристикаКТРУЭлементСправочника.ОбязательнаКПрименению;
                    if (!_типХарактеристикиЗаданВручную)
                    {
                        // A catalogue characteristic without a type is treated as qualitative.
                        ТипХарактеристикиКачественнаяКоличественная = ХарактеристикаКТРУЭлементСправочника.Тип ?? ТипХарактеристикиКачественнаяКоличественная.Качественная;
                    }
                }
                else
                {
                    КодИзСправочника = null;
                    // Only a qualitative mismatch becomes an error later; a quantitative mismatch
                    // leaves only the warnings written by the value comparison.
                    _значениеСправочнойКачественнойХарактеристикиНеСопоставлено = ХарактеристикаКТРУЭлементСправочника.Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная;
                }
            }
            else
            {
                ПроверитьПохожаЛиНаСправочную(наименованиеХарактеристики, значениеХарактеристики);
            }
        }

        /// <summary>
        /// Keeps the previous reference characteristic and units when nothing matches.
        /// </summary>
        private void ОбновитьСправочнуюХарактеристикуПоТочномуНаименованию(string наименованиеХарактеристики)
        {
            var найденнаяХарактеристика = _ктру?.Характеристики.FirstOrDefault(c => НаименованияХарактеристикСовпадают(наименованиеХарактеристики, c.Наименование));
            if (найденнаяХарактеристика == null)
            {
                return;
            }

            ХарактеристикаКТРУЭлементСправочника = найденнаяХарактеристика;
            _единицыИзмеренияСправочнойХарактеристики = GetЕдиницыИзмеренияСправочнойХарактеристики(найденнаяХарактеристика);
        }

        /// <summary>
        /// Collects the catalogue units that have an ОКЕИ code, one per code, keeping the first
        /// unit for each code; an absent characteristic or value list gives an empty array.
        /// </summary>
        private static ЕдиницаИзмерения[] GetЕдиницыИзмеренияСправочнойХарактеристики(ХарактеристикаКТРУЭлементСправочника характеристика)
        {
            return характеристика?.Значения?.Select(c => c.ЕдиницаИзмерения)
                .Where(c => c != null && c.КодОКЕИ != null)
                .GroupBy(c => c.КодОКЕИ).Select(c => c.FirstOrDefault()).Where(c => c != null)
                .ToArray() ?? new ЕдиницаИзмерения[0];
        }

        private bool НаименованиеСправочнойХарактеристикиМожноИспользоватьДляПроверкиЗначения(string наименованиеХарактеристики)
        {
            var справочноеНаименование = ХарактеристикаКТРУЭлементСправочника?.Наименование;
            if (string.IsNullOrWhiteSpace(наименованиеХарактеристики) || string.IsNullOrWhiteSpace(справочноеНаименование))
            {
                return false;
            }

            return НаименованияХарактеристикСовпадают(наименованиеХарактеристики, справочноеНаименование);
        }

        /// <summary>
        /// Names match after NormalizeFuzzyText, so case, "ё" against "е", surrounding spaces and
        /// Cyrillic letters against Latin look-alikes are ignored.
        /// </summary>
        private static bool НаименованияХарактеристикСовпадают(string наименованиеХарактеристики, string справочноеНаименование)
        {
            var введенное = NormalizeFuzzyText(наименованиеХарактеристики);
            var справочное = NormalizeFuzzyText(справочноеНаименование);
            return введенное == справочное;
        }

        private void CheckНаименованиеХарактеристики()
        {
            _наименованиеХарактеристикиErrorMessageInfo.Clear();
            if (string.IsNullOrWhiteSpace(GetНаименованиеХарактеристики()))
            {
                _наименованиеХарактеристикиErrorMessageInfo.AddMessage("Не указано наименование характеристики.");
            }
        }

        /// <summary>
        /// An empty value is an error; otherwise an unmatched qualitative catalogue value is an
        /// error, using the comparison warning text when there is one.
        /// </summary>
        private void CheckЗначениеХарактеристики()
        {
            _значениеХарактеристикиErrorMessageInfo.Clear();
            if (string.IsNullOrWhiteSpace(ЗначениеХарактеристики))
            {
                _значениеХарактеристикиErrorMessageInfo.AddMessage("Необходимо указать значение характеристики.");
            }
            else if (_значениеСправочнойКачественнойХарактеристикиНеСопоставлено)
            {
                if (_значениеХарактеристикиWarningMessageInfo.IsNotEmpty)
                {
                    _значениеХарактеристикиErrorMessageInfo.AddMessage(_значениеХарактеристикиWarningMessageInfo.ToMessage());
                }
                else
                {
                    _значениеХарактеристикиErrorMessageInfo.AddMessage($"Значение характеристики '{ЗначениеХарактеристики}' не найдено среди справочных значений.");
                }
            }
        }

        /// <summary>
        /// Looks for the catalogue name with the smallest error percentage in the range (0, 10]; a
        /// percentage of 0 is excluded, since equal names were already handled by the exact match.
        /// When one is found it warns about the name and, if the value is also close to one of that
        /// characteristic's values, about the value.
        /// </summary>
        private void ПроверитьПохожаЛиНаСправочную(string наименованиеХарактеристики, string значениеХарактеристики)
        {
            // _ктру is not null here, because ПроверитьЯвляетсяЛиСправочным returns earlier
            // without a КТРУ.
            var похожаЛиНаСправочную = _ктру.Характеристики
                .Where(c => c.Наименование != null)
                .Select(c => new
                {
                    Характеристика = c,
                    ПроцентОшибки = GetПроцентОшибки(наименованиеХарактеристики, c.Наименование)
                })
                .Where(c => c.ПроцентОшибки > 0 && c.ПроцентОшибки <= _допустимыйПроцентОшибкиСправочнойХарактеристики)
                .OrderBy(c => c.ПроцентОшибки)
                .Select(c => c.Характеристика)
                .FirstOrDefault();
            if (похожаЛиНаСправочную == null)
            {
                return;
            }

            using (var messageGroup = _наименованиеХарактеристикиWarningMessageInfo.NewMessageGroup())
            {
                messageGroup.AddMessage($"Наименование характеристики '{наименованиеХарактеристики}' похоже на справочное наименование '{похожаЛиНаСправочную.Наименование}'. Возможно, в наименовании присутствует опечатка");
                // The warning lists every catalogue name of the item, one per line.
                var справочныеНаименования = GetСправочныеНаименованияText();
                if (!string.IsNullOrEmpty(справочныеНаименования))
                {
                    messageGroup.AddMessage($"\n\nСправочные наименования:\n");
                    messageGroup.AddMessage(справочныеНаименования);
                }
            }

            var похожееЗначение = НайтиПохожееСправочноеЗначение(похожаЛиНаСправочную, значениеХарактеристики);
            if (string.IsNullOrWhiteSpace(похожееЗначение))
            {
                return;
            }

            using (var messageGroup = _значениеХарактеристикиWarningMessageInfo.NewMessageGroup())
            {
                messageGroup.AddMessage($"Значение характеристики '{значениеХарактеристики}' похоже на справочное значение '{похожееЗначение}'. Возможно, в значении присутствует опечатка");
                var справочныеЗначения = GetСправочныеЗначенияText(похожаЛиНаСправочную);
                if (!string.IsNullOrEmpty(справочныеЗначения))
                {
                    messageGroup.AddMessage($"\n\nСправочные значения:\n");
                    messageGroup.AddMessage(справочныеЗначения);
                }
            }
        }

        /// <summary>
        /// For quantitative characteristics it takes the first non-empty suggestion over every
        /// parse result paired with every catalogue value; for others, the first catalogue text
        /// within the error limit but not equal after normalization.
        /// </summary>
        private string НайтиПохожееСправочноеЗначение(ХарактеристикаКТРУЭлементСправочника справочнаяХарактеристика, string значениеХарактеристики)
        {
            var справочныеЗначения = справочнаяХарактеристика.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>();
            if (справочнаяХарактеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                return КоличественныеЗначенияParseResults
                .SelectMany(result => справочныеЗначения.Select(справочноеЗначение => НайтиПохожееКоличественноеСправочноеЗначение(result, справочноеЗначение, значениеХарактеристики)))
                    .FirstOrDefault(c => !string.IsNullOrWhiteSpace(c));
            }

            return справочныеЗначения.Select(c => c.ТекстовоеОписание).FirstOrDefault(c => ТекстовоеЗначениеПохожеНаСправочное(значениеХарактеристики, c));
        }

        /// <summary>
        /// A text description that already matches the value gives no suggestion; otherwise a close
        /// spelling is suggested. A concrete number equal to the parsed one suggests the catalogue
        /// value without units, so the same number written another way is still reported.
        /// </summary>
        private string НайтиПохожееКоличественноеСправочноеЗначение(КоличественныеЗначенияParser.Result result, ЗначениеХарактеристикиКТРУЭлементСправочника справочноеЗначение, string значениеХарактеристики)
        {
            if (справочноеЗначение.ТекстовоеОписание != null)
            {
                if (КоличественноеТекстовоеОписаниеСоответствуетЗначению(справочноеЗначение.ТекстовоеОписание, значениеХарактеристики, result))
                {
                    return null;
                }

                return ТекстовоеЗначениеПохожеНаСправочное(значениеХарактеристики, справочноеЗначение.ТекстовоеОписание)
                    ? справочноеЗначение.ТекстовоеОписание
                    : null;
            }

            if (справочноеЗначение.КонкретноеЗначение != null)
            {
                return result.ConcreteValue == справочноеЗначение.КонкретноеЗначение
                    ? справочноеЗначение.ЗначениеБезЕдиницИзмерения()
                    : null;
            }

            return null;
        }

        /// <summary>
        /// Equal normalized texts are not "similar": only differing texts within the error limit
        /// count, so exact matches produce no typo warning.
        /// </summary>
        private bool ТекстовоеЗначениеПохожеНаСправочное(string значениеХарактеристики, string справочноеЗначение)
        {
            if (string.IsNullOrWhiteSpace(значениеХарактеристики) || string.IsNullOrWhiteSpace(справочноеЗначение))
            {
                return false;
            }

            var значение = NormalizeFuzzyText(значениеХарактеристики);
            var справочное = NormalizeFuzzyText(справочноеЗначение);
            // GetПроцентОшибки normalizes again; applying the normalization twice gives the same
            // text, so the result does not change.
            return значение != справочное && GetПроцентОшибки(значение, справочное) <= _допустимыйПроцентОшибкиСправочнойХарактеристики;
        }

        private string GetСправочныеЗначенияText(ХарактеристикаКТРУЭлементСправочника справочнаяХарактеристика)
        {
            var справочныеЗначения = справочнаяХарактеристика.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>();
            return string.Join("\n", справочныеЗначения
                .Select(c => c.ЗначениеБезЕдиницИзмерения())
                .Where(c => !string.IsNullOrWhiteSpace(c)));
        }

        private string GetСправочныеНаименованияText()
        {
            return string.Join("\n", (_ктру?.Характеристики ?? new List<ХарактеристикаКТРУЭлементСправочника>())
                .Select(c => c.Наименование)
                .Where(c => !string.IsNullOrWhiteSpace(c)));
        }

        /// <summary>
        /// Normalization used by every fuzzy comparison: null becomes empty, then lowercase, "ё" to
        /// "е", trim, and look-alike mapping.
        /// </summary>
        private static string NormalizeFuzzyText(string value)
        {
            return NormalizeVisualConfusableCharacters((value ?? string.Empty).ToLower().Replace("ё", "е").Trim());
        }

        // Для поиска похожих значений сравниваем визуально эквивалентные символы одного алфавита.
        private static string NormalizeVisualConfusableCharacters(string value)
        {
            // The input is expected in lowercase; each Cyrillic letter here is mapped to the Latin
            // letter it resembles, so "масса" typed in either alphabet becomes the same string.
            return (value ?? string.Empty)
                .Replace('а', 'a')
                .Replace('в', 'b')
                .Replace('е', 'e')
                .Replace('к', 'k')
                .Replace('м', 'm')
                .Replace('н', 'h')
                .Replace('о', 'o')
                .Replace('р', 'p')
                .Replace('с', 'c')
                .Replace('т', 't')
                .Replace('х', 'x');
        }

        /// <summary>
        /// Error percentage is 100 minus FuzzySharp's Ratio similarity (0–100), so identical
        /// normalized texts give 0 and a completely different text gives 100; two empty texts
        /// return 0 without calling Ratio.
        /// </summary>
        private static decimal GetПроцентОшибки(string value, string reference)
        {
            var нормализованноеЗначение = NormalizeFuzzyText(value);
            var нормализованныйСправочник = NormalizeFuzzyText(reference);
            if (Math.Max(нормализованноеЗначение.Length, нормализованныйСправочник.Length) == 0)
            {
                return 0;
            }

            return (decimal)(100 - Fuzz.Ratio(нормализованноеЗначение, нормализованныйСправочник));
        }

        private string GetНаименованиеХарактеристики()
        {
            return (НаименованиеХарактеристики ?? string.Empty).Trim();
        }

        /// <summary>
        /// Messages are rebuilt from scratch on each run: the stored search warning is re-added
        /// first, then the type-dependent checks follow.
        /// </summary>
        private void CheckЕдиницаИзмерения()
        {
            if (Справочная)
            {
                _едизмWarningMessageInfo.Clear();
                _едизмErrorMessageInfo.Clear();
                return;
            }
            _едизмWarningMessageInfo.Clear();
            _едизмErrorMessageInfo.Clear();
            // Brings back the warning from unit recognition that SetЕдизм first recorded.
            _предупреждениеПоискаЕдизм?.Invoke();
            if (ЕдиницаИзмерения != null && ТипХарактеристикиКачественнаяКоличественная == ТипХарактеристикиКачественнаяКоличественная.Качественная)
            {
                _едизмWarningMessageInfo.AddMessage("Единицы измерения не применяются к качественным характеристикам, удалите единицы измерения или поменяйте тип на 'Количественная'");
            }

            if (ЕдиницаИзмерения == null && ТипХарактеристикиКачественнаяКоличественная == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                _едизмWarningMessageInfo.AddMessage("Выберите единицу измерения из справочника.");
            }

            // Raw unit text that was present but not recognised becomes an error, which sets
            // Статус to ОшибкаЕдизм.
            if (!string.IsNullOrEmpty(GetValue("Единица измерения характеристики")) && ЕдиницаИзмерения == null && ТипХарактеристикиКачественнаяКоличественная == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                var text = GetValue("Единица измерения характеристики");
                _едизмErrorMessageInfo.AddMessage($"Ошибка распознавания! Убедитесь, что '{text}' присутствует в справочние ОКЕИ.");
            }

            // The units of a characteristic matched by name are checked even when its value did
            // not match.
            ЯвляетсяЛиЕдизмомСправочнойХарактеристики();
        }

        /// <summary>
        /// Warns when the chosen unit's code equals none of the catalogue units' codes; nothing is
        /// checked without catalogue units or without a chosen unit.
        /// </summary>
        private void ЯвляетсяЛиЕдизмомСправочнойХарактеристики()
        {
            if (!_единицыИзмеренияСправочнойХарактеристики.Any() || ЕдиницаИзмерения == null)
            {
                return;
            }

            var sequenceEqual = _единицыИзмеренияСправочнойХарактеристики.All(c => c.КодОКЕИ != ЕдиницаИзмерения.Okei);
            if (sequenceEqual)
            {
                var join = string.Join("\n", _единицыИзмеренияСправочнойХарактеристики.Select(c => c.Наименование));
                _едизмWarningMessageInfo.AddMessage($"Единица измерения '{ЕдиницаИзмерения.Наименование}' не является одной из справочных:\n {join}");
            }
        }

        /// <summary>
        /// A missing instruction only warns; it never makes the row an error.
        /// </summary>
        private void CheckИнструкцияХарактеристики()
        {
            if(ИнструкцияХарактеристикиComboBoxModel == null)
            {
                _инструкцияWarningMessageInfo.AddMessage("Необходимо указать инструкцию по заполнению.");
            }
            else
            {
                _инструкцияWarningMessageInfo.Clear();
            }
        }

        /// <summary>
        /// Parses the value text into quantitative parse results and, unless the type was set by
        /// hand, sets the type: quantitative only when at least one result exists and all of them
        /// succeeded, qualitative otherwise. Nothing happens when the row has no value cell.
        /// </summary>
        private void UpdateЗначениеХарактеристики()
        {
            if (PropertyDictionary.TryGetValue("Значение характеристики", out var новоеЗначениеХарактеристики))
            {
                if (_староеЗначениеХарактеристики == новоеЗначениеХарактеристики)
                {
                    return;
                }

                if (string.IsNullOrEmpty(_староеЗначениеХарактеристики) || _староеЗначениеХарактеристики != новоеЗначениеХарактеристики)
                {
                    _староеЗначениеХарактеристики = новоеЗначениеХарактеристики;
                }

                // Operators are normalized first so spaced forms reach the parser in joined form.
                var normalized = Normalize(новоеЗначениеХарактеристики);
                КоличественныеЗначенияParseResults = _количественныеЗначенияParser.ParseMany(normalized);
                if (!_типХарактеристикиЗаданВручную)
                {
                    if (КоличественныеЗначенияParseResults.Count == 0 || КоличественныеЗначенияParseResults.Any(x => !x.Success))
                    {
                        ТипХарактеристикиКачественнаяКоличественная = ТипХарактеристикиКачественнаяКоличественная.Качественная;
                    }
                    else
                    {
                        ТипХарактеристикиКачественнаяКоличественная = ТипХарактеристикиКачественнаяКоличественная.Количественная;
                    }
                }
            }
        }
        
        private string Normalize(string value)
        {
            return NormalizeКоличественныеОператоры(value);
        }

        private string NormalizeКоличественныеОператоры(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            // Joins a comparison sign and a following "=" split by whitespace, e.g. "< = 5"
            // becomes "<= 5".
            return System.Text.RegularExpressions.Regex.Replace(value, @"([<>])\s+=", "$1=");
        }

        /// <summary>
        /// Priority: name or value error, then unit error, then any warning, then none.
        /// StateChanged is raised on every call, even when the status stays the same.
        /// </summary>
        private void UpdateСтатус()
        {
            if (_наименованиеХарактеристикиErrorMessageInfo.IsNotEmpty || _значениеХарактеристикиErrorMessageInfo.IsNotEmpty)
            {
                Статус = Статус.Ошибка;
            }
            else if (_едизмErrorMessageInfo.IsNotEmpty)
            {
                Статус = Статус.ОшибкаЕдизм;
            }
            else if (_едизмWarningMessageInfo.IsNotEmpty || _наименованиеХарактеристикиWarningMessageInfo.IsNotEmpty || _значениеХарактеристикиWarningMessageInfo.IsNotEmpty || _инструкцияWarningMessageInfo.IsNotEmpty)
            {
                Статус = Статус.ЕстьПредупреждения;
            }
            else
            {
                Статус = Статус.НетОшибокИлиПредупреждений;
            }
            StateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the instruction from its cell text only when none is set yet. Texts are compared as
        /// sets of lowercased space-separated words under _smartWordComparer, so word order and
        /// repeated words do not matter; each enum value is tested against its full, short and web
        /// descriptions.
        /// </summary>
        private void SetИнструкцию()
        {
            HashSet<string> ПревратитьВСлова(string строка)
            {
                return new HashSet<string>(строка.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.ToLower()), _smartWordComparer);
            }

            if (PropertyDictionary.TryGetValue("Инструкция по заполнению характеристик в заявке", out var значение))
            {
                var characteristicWordsSet = ПревратитьВСлова(значение);

                if (ИнструкцияХарактеристикиComboBoxModel == null)
                {
                    foreach (var item in _инструкцииХарактеристики)
                    {
                        var strings = new[]
                        {
                            item.GetAttribute<FullDescriptionAttribute>().Value,
                            item.GetAttribute<DescriptionAttribute>().Description,
                            item.GetAttribute<WebDescriptionAttribute>().Value
                        };
                        foreach (var checkItem in strings)
                        {
                            if (ПревратитьВСлова(checkItem).SetEquals(characteristicWordsSet))
                            {
                                ИнструкцияХарактеристикиComboBoxModel = item;
                                break;
                            }
                        }
                    }
                }
            }
            

        }

        /// <summary>
        /// Picks the best unit for the raw unit text, records the search warning, and keeps a
        /// closure that re-adds it whenever the unit messages are rebuilt.
        /// </summary>
        private void SetЕдизм()
        {
            var текст = GetValue("Единица измерения характеристики");
            var lookUpEditVm = _поискЕдизм.НайтиНаиболееПодходящее(текст, _едизмSeparators);
            ЕдиницаИзмерения = lookUpEditVm.ЕдиницаИзмеренияVm;
            _едизмWarningMessageInfo.AddMessage(lookUpEditVm.ВозможенНеправильныйВыборЕдизмWarning);
            _предупреждениеПоискаЕдизм = () => _едизмWarningMessageInfo.AddMessage(lookUpEditVm.ВозможенНеправильныйВыборЕдизмWarning);
        }



        /// <summary>
        /// Каждый вариант сравнения с соответствующей строкой в спр.хар-ках должен быть success, и в любом случае попробуем обобщить сравнение
        /// </summary>
        private bool ВсеКоличественныеЗначенияСправочные(List<ЗначениеХарактеристикиКТРУЭлементСправочника> справочныеЗначения, string значениеХарактеристики, out string correctedЗначениеХарактеристики)
        {
            // True as soon as one catalogue value matches every part of one parsed value.
            bool ХотяБыОдинНаборЗначенийСправочный(List<КоличественныеЗначенияХарактеристикиInfo> количественныеЗначенияХарактеристикиInfoList)
            {
                return количественныеЗначенияХарактеристикиInfoList.Any(@as => @as.ВсеЗначенияСправочные);
            }

            correctedЗначениеХарактеристики = null;
            _значениеХарактеристикиWarningMessageInfo.Clear();
            // Returns true only if each parse result matches some catalogue value, so an empty
            // parse result list also returns true. At the first parse result with no match it
            // writes a warning group and returns false.
            var количественныеЗначенияХарактеристикиInfoList = new List<КоличественныеЗначенияХарактеристикиInfo>();
            foreach (var количественноеЗначениеХарактеристики in КоличественныеЗначенияParseResults)
            {
                // The list is rebuilt for each parse result; only the last parse result's entries
                // feed the warning.
                количественныеЗначенияХарактеристикиInfoList.Clear();
                foreach (var характеристикаValue in справочныеЗначения)
                {
                    var инфо = new КоличественныеЗначенияХарактеристикиInfo()
                    {
                        СправочноеЗначение = характеристикаValue.ЗначениеБезЕдиницИзмерения()
                    };
                    var errorText = $"'{количественноеЗначениеХарактеристики.ToStringWithoutTail()}' не соответствует справочному '{характеристикаValue.ЗначениеБезЕдиницИзмерения()}'";
                    if (характеристикаValue.МинимальнаяГраница != null)
                    {
                        // A bound matches when its kind agrees with the parsed inclusion and its
                        // number is equal: for example, a parsed left value of 5 with LeftIncluded
                        // true matches a catalogue БольшеИлиРавно with МинимальноеЗначение 5.
                        var check = характеристикаValue.МинимальнаяГраница == (количественноеЗначениеХарактеристики.LeftIncluded ? МинимальнаяГраница.БольшеИлиРавно : МинимальнаяГраница.Больше)
                            && характеристикаValue.МинимальноеЗначение == количественноеЗначениеХарактеристики.Left;
                        инфо.Left = new ЗначениеХарактеристикиInfo()
                        {
                            ЕстьЗначение = количественноеЗначениеХарактеристики.Left != null,
                            Справочное = check,
                            WarningText = $"Левая граница диапазона или значение {errorText}"
                        };
                    }
                    if (характеристикаValue.МаксимальнаяГраница != null)
                    {
                        var check = характеристикаValue.МаксимальнаяГраница == (количественноеЗначениеХарактеристики.RightIncluded ? МаксимальнаяГраница.МеньшеИлиРавно : МаксимальнаяГраница.Меньше)
                            && характеристикаValue.МаксимальноеЗначение == количественноеЗначениеХарактеристики.Right;
                        инфо.Right = new ЗначениеХарактеристикиInfo()
                        {
                            ЕстьЗначение = количественноеЗначениеХарактеристики.Right != null,
                            Справочное = check,
                            WarningText = $"Правая граница диапазона или значение {errorText}"
                        };
                    }
                    if (характеристикаValue.КонкретноеЗначение != null)
                    {
                        var check = характеристикаValue.КонкретноеЗначение == количественноеЗначениеХарактеристики.ConcreteValue;
                        инфо.ConcreteValue = new ЗначениеХарактеристикиInfo()
                        {
                            ЕстьЗначение = количественноеЗначениеХарактеристики.ConcreteValue != null,
                            Справочное = check,
                            WarningText = $"Значение {errorText}"
                        };
                    }
                    if (характеристикаValue.ТекстовоеОписание != null)
                    {
                        var check = КоличественноеТекстовоеОписаниеСоответствуетЗначению(характеристикаValue.ТекстовоеОписание, значениеХарактеристики, количественноеЗначениеХарактеристики);
                        // The catalogue spelling replaces the value only when there is a single
                        // parse result and the texts differ, for example only in letter case.
                        if (check && характеристикаValue.ТекстовоеОписание != значениеХарактеристики && КоличественныеЗначенияParseResults.Count == 1)
                        {
                            correctedЗначениеХарактеристики = характеристикаValue.ТекстовоеОписание;
                        }

                        инфо.ТекстовоеОписание = new ЗначениеХарактеристикиInfo()
                        {
                            ЕстьЗначение = true,
                            Справочное = check,
                            WarningText = $"Значение характеристики '{значениеХарактеристики}' не соответствует справочному '{характеристикаValue.ТекстовоеОписание}'",
                        };
                    }
                    количественныеЗначенияХарактеристикиInfoList.Add(инфо);
                    // Stops at the first catalogue value that fully matches, so later values are
                    // not compared.
                    if (ХотяБыОдинНаборЗначенийСправочный(количественныеЗначенияХарактеристикиInfoList))
                    {
                        break;
                    }
                }

                if (!ХотяБыОдинНаборЗначенийСправочный(количественныеЗначенияХарактеристикиInfoList))
                {
                    using (var messageGroup = _значениеХарактеристикиWarningMessageInfo.NewMessageGroup())
                    {
                        // Catalogue values that matched at least one part contribute the texts of
                        // their unmatched parts; values not fully matched are then listed as
                        // alternatives.
                        var справочныеЗначения1 = количественныеЗначенияХарактеристикиInfoList.Where(c => c.ХотяБыОдноЗначениеСправочное);
                        if (справочныеЗначения1.Count() > 0)
                        {
                            messageGroup.AddMessage(string.Join("\n", справочныеЗначения1.SelectMany(c => c.НеСправочныеWarningTexts)));
                        }

                        var справочныеЗначения2 = количественныеЗначенияХарактеристикиInfoList.Where(c => !c.ВсеЗначенияСправочные);
                        if (справочныеЗначения1.Count() > 0
                            && справочныеЗначения2.Count() > 0)
                        {
                            messageGroup.AddMessage("\n\n");
                        }

                        if (справочныеЗначения2.Count() > 0)
                        {
                            messageGroup.AddMessage($"Другие справочные значения:\n");
                            messageGroup.AddMessage(string.Join("\n", справочныеЗначения2.Select(c => c.СправочноеЗначение)));
                        }
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Matches when the texts are equal ignoring case, or when both give the same concrete
        /// number.
        /// </summary>
        private bool КоличественноеТекстовоеОписаниеСоответствуетЗначению(string справочноеЗначение, string значениеХарактеристики, КоличественныеЗначенияParser.Result result)
        {
            return справочноеЗначение.ToLower() == значениеХарактеристики.ToLower()
                || ОдинаковыеКонкретныеКоличественныеЗначения(справочноеЗначение, result);
        }

        /// <summary>
        /// The catalogue text must parse to a concrete number with no trailing text, and that
        /// number must equal the parsed user number.
        /// </summary>
        private bool ОдинаковыеКонкретныеКоличественныеЗначения(string справочноеЗначение, КоличественныеЗначенияParser.Result result)
        {
            if (result.ConcreteValue == null)
            {
                return false;
            }

            var справочныйResult = _количественныеЗначенияParser.Parse(справочноеЗначение);
            return справочныйResult.Success
                && справочныйResult.ConcreteValue != null
                && string.IsNullOrWhiteSpace(справочныйResult.TailText)
                && справочныйResult.ConcreteValue == result.ConcreteValue;
        }

        /// <summary>
        /// Splits the value into parts and requires every part to equal some catalogue text after
        /// preparation. On success the value may be replaced by the matched catalogue texts joined
        /// with "; " in sorted order; on failure the warning names the closest catalogue value
        /// first and lists the rest.
        /// </summary>
        private bool ВсеКачественныеЗначенияСправочные(List<ЗначениеХарактеристикиКТРУЭлементСправочника> справочныеЗначения, string значениеХарактеристики, out string correctedЗначениеХарактеристики)
        {
            correctedЗначениеХарактеристики = null;
            // Values with escaped symbols are not compared and count as unmatched.
            if (Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.Ручные.Escaper.HasEscapedSymbols(значениеХарактеристики))
            {
                return false;
            }

            // Preparation for comparison: any text containing both "RJ" and "45" becomes "RJ-45";
            // the "˂" and "˃" signs become "<" and ">", then "<=" and ">=" become "≤" and "≥";
            // finally lowercase, look-alike mapping and removal of all spaces.
            Func<string, string> prepareString = str =>
            {
                if (str.Contains("RJ") && str.Contains("45"))
                {
                    return "RJ-45";
                }

                str = str.Replace("˂", "<").Replace("˃", ">");
                str = str.Replace(">=", "≥").Replace("<=", "≤");
                return string.Join("", NormalizeVisualConfusableCharacters(str.ToLower())
                    .Trim()
                    .Split(new[] { " " },
                    StringSplitOptions.RemoveEmptyEntries));
            };

            // Недопустимые значения не сравниваем.
            справочныеЗначения = справочныеЗначения.Where(c => c.ТекстовоеОписание != null).ToList();

            // Without any catalogue text nothing can match; this also ensures the warning below
            // has a first element.
            if (!справочныеЗначения.Any())
            {
                return false;
            }

            // If any catalogue text contains a comma, only ";" separates parts, so such texts are
            // not split; otherwise both "," and ";" do.
            var splittingSeparators = справочныеЗначения.Any(c => c.ТекстовоеОписание.Contains(",")) ? new[] { ";" } : new[] { ",", ";" };
            var splittedЗначенияХарактеристики = значениеХарактеристики.Split(splittingSeparators, StringSplitOptions.RemoveEmptyEntries).Distinct().Select(c => prepareString(c)).OrderBy(c => c).ToList();
            var comparableЗначения = справочныеЗначения.Where(c => splittedЗначенияХарактеристики.Contains(prepareString(c.ТекстовоеОписание)))
                .OrderBy(c => prepareString(c.ТекстовоеОписание))
                .ToList();
            // Counts are compared: for example "синий, красный" against catalogue texts "красный"
            // and "синий" gives two parts and two matches, so it succeeds, and the value is
            // replaced by "красный; синий" because that text differs.
            if (comparableЗначения.Count == splittedЗначенияХарактеристики.Count)
            {
                var joined = string.Join("; ", comparableЗначения.Select(c => c.ТекстовоеОписание));
                if (joined != значениеХарактеристики)
                {
                    correctedЗначениеХарактеристики = joined;
                }
                return true;
            }

            using (var messageGroup = _значениеХарактеристикиWarningMessageInfo.NewMessageGroup())
            {
                // Ranks catalogue texts by error percentage against the whole value; the first one
                // is the closest.
                var справочныеЗначения1 = справочныеЗначения
                    .Select(c => (ПроцентОшибки: GetПроцентОшибки(значениеХарактеристики, c.ТекстовоеОписание), ТекстовоеОписание: c.ТекстовоеОписание))
                    .OrderBy(c => c.ПроцентОшибки);
                var первое = справочныеЗначения1.First();
                messageGroup.AddMessage($"Значение характеристики '{значениеХарактеристики}' не соответствует справочному '{первое.ТекстовоеОписание}', возможно, присутствует опечатка");
                var остальные = справочныеЗначения1.Skip(1);

                if (остальные.Count() > 0)
                {
                    messageGroup.AddMessage($"\n\n Другие справочные значения:\n");
                    messageGroup.AddMessage(string.Join("\n", остальные.Select(c => c.ТекстовоеОписание)));
                }
            }

            return false;
        }
    }
}
