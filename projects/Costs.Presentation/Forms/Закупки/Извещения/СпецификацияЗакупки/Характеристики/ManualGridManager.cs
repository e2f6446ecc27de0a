/*
 * Binds a DevExpress grid to a list of row view models for manually entered purchase-object
 * characteristics and converts between those rows and domain characteristics. Setting
 * Характеристики renumbers the incoming items, stores them sorted by Order and rebuilds the rows
 * through ToVm; reading it refills the stored list from the rows through FromVm, in Order order.
 * After each committed row edit the typed text is reclassified: if every part parses as a
 * quantitative value, with a recognised unit when a unit suffix is present, the row becomes
 * quantitative, otherwise it is treated as a list of qualitative texts. The grid and the manager
 * share _vmList, so rows changed through the grid are what the getter returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using Costs.Presentation.Controls.ИдизмLookupRepos;
using Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.Ручные;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MoreLinq;
using Mirivex.Domain;
using Mirivex.Helpers;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    class ManualGridManager
    {
        private readonly GridView _gridViewManual;
        /// <summary>
        /// Null until the Характеристики setter runs; until then CollectData does nothing and the
        /// getter returns null. The getter refills this same list instance instead of creating a
        /// new one.
        /// </summary>
        private IList<ХарактеристикаОбъектаЗакупки> _data;
        private readonly BindingList<ХарактеристикаОбъектаЗакупкиManualVM> _vmList = new BindingList<ХарактеристикаОбъектаЗакупкиManualVM>();
        private readonly List<ЕдиницаИзмеренияVm> _едизмVms;
        private readonly ЕдиницаИзмеренияVmProvider _единицаИзмеренияVmProvider;
        private static КоличественныеЗначенияParser _количественныеЗначенияParser = new КоличественныеЗначенияParser();
        public bool ИнструкцияОбязательна { get; }

        public ManualGridManager(GridView gridViewManual, OkeiService okeiService,
            BarButtonItem barButtonItemDelete, BarButtonItem barButtonItemДобавитьКопию, bool инструкцияОбязательна)
        {
            ИнструкцияОбязательна = инструкцияОбязательна;
            _gridViewManual = gridViewManual;
            _единицаИзмеренияVmProvider = new ЕдиницаИзмеренияVmProvider(okeiService);
            _едизмVms = _единицаИзмеренияVmProvider.GetЕдизмElements().ToList();
            ManualGridViewSetuper.InitGrid(gridViewManual, _едизмVms);

            // With change events off, adding or clearing items does not notify the grid by itself;
            // DrawData wraps its refill in BeginDataUpdate/EndDataUpdate.
            _vmList.RaiseListChangedEvents = false;
            _vmList.AllowEdit = true;
            _vmList.AllowNew = true;
            _vmList.AllowRemove = true;
            _gridViewManual.GridControl.DataSource = _vmList;
            GridViewTools.AddУдалитьCommand(_gridViewManual, barButtonItemDelete);
            GridViewTools.AddДобавитьКопиюCommand<ХарактеристикаОбъектаЗакупкиManualVM>(_gridViewManual, barButtonItemДобавитьКопию, CopyVm);

            // A committed row is reclassified against a domain object built from its current
            // values, which is used there for instruction validation, and then gets an Order if it
            // has none.
            _gridViewManual.RowUpdated += (s, e) =>
            {
                ХарактеристикаОбъектаЗакупкиManualVM vm = e.Row as ХарактеристикаОбъектаЗакупкиManualVM;
                if (vm == null)
                {
                    return;
                }
                ProcessVmAfterUpdate(vm, FromVm(vm));
                UpdateOrder(vm);
            };
        }

        /// <summary>
        /// Only a missing Order is filled, and existing orders are kept even when they repeat.
        /// Example: rows with orders 1, 3 and null give the null row 4, because Max counts null as
        /// 0.
        /// </summary>
        private void UpdateOrder(ХарактеристикаОбъектаЗакупкиManualVM vm)
        {
            if (!vm.Order.HasValue)
            {
                if (_vmList.Count == 0)
                {
                    vm.Order = 1;
                }
                else
                {
                    vm.Order = _vmList.Max(x => x.Order.GetValueOrDefault()) + 1;
                }
            }
        }

        public ICollection<ХарактеристикаОбъектаЗакупки> Характеристики
        {
            get
            {
                CollectData();
                return _data;
            }
            set
            {
                //перенумеруем характеристики
                List<ХарактеристикаОбъектаЗакупки> res = value.ToList();
                // RenumerateOrders changes the Order of the objects held in res, so the following
                // sort sees the contiguous numbers 1..n.
                RenumerateOrders(res);
                _data = res.OrderBy(x => x.Order).ToList();
                DrawData();
            }
        }

        /// <summary>
        /// Assigns 1..n by the current Order, with Id and then Наименование as tie-breakers, and
        /// LINQ sorts a null Order first. Example: orders 5, null and 5 with ids 2, 1 and 3 become
        /// 2, 1 and 3.
        /// </summary>
        private void RenumerateOrders(ICollection<ХарактеристикаОбъектаЗакупки> data)
        {
            var tmp = data.OrderBy(x => x.Order).ThenBy(x => x.Id)
                .ThenBy(x => x.Наименование).ToList();
            for (int i = 0; i < tmp.Count; i++)
            {
                tmp[i].Order = i + 1;
            }
        }

        /// <summary>
        /// The new row goes through ToVm, so it is classified and validated the same way as loaded
        /// rows.
        /// </summary>
        internal void AddХарактеристика(ХарактеристикаОбъектаЗакупки хар)
        {
            var vm = ToVm(хар);
            GridViewTools.AddVms(_gridViewManual, new[] { vm });
        }

        private void CollectData()
        {
            if (_data == null)
            {
                return;
            }
            _data.Clear();
            // Rows are taken by Order, so the collected list follows the grid numbering and not
            // the row positions.
            foreach (ХарактеристикаОбъектаЗакупкиManualVM vm in _vmList.OrderBy(x => x.Order))
            {
                _data.Add(FromVm(vm));
            }
        }

        /// <summary>
        /// Starts from the result of SerializeAndDeserialize on the row's entity. If there is no
        /// entity (a row made with the parameterless constructor) or its Тип differs from the row's
        /// current kind, a fresh characteristic of that kind is created. This means values of the
        /// other kind are never carried over. Existing value objects that match the new input are
        /// reused, and values of the other kind are cleared.
        /// </summary>
        private ХарактеристикаОбъектаЗакупки FromVm(ХарактеристикаОбъектаЗакупкиManualVM vm)
        {
            ХарактеристикаОбъектаЗакупки характеристика = ((ХарактеристикаОбъектаЗакупки)vm.Entity).SerializeAndDeserialize();
            var тип = vm.Количественная
                ? ТипХарактеристикиКачественнаяКоличественная.Количественная
                : ТипХарактеристикиКачественнаяКоличественная.Качественная;
            if (характеристика?.Тип != тип)
            {
                характеристика = new ХарактеристикаОбъектаЗакупки { Тип = тип };
            }
            характеристика.Наименование = vm.Наименование;
            характеристика.Order = vm.Order;

            if (vm.Количественная)
            {
                var едизм = vm.ЕдиницаИзмерения == null ? null :
                    new Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения(vm.ЕдиницаИзмерения.Okei, vm.ЕдиницаИзмерения.Наименование);
                var parsedInput = vm.Parsed;
                // Inputs with the same edit-string form are kept once, before conversion. Each
                // remaining value reuses an existing value that IsEqual reports as equal, if there
                // is one, and always receives the row's unit, which may be null.
                var parsed = parsedInput
                    .DistinctBy(x => ЗначениеКоличественнойХарактеристикиFormatter.ToEditString(x))
                    .Select(parsedResult =>
                    {
                        var parsedЗначение = ЗначениеКоличественнойХарактеристикиConverter
                            .FillFromParseResult(new ЗначениеКоличественнойХарактеристикиЗакупки(), parsedResult);
                        parsedЗначение = характеристика.КоличественныеЗначения.FirstOrDefault(x => x.IsEqual(parsedЗначение)) ?? parsedЗначение;
                        parsedЗначение.ЕдиницаИзмерения = едизм;
                        return parsedЗначение;
                    })
                    .ToList();
                характеристика.КоличественныеЗначения = parsed;
                характеристика.КачественныеЗначения.Clear();

            }
            else
            {
                // Each unescaped text part reuses an existing qualitative value with exactly the
                // same description, otherwise a new value is made.
                var splitResult = vm.Text.SplitAndUnescape()
                    .Select(txt =>
                    {
                        ЗначениеКачественнойХарактеристикиЗакупки значение = характеристика.КачественныеЗначения.FirstOrDefault(val => val.ОписаниеКачественнойХарактеристики == txt);
                        if (значение == null)
                        {
                            значение = new ЗначениеКачественнойХарактеристикиЗакупки();
                            значение.ОписаниеКачественнойХарактеристики = txt;
                        }
                        return значение;
                    })
                    .ToList();
                характеристика.КачественныеЗначения = splitResult;
                характеристика.КоличественныеЗначения.Clear();
            }
            // A missing instruction on the row clears the characteristic's instruction.
            характеристика.Инструкция = (ИнструкцияХарактеристики?)vm.Инструкция?.Code;
            return характеристика;
        }

        /// <summary>
        /// Builds a row from a domain characteristic and then runs the same post-edit processing as
        /// after an edit, so Parsed, ValuesCount and the error texts are filled. A characteristic
        /// stored as quantitative whose printed text no longer parses therefore shows up as a
        /// qualitative row.
        /// </summary>
        private ХарактеристикаОбъектаЗакупкиManualVM ToVm(ХарактеристикаОбъектаЗакупки характеристика)
        {
            ХарактеристикаОбъектаЗакупкиManualVM vm = new ХарактеристикаОбъектаЗакупкиManualVM(характеристика)
            {
                Наименование = характеристика.Наименование,
                Order = характеристика.Order
            };

            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
            {
                vm.Количественная = false;
                var text = характеристика.КачественныеЗначения
                    .Select(x => x.ОписаниеКачественнойХарактеристики)
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Distinct();
                vm.Text = text.EscapeAndPrint();
            }
            else
            {
                vm.Количественная = true;
                vm.Text = характеристика.КоличественныеЗначения
                    .Select(x => ЗначениеКоличественнойХарактеристикиConverter.ToParseResult(x))
                    .ToMultiEditString();
                // The unit comes from the first value that has one, and is matched to the first
                // known unit with the same OKEI code. Units whose code is null never match, so the
                // row's unit stays null.
                vm.ЕдиницаИзмерения = _едизмVms.FirstOrDefault(едизмVm => 
                    характеристика.КоличественныеЗначения.FirstOrDefault(x => x.ЕдиницаИзмерения != null)?.ЕдиницаИзмерения.КодОКЕИ == едизмVm.Okei
                    && едизмVm.Okei != null);
            }
            vm.Инструкция = характеристика.Инструкция.HasValue ? new ХарактеристикаОбъектаЗакупкиManualVM.ИнструкцияХарактеристикиVm
            {
                Code = (byte)характеристика.Инструкция.Value,
                Caption = AttributeReflectionUtil.GetDotnetDescription(характеристика.Инструкция.Value)
            } : null;

            ProcessVmAfterUpdate(vm, характеристика);
            return vm;
        }

        /// <summary>
        /// The order of checks matters. Empty text, or text with escaped symbols, is qualitative
        /// straight away. Otherwise a quantitative parse is tried, and if that fails the row falls
        /// back to qualitative.
        /// </summary>
        private void ProcessVmAfterUpdate(ХарактеристикаОбъектаЗакупкиManualVM vm, ХарактеристикаОбъектаЗакупки характеристика)
        {
            if (string.IsNullOrEmpty(vm.Text) || vm.Text.HasEscapedSymbols())
            {
                ProcessКачественнаяVmAfterUpdate(vm, характеристика);
                return;
            }
            if (TryProcessКоличественнаяVmAfterUpdate(vm, характеристика))
            {
                return;
            }
            ProcessКачественнаяVmAfterUpdate(vm, характеристика);
        }

        private bool TryProcessКоличественнаяVmAfterUpdate(ХарактеристикаОбъектаЗакупкиManualVM vm, ХарактеристикаОбъектаЗакупки характеристика)
        {
            var res = _количественныеЗначенияParser.ParseMany(vm.Text);
            // Every part has to parse, and an empty result does not count as quantitative.
            if (res.Count == 0 || res.Any(x => !x.Success))
            {
                return false;
            }
            //определим ед.измерения
            var tailText = res.FirstOrDefault(x => !string.IsNullOrEmpty(x.TailText) && x.Success)?.TailText;
            if (!string.IsNullOrWhiteSpace(tailText))
            {
                var едИзм = _едизмVms.FirstOrDefault(x => СокращениеПодходит(x.Сокращение, tailText));
                if (едИзм == null)
                {
                    return false;
                }
                vm.ЕдиницаИзмерения = едИзм;
            }
            vm.Parsed = res;
            vm.ИнструкцияError = GetИнструкцияError(характеристика, ИнструкцияОбязательна);
            vm.ЗначениеError = "";
            // The text is rewritten in the normalised multi-value form produced from the parse
            // results.
            vm.Text = res.ToMultiEditString();
            vm.Количественная = true;
            vm.ValuesCount = res.Count;
            return true;
        }

        /// <summary>
        /// Возвращает текст с описанием ошибки при использовании недопустимой Инструкции.
        /// </summary>
        private static string GetИнструкцияError(ХарактеристикаОбъектаЗакупки характеристика, bool инструкцияОбязательна)
        {
            // A missing instruction is an error only when instructions are mandatory. A present
            // one is checked with ИнструкцияIsValid.
            if (!характеристика.Инструкция.HasValue)
            {
                return инструкцияОбязательна ? "Не заполнена инструкция" : null;
            }
            return характеристика.ИнструкцияIsValid() ? null : "Неподходящая инструкция";
        }

        /// <summary>
        /// Re-splits and re-escapes the text, so what the row shows is the normalised form, and
        /// clears the quantitative parse results. Text with no parts leaves ValuesCount at 0 and
        /// sets the empty-value error. The unit is not cleared here; the row reports a unit on a
        /// qualitative row as an error instead.
        /// </summary>
        private void ProcessКачественнаяVmAfterUpdate(ХарактеристикаОбъектаЗакупкиManualVM vm, ХарактеристикаОбъектаЗакупки характеристика)
        {
            string text = vm.Text ?? "";
            vm.Parsed = new КоличественныеЗначенияParser.Result[0];
            vm.ИнструкцияError = GetИнструкцияError(характеристика, ИнструкцияОбязательна);

            string[] качествТекст = text.SplitAndUnescape().ToArray();
            vm.Text = качествТекст.EscapeAndPrint();
            vm.ValuesCount = качествТекст.Count();
            vm.Количественная = false;
            vm.ЗначениеError = качествТекст.Any() ? "" : "Значение не может быть пустым";
        }

        /// <summary>
        /// Rebuilds every row from _data in Order order, and ToVm classifies each one again.
        /// </summary>
        private void DrawData()
        {
            _gridViewManual.BeginDataUpdate();
            _vmList.Clear();

            foreach (var char_ in _data.OrderBy(x => x.Order))
            {
                _vmList.Add(ToVm(char_));
            }
            _gridViewManual.EndDataUpdate();
        }

        /// <summary>
        /// The copy is built from the row's current edited values, not from the entity it was
        /// loaded from.
        /// </summary>
        private ХарактеристикаОбъектаЗакупкиManualVM CopyVm(ХарактеристикаОбъектаЗакупкиManualVM vm)
        {
            ХарактеристикаОбъектаЗакупки newХарактеристика = FromVm(vm).CreateCopy();
            return ToVm(newХарактеристика);
        }

        /// <summary>
        /// Проверяет что сокращение, выбранное пользователем подходит к полю из спецификации.
        /// </summary>
        private bool СокращениеПодходит(string сокращение, string text)
        {
            // Only the part of the abbreviation before the first ';' is compared, and one trailing
            // dot on the text is ignored. Example: abbreviation "кг;килограмм" and text "кг." both
            // reduce to "кг", so they match.
            сокращение = сокращение?.Trim().Split(';').First();
            text = text?.Trim();
            if (string.IsNullOrWhiteSpace(сокращение) || string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            if (сокращение == text)
            {
                return true;
            }
            if (text.EndsWith("."))
            {
                text = text.Substring(0, text.Length - 1);
            }
            return сокращение == text;
        }
    }
}
