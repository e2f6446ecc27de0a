using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Dictionary;
using Costs.Presentation.Presenters.Отчеты;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.FormFilters;
using Mirivex.UICommon;
using Xunit;

namespace Costs.Tests.Presentation
{
    /// <summary>
    /// C03, the procurement list of a report: the year/customer filter goes to the service as the
    /// activity year and customer id, and only the rows the report accepts reach the grid.
    /// </summary>
    public class ProcurementListTests
    {
        /// <summary>
        /// Serves the stored rows filtered by customer id only and ignores the year, recording the
        /// filter and year of the last call so the test can check what the presenter sent.
        /// </summary>
        private sealed class InMemoryЗакупкаDtoService : IЗакупкаDtoService
        {
            public readonly List<ЗакупкаDto> Rows = new List<ЗакупкаDto>();
            public ЗакупкаDtoFilter LastFilter;
            public int LastYear;
            public IList<ЗакупкаDto> GetDtoAll(ЗакупкаDtoFilter filter, ЗакупкаDtoProperties columns, int текущийГод)
            {
                LastFilter = filter; LastYear = текущийГод;
                // A null customer id keeps every row; with customer 7, rows 1 and 2 come back and
                // row 3 (customer 8) is dropped.
                return Rows.Where(r => filter.ЗаказчикId == null || r.Заказчик_Id == filter.ЗаказчикId).ToList();
            }
            public IList<int> GetЗакупкиIdsByContractIds(IEnumerable<int> контрактIds) => new List<int>();
            public void Dispose() { }
        }

        private sealed class OnlyWithContract : IОтчетПоЗакупкеPresenter
        {
            public void Run(Func<Закупка> getЗакупкаFunc) { }
            public void Run(Func<Закупка[]> getЗакупкиFunc) { }
            public ValidationResult ВалидироватьЗакупкуДляОтчета(Закупка закупка) => null;
            /// <summary>
            /// The nullable comparison rejects both null and false; the test expects only row 1,
            /// the customer-7 row given a contract id, to pass here.
            /// </summary>
            public bool ПоказыватьДляОтчета(ЗакупкаDto закупка) => закупка.Заключен_контракт == true;
            public string ЗаголовокОкна => "Отчет";
        }

        /// <summary>
        /// Год is a real IntFilter over a text box, so the test can drive the presenter by setting
        /// its Value. The customer is a dummy data source whose Value is set directly.
        /// </summary>
        private sealed class Filter : IГодЗаказчикFilter
        {
            public IFormFilter<int> Год { get; } = new IntFilter(new MirivexTextBox());
            public IDataSource<Заказчик> Заказчик { get; } = new DummyDataSource<Заказчик>();
            public void SetЗаказчикVisible() { }
            public void SetЗаказчикHidden(Заказчик defaultЗаказчик) { }
            public void SetГодEnabled(bool enabled) { }
            /// <summary>
            /// A null year drops the filter's value rather than setting it to zero.
            /// </summary>
            public void SetГод(int? год) { if (год.HasValue) Год.Value = год.Value; else Год.DropValue(); }
            public IDataSource<int> CreateГодDataSource(int? defaultValue) => new DummyDataSource<int>(defaultValue ?? 0);
        }

        /// <summary>
        /// The events have empty accessors, so the presenter can subscribe to them but no handler
        /// is kept or ever raised.
        /// </summary>
        private sealed class View : Form, ОтчетПоЗакупкеDictionaryPresenter.IView
        {
            public List<ЗакупкаDto> Shown;
            public event EventHandler Export2ExcelClicked { add { } remove { } }
            public event EventHandler Export2ЕИСClicked { add { } remove { } }
            public event EventHandler ОбновитьClicked { add { } remove { } }
            public event EventHandler SelectionChanged { add { } remove { } }
            public ЗакупкаDto GetSelected() => null;
            public List<ЗакупкаDto> GetSelectedItems() => null;
            /// <summary>
            /// ToList takes a snapshot, so Shown stays fixed even if the presenter passes a lazy
            /// sequence.
            /// </summary>
            public void UpdateList(IEnumerable<ЗакупкаDto> закупки) => Shown = закупки.ToList();
            public IГодЗаказчикFilter ГодЗаказчикFilter { get; } = new Filter();
            public string Title { get => Text; set => Text = value; }
            public bool Export2ExcelVisible { get; set; }
            public bool Export2ЕИСVisible { get; set; }
            public bool Export2ExcelEnabled { get; set; }
            public bool Export2ЕИСEnabled { get; set; }
            public bool IsModal => false;
            public void ShowInTab() { }
            public DialogResult ShowModal(bool notDispose = false) => DialogResult.None;
        }

        [Fact]
        public void Choosing_a_year_reloads_the_list_for_that_year_and_customer_and_keeps_only_report_rows()
        {
            var service = new InMemoryЗакупкаDtoService();
            service.Rows.Add(new ЗакупкаDto { Id = 1, Заказчик_Id = 7, КонтрактId = 100 });
            service.Rows.Add(new ЗакупкаDto { Id = 2, Заказчик_Id = 7 });
            service.Rows.Add(new ЗакупкаDto { Id = 3, Заказчик_Id = 8, КонтрактId = 100 });
            using (var view = new View())
            {
                // Construction alone wires the presenter to the view; the instance itself is not
                // kept, and the test reaches its effects through the view and the service.
                new ОтчетПоЗакупкеDictionaryPresenter(new StringPresenterId("t"), view, service, null, new OnlyWithContract(), null);
                // The customer is set before the year, so the reload that follows the year change
                // carries customer 7.
                view.ГодЗаказчикFilter.Заказчик.Value = new Заказчик { Id = 7 };

                view.ГодЗаказчикFilter.Год.Value = 2024;

                // 2024 must arrive both as the filter's activity year and as the separate
                // current-year argument.
                Assert.Equal(2024, service.LastFilter.ГодАктивности);
                Assert.Equal(7, service.LastFilter.ЗаказчикId);
                Assert.Equal(2024, service.LastYear);
                // The service returns rows 1 and 2 for customer 7, and the report check keeps only
                // row 1.
                Assert.Equal(new[] { 1 }, view.Shown.Select(x => x.Id));
                // The window title comes from the report's ЗаголовокОкна.
                Assert.Equal("Отчет", view.Title);
                Assert.False(view.Export2ЕИСVisible);
            }
        }
    }
}
