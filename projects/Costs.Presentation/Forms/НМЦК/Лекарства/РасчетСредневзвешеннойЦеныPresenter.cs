/*
 * Runs a modal dialog where the user searches past drug contract specifications, picks rows from a
 * matching grid and a non-matching grid, and gets back a weighted average price. Edits to the
 * name, unit code, ОКПД2 or customer filter start a debounced search through the specifications
 * service. Row selections from both grids are mirrored into an editable price-cleaning list, and
 * the final price is computed from that list. Run must fill the mapper from the default filter
 * before the dialog shows, because the first search runs on Shown and reads the filter back
 * through the same mapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters.Editors;
using Costs.Tools;
using JetBrains.Annotations;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Timer = System.Windows.Forms.Timer;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    public class РасчетСредневзвешеннойЦеныPresenter
    {
        private readonly IMessageView messageView;
        private readonly IРасчетСредневзвешеннойЦеныView view;
        private readonly IСпецификацииРасчетаНМЦКService спецификацииРасчетаНМЦКServiceProvider;
        private readonly СпецификацииРасчетаНМЦКFilterUIMapper uiMapper;
        private readonly IModuleSettings moduleSettings;

        /// <summary>
        /// Holds one price-cleaning row per selected specification, keyed by the grid row id;
        /// OnSelectionChanged keeps it in step with the selections, and CreateСредневзвешеннаяЦена
        /// reads it.
        /// </summary>
        private readonly EditableObjectListPresenter<ОчисткаЦенДляНМЦК> listPresenter;
        /// <summary>
        /// Called once for each newly added price-cleaning row, so every row carries its own
        /// precision object.
        /// </summary>
        private readonly Func<IТочностьРасчетаНМЦК> точностьProvider;
        public Заказчик Заказчик { get; private set; }
        private readonly Func<IЗакупкаEditor> закупкаEditorProvider;

        public РасчетСредневзвешеннойЦеныPresenter(
            IРасчетСредневзвешеннойЦеныView view,
            EditableObjectListPresenter<ОчисткаЦенДляНМЦК> listPresenter,
            Func<IТочностьРасчетаНМЦК> точностьProvider,
            IMessageView messageView,
            IModuleSettings moduleSettings,
            IСпецификацииРасчетаНМЦКService спецификацииРасчетаНМЦКServiceProvider,
            Func<IЗакупкаEditor> закупкаEditorProvider,
            СпецификацииРасчетаНМЦКFilterUIMapper uiMapper)
        {
            this.view = view;
            this.messageView = messageView;
            this.moduleSettings = moduleSettings;
            this.спецификацииРасчетаНМЦКServiceProvider = спецификацииРасчетаНМЦКServiceProvider;
            this.uiMapper = uiMapper;
            // The same module setting makes a customer mandatory in CanSearch.
            this.view.SetЗаказчикVisible(moduleSettings.Заказчики);

            this.listPresenter = listPresenter;
            this.точностьProvider = точностьProvider;
            this.закупкаEditorProvider = закупкаEditorProvider;

            this.view.РассчитатьCliked += onРассчитатьClicked;

            this.view.Заказчик.ValueChanged += OnЗаказчикChanged;
            view.НаименованиеТРУ.ValueChanged += НаименованиеТРУ_ValueChanged;
            view.КодОКЕИ.ValueChanged += КодОКЕИ_ValueChanged;
            view.ОКПД2.ValueChanged += ОКПД2_ValueChanged;

            view.ПодходящиеSelectionChanged += OnSelectionChanged;
            view.НеподходящиеSelectionChanged += OnSelectionChanged;
            view.СтрокаDoubleClicked += View_СтрокаDoubleClicked;
            // Starts the first search when the form appears, after Run has loaded the default
            // filter into the mapper.
            this.view.Shown += (_, _) => НайтиDebounce();
        }



        private void View_СтрокаDoubleClicked(object sender, СпецификацияКонтрактаДляНМЦК e)
        {
            ОткрытьКонтракт(e);
        }



        private void OnSelectionChanged(object sender, EntityIdSelectedEventArgs args)
        {
            // Both grids feed one list. Stale rows are removed before new ones are added, so rows
            // that stay selected keep any prices the user has already edited.
            var selectedRows = view.GetПодходящиеSelectedRows().Concat(view.GetНеподходящиеSelectedRows()).ToList();
            var дляДобавления = listPresenter.Value;
            RemoveUnselectedRows(дляДобавления, selectedRows);
            AddSelectedRows(дляДобавления, selectedRows);
            listPresenter.Value = дляДобавления;
        }

        private void RemoveUnselectedRows(ICollection<ОчисткаЦенДляНМЦК> цены, IList<SelectedRow<СпецификацияКонтрактаДляНМЦК>> selectedRows)
        {
            var ids = selectedRows.Select(x => x.RowId).ToList();
            // The matches are copied to a list first, because removing items from the collection
            // while enumerating it would throw.
            foreach (var x in цены.Where(x => !ids.Contains(x.Id)).ToList())
            {
                цены.Remove(x);
            }
        }

        private void AddSelectedRows(ICollection<ОчисткаЦенДляНМЦК> цены, IList<SelectedRow<СпецификацияКонтрактаДляНМЦК>> selectedRows)
        {
            // Ids are boxed to object so they compare with RowId; List.Contains uses Equals, so
            // boxed values match by value.
            var ids = цены.Select(x => (object) x.Id).ToList();
            foreach (var selectedRow in selectedRows)
            {
                var id = selectedRow.RowId;
                if (!ids.Contains(id))
                {
                    var row = selectedRow.Element;
                    // New rows take their VAT and wholesale markup from the contract row as
                    // defaults the user can edit.
                    цены.Add(new ОчисткаЦенДляНМЦК(точностьProvider(), row, id)
                    {
                        НДС = row.СтавкаНДС,
                        ОптоваяНадбавка = row.ОптоваяНадбавка
                    });
                }
            }
        }


        /// <summary>
        /// Does nothing for a null row. Otherwise it opens the purchase editor and then reloads the
        /// grid with that purchase's specifications only, reusing the current filter criteria.
        /// </summary>
        private void ОткрытьКонтракт(СпецификацияКонтрактаДляНМЦК спецификация)
        {
            if (спецификация == null) return;
            var закупкаEditor = закупкаEditorProvider();
            закупкаEditor.StartEdit(спецификация.IdЗакупки);
            try
            {
                var filter = CreateFilter();
                filter.IdЗакупки = спецификация.IdЗакупки;
                var specifications = спецификацииРасчетаНМЦКServiceProvider.Найти(filter);
                view.FillПоЗакупке(спецификация.IdЗакупки, specifications);
            }
            catch (Exception e)
            {
                ExceptionDialog.ShowException(e, "Ошибка при поиске контрактов");
                // On any failure the error is shown and the grid is cleared rather than left with
                // stale rows.
                view.Fill(new List<СпецификацияКонтрактаДляНМЦК>());
            }
        }

        private void ОКПД2_ValueChanged(object sender, ValueEventArgs<string> e)
        {
            НайтиDebounce();
        }

        private void КодОКЕИ_ValueChanged(object sender, ValueEventArgs<string> e)
        {
            НайтиDebounce();
        }

        private void НаименованиеТРУ_ValueChanged(object sender, ValueEventArgs<string> e)
        {
            НайтиDebounce();
        }

        private void OnЗаказчикChanged(object sender, ValueEventArgs<Заказчик> e)
        {
            НайтиDebounce();
        }

        [CanBeNull]
        public СредневзвешеннаяЦена Run(СпецификацииРасчетаНМЦКFilterEditModel defaultFilter)
        {
            view.ShowНичегоНеНайдено(false);
            view.Fill(new List<СпецификацияКонтрактаДляНМЦК>());
            uiMapper.FillDataSource(defaultFilter);
            var dialogResult = view.ShowDialog();
            // The customer is captured whatever the dialog result; it becomes null when the field
            // is invalid.
            Заказчик = view.Заказчик.IsValid ? view.Заказчик.Value : null;

            return dialogResult == DialogResult.OK ? CreateСредневзвешеннаяЦена() : null;
        }

        /// <summary>
        /// Counts debounce timers that have not ticked yet; only the tick that brings it back to
        /// zero triggers a search.
        /// </summary>
        private Int32 debounceFlag;
        private readonly TimeSpan debounceTime = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Each edit starts its own one-second timer. For edits at 0, 0.3 and 0.6 s, the ticks at
        /// 1.0 and 1.3 s leave the counter at 2 and then 1, and only the tick at 1.6 s runs Найти,
        /// once.
        /// </summary>
        private void НайтиDebounce()
        {
            Interlocked.Increment(ref debounceFlag);

            var timer = new Timer();
            timer.Interval = (int) debounceTime.TotalMilliseconds;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            var timer = (Timer) sender;
            // Each timer is stopped on its first tick, so it counts only once.
            timer.Stop();
            Interlocked.Decrement(ref debounceFlag);
            if (debounceFlag != 0) return;

            Найти();
        }

        private void Найти()
        {
            ProgressForm.Wait(() =>
            {
                view.ShowНичегоНеНайдено(false);
                var filter = CreateFilter();
                // A null filter means the criteria are insufficient. The grid is cleared, and the
                // "nothing found" notice stays hidden.
                if (filter == null)
                    view.Fill(new List<СпецификацияКонтрактаДляНМЦК>());
                else
                {
                    try
                    {
                        var specifications = спецификацииРасчетаНМЦКServiceProvider.Найти(filter);
                        view.Fill(specifications);

                        // The notice is shown only when the service returned an empty result.
                        view.ShowНичегоНеНайдено(!specifications.Any());
                    }
                    catch (Exception e)
                    {
                        ExceptionDialog.ShowException(e, "Ошибка при поиске контрактов");
                        view.Fill(new List<СпецификацияКонтрактаДляНМЦК>());
                        // After a failure the notice is shown together with the error dialog.
                        view.ShowНичегоНеНайдено(true);
                    }
                }
            }, "Поиск контрактов");
        }

        /// <summary>
        /// The name must be valid. If it is empty, a valid non-empty unit code or ОКПД2 is needed
        /// instead. For example, an empty name and unit code with a filled ОКПД2 passes on to the
        /// customer check, which applies only when the customer field is enabled.
        /// </summary>
        private bool CanSearch
        {
            get
            {
                if (!view.НаименованиеТРУ.IsValid) return false;
                if (string.IsNullOrEmpty(view.НаименованиеТРУ.Value))
                {
                    if (!view.КодОКЕИ.IsValid || string.IsNullOrEmpty(view.КодОКЕИ.Value))
                    {
                        if (!view.ОКПД2.IsValid || string.IsNullOrEmpty(view.ОКПД2.Value))
                        {
                            return false;
                        }
                    }
                }

                if (!moduleSettings.Заказчики) return true;
                return view.Заказчик.IsValid && view.Заказчик.Value != null;
            }
        }

        private СпецификацииРасчетаНМЦКFilter CreateFilter()
        {
            // Returns null when the criteria are insufficient, so callers must handle a missing
            // filter.
            if (!CanSearch) return null;
            var model = uiMapper.CreateObjectFromDataSource<СпецификацииРасчетаНМЦКFilterEditModel>();
            return new СпецификацииРасчетаНМЦКFilter
            {
                Customer = model.Заказчик.WithStruct(x => x.Id).GetValueOrDefault(),
                Name = model.Name,
                Okei = model.Okei,
                Okpd2 = model.Okpd2,
                DrugsOnly = true,
                СрокИсполненияMinDate = DateTime.Now.StartOfMonth().AddYears(-1),
                СрокИсполненияMaxDate = DateTime.Now.StartOfMonth().AddDays(-1),
                Limit = 100
            };
        }

        private void onРассчитатьClicked(object sender, EventArgs args)
        {
            // The checks run in order: a valid cleaning table, at least one selected row, then at
            // least one computable price. Each failure shows a message and keeps the dialog open.
            if (!listPresenter.IsValid)
            {
                messageView.Info("Исправьте ошибки в таблице очистки цены");
                return;
            }

            var цены = listPresenter.Value;
            var selectedRows = view.GetВыбранныеПодходящиеСпецификации().Concat(view.GetВыбранныеНеподходящиеСпецификации());
            if (!selectedRows.Any())
            {
                messageView.Info("Для расчета средневзвешенной цены необходимо выбрать хотя бы одну позицию");
                return;
            }
            // All returns true for an empty list, so an empty table also stops here.
            if (цены.All(x=>!x.ЦенаДляРасчета.HasValue))
            {
                messageView.Info("Невозможно рассчитать цену по контрактам с нулевым  количеством в поставках");
                return;
            }

            // A mix of units only triggers a warning; the dialog still closes with OK.
            if (selectedRows.GroupBy(x => x.ЕдиницаИзмерения).Several())
            {
                messageView.Info("Выбраны контракты с разными единицами измерения. Убедитесь, что цены пересчитаны с учетом выбранной для расчета единицы измерения");
            }

            view.Close(DialogResult.OK);
        }

        private СредневзвешеннаяЦена CreateСредневзвешеннаяЦена()
        {
            var rows = listPresenter.Value;

            var цена = CalculatePrice(rows);

            // The cleaned price falls back to the contract unit price when no calculation price
            // exists, and the dosage-unit count is always 1.
            var items = rows.Select(x => new КонтрактДляСредневзвешенной
            {
                НомерКонтракта = x.РеестровыйНомер,
                НаименованиеЛпИзКонтракта = x.Наименование,
                КоличествоВУпаковке = x.КоличествоЕдиницВУпаковке,
                КоличествоЕдиницДозировки = 1m,
                ОптоваяНадбавка = x.ОптоваяНадбавка,
                Ндс = x.НДС,
                ЦенаВКонтракте = x.ЦенаЗаЕдиницуИзмерения,
                ЦенаОчищенная = x.ЦенаДляРасчета ?? x.ЦенаЗаЕдиницуИзмерения,
            }).ToList();


            return new СредневзвешеннаяЦена
            {
                    Цена = цена,
                    Контракты = items
            };

        }

        /// <summary>
        /// Weights by quantity: the total of Сумма divided by the total of Количество. Sums 100 and
        /// 300 with quantities 10 and 20 give 400 / 30 = 13.333…, which becomes 13.33 with two
        /// decimal places, rounding midpoints away from zero.
        /// </summary>
        private decimal CalculatePrice(ICollection<ОчисткаЦенДляНМЦК> rows)
        {
            decimal sum = 0, count = 0;

            rows.ForEach(x =>
            {
                sum += x.Сумма;
                count += x.Количество;
            });

            // A zero total quantity, including an empty list, returns 0 before First is reached.
            if (count == 0) return 0;

            return Math.Round(sum / count, rows.First().ТочностьРасчета.ЗнаковПослеЗапятойВЦене, MidpointRounding.AwayFromZero);
        }
    }



    /// <summary>
    /// Binds four filter model properties to the dialog's controls; Run fills them from the default
    /// filter, and CreateFilter reads them back.
    /// </summary>
    public class СпецификацииРасчетаНМЦКFilterUIMapper : UIMapper<СпецификацииРасчетаНМЦКFilterEditModel>
    {
        public СпецификацииРасчетаНМЦКFilterUIMapper(IРасчетСредневзвешеннойОценкиMappingView view)
        {
            Bind(x => x.Name, view.НаименованиеТРУ);
            Bind(x => x.Okei, view.КодОКЕИ);
            Bind(x => x.Заказчик, view.Заказчик);
            Bind(x => x.Okpd2, view.ОКПД2);
        }
    }
}
