/*
 * Configures an editable grid of market-analysis calculation rows and relays the view's
 * price-column buttons to whoever owns this presenter. The constructor builds every column in one
 * fluent chain: order number, name, code lookup, three price cells bound by position into each
 * row's price collection, quantity, unit lookup and calculated statistics. Which price statistic
 * is shown, and how the final price is computed, depends on the selected calculation method, and
 * any assignment or change of that method recalculates the grid. Extra price columns are added or
 * removed only when the owner calls AddBindCollectionElement or UnbindCollectionElement. Copying a
 * row appends the copy with a fresh order number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.Presentation;
using Mirivex.Presentation.ItemsOrganizers;
using Mirivex.UICommon;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.View.ListControls;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    public class СтрокаРасчетаНМЦКАнализРынкаListPresenter : EditableObjectListPresenter<СтрокаРасчетаНМЦКАнализРынка>
    {
        public СтрокаРасчетаНМЦКАнализРынкаListPresenter(
            IDataSource<НМЦКАнализРынкаСпособРасчетаЦены> способРасчетаЦены, 
            СтрокаРасчетаНМЦКАнализРынкаListControl view, 
            Func<ILookupDictionary<ЕдиницаИзмерения>> единицаИзмеренияLookupDictionaryProvider, 
            Func<ILookupDictionary<string>> окпдLookupDictionaryProvider, 
            OkeiService okeiService)
            : base(view)
        {
            // A typed reference to the view is kept because the base class only receives it as its
            // base type, and SetDeleteColumnEnabled needs the concrete control.
            this.view = view;
            view.ДобавитьСтолбецЦеныClicked += View_ДобавитьСтолбецЦеныClicked;
            view.УдалитьСтолбецЦеныClicked += View_УдалитьСтолбецЦеныClicked;
            // The chain order is the column order. GetNextOrder fills the number for new rows. The
            // "Цена N" columns map header N to collection index N-1. The variation coefficient
            // cell turns orange above 33, and only the average or minimum column is visible,
            // matching the current method.
            this.Int("№", x => x.ПорядковыйНомер, GetNextOrder)
                .WidthByDefault(35)
                .String("Наименование ТРУ", x => x.НаименованиеТРУ).NoSort().WidthByDefault(280)
                .Lookup(
                    "ОКПД2/КТРУ",
                    x => x.Код,
                    () => new HierarchyItemsOrganizer<string>().Sort(Enumerable.Empty<string>()),
                    окпдLookupDictionaryProvider,
					false,
					ButtonPredefines.Delete,
					"",
					true,
					new Size(),
					(dataAdapter, gridView) =>
					{
						// The focused row is taken from the grid's binding list by its data source
						// index, so the value read belongs to the row being edited even when the
						// grid is sorted.
						var gridRow = ((System.ComponentModel.IBindingList)gridView.DataSource)[gridView.GetFocusedDataSourceRowIndex()];
						var editValue = dataAdapter.GetValue("ОКПД2/КТРУ", gridRow);
						// An empty or whitespace code falls back to the row's name, so a row
						// without a code still gives the lookup a string to start from.
						if (string.IsNullOrWhiteSpace(editValue as string))
							editValue = dataAdapter.GetValue("Наименование ТРУ", gridRow);
						return editValue as string;
					})
                .WidthByDefault(200)

                .CollectionWithEditor(
                    "Цена 1",
                    x => x.РеестровыеЦены,
                    0,
                    () => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = null,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    value => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = value.Value,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    реестроваяЦена => реестроваяЦена == null
                        ? null
                        : $"{реестроваяЦена.Цена:#0.00}",
                    CreateРеестроваяЦенаEditor)
                .CollectionWithEditor(
                    "Цена 2",
                    x => x.РеестровыеЦены,
                    1,
                    () => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = null,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    value => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = value.Value,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    реестроваяЦена => реестроваяЦена == null
                        ? null
                        : $"{реестроваяЦена.Цена:#0.00}",
                    CreateРеестроваяЦенаEditor)
                .CollectionWithEditor(
                    "Цена 3",
                    x => x.РеестровыеЦены,
                    2,
                    () => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = null,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    value => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = value.Value,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    реестроваяЦена => реестроваяЦена == null
                        ? null
                        : $"{реестроваяЦена.Цена:#0.00}",
                    CreateРеестроваяЦенаEditor)
                .Decimal("Количество", x => x.Количество)
                .Lookup(
                    "Единица измерения", 
                    x => x.ЕдиницаИзмерения,
                    () => new SimpleItemsOrganizer<ЕдиницаИзмерения>().Sort(_okeiService.GetЕдиницаИзмеренияList()),
                    единицаИзмеренияLookupDictionaryProvider)
                    .WidthByDefault(200)
                .CalcDecimal(
                    "Средняя цена", 
                    x => x.СредняяЦена)
                        .Bold()
                        .VisibleIf(() => способРасчетаЦены.Value == НМЦКАнализРынкаСпособРасчетаЦены.Среднее)
                        .WidthByDefault(105)
                .CalcDecimal(
                    "Минимальная цена",
                    x => x.МинимальнаяЦена)
                        .Bold()
                        .VisibleIf(() => способРасчетаЦены.Value == НМЦКАнализРынкаСпособРасчетаЦены.Минимум)
                        .WidthByDefault(105)
                .CalcDecimal(
                    "Среднее квадратичное отклонение",
                    x =>
                    {
                        // A null deviation returns null and leaves the cell empty rather than
                        // showing zero.
                        var value = x.СреднееКвадратичноеОтклонение;
                        if (value == null)
                            return null;
                        // The value is rounded to two places away from zero, so 12.345 shows as
                        // 12.35 and -12.345 as -12.35.
                        return Math.Round(x.СреднееКвадратичноеОтклонение ?? 0, 2, MidpointRounding.AwayFromZero);
                    })
                        .Bold()
                .CalcDecimal(
                    "Коэффициент вариации",
                    x => x.КоэффициентВариации)
                        .Bold()
                        .CellBackColorIf(Color.Orange, x => x.КоэффициентВариации > 33)
                .CalcDecimal(
                    "НМЦК",
                    x =>
                    {
                        // The final price is computed for the currently selected method, so
                        // switching methods changes this column once Recalculate runs. A null
                        // result leaves the cell empty, and the column's summary totals the
                        // non-empty values.
                        var value = x.GetНМЦК(способРасчетаЦены.Value);
                        if (value == null)
                            return null;
                        return x.GetНМЦК(способРасчетаЦены.Value).Value;
                    },
                    null,
                    "{0:#0.00}")
                        .Summary()
                        .Bold();

            // Both events recalculate, so the grid refreshes whether the method is assigned or
            // changed.
            способРасчетаЦены.ValueSet += (s, e) => Recalculate();
            способРасчетаЦены.ValueChanged += (s, e) =>
            {
                Recalculate();
            };
            // The unit column's item organizer reads this field through a lambda rather than
            // capturing the parameter.
            _okeiService = okeiService;
        }

        /// <summary>
        /// Only forwards the flag to the view's delete-column control.
        /// </summary>
        public void SetDeleteColumnEnabled(bool enabled)
        {
            view.SetDeleteColumnEnabled(enabled);
        }

        /// <summary>
        /// Starting with an empty handler means the event is never null, even when nobody
        /// subscribes.
        /// </summary>
        public event EventHandler ДобавитьСтолбецЦеныClicked = (a, b) => { };

        public event EventHandler УдалитьСтолбецЦеныClicked = (a, b) => { };

        /// <summary>
        /// Re-raised with the presenter as sender, so subscribers never see the view.
        /// </summary>
        private void View_УдалитьСтолбецЦеныClicked(object sender, EventArgs e)
        {
            УдалитьСтолбецЦеныClicked?.Invoke(this, EventArgs.Empty);
        }

        private void View_ДобавитьСтолбецЦеныClicked(object sender, EventArgs e)
        {
            ДобавитьСтолбецЦеныClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The index is zero-based and the header is one-based: index 3 binds the fourth price and
        /// is titled "Цена 4". The factories match those of the three initial price columns.
        /// </summary>
        public void AddBindCollectionElement(int index)
        {
            this.CollectionWithEditor(
                    $"Цена {index + 1}",
                    x => x.РеестровыеЦены,
                    index,
                    () => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = null,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    value => new РеестроваяЦенаАнализРынка()
                    {
                        Цена = value.Value,
                        Источник = ИсточникЦены.ПоСтатистике
                    },
                    реестроваяЦена => реестроваяЦена == null
                        ? null
                        : $"{реестроваяЦена.Цена:#0.00}",
                    CreateРеестроваяЦенаEditor);
        }

        /// <summary>
        /// The order is the one-based number in the header, not a collection index: order 4 removes
        /// the "Цена 4" column that AddBindCollectionElement(3) created.
        /// </summary>
        public void UnbindCollectionElement(int order)
        {
            UnbindCollection($"Цена {order}");
        }

        /// <summary>
        /// A null or empty list gives 1. Otherwise the next number is the largest existing number
        /// plus one, so numbers 1, 2 and 5 give 6. Null numbers are ignored by Max, and if every
        /// number is null the result is 1.
        /// </summary>
        public int? GetNextOrder()
        {
            var list = ValuePartial;
            return (list == null || list.Count == 0) ? 1 : list.Max(x => x.ПорядковыйНомер).GetValueOrDefault() + 1;
        }

        /// <summary>
        /// Each call builds a new editor presenter with its own view, so no editor state is shared
        /// between cells.
        /// </summary>
        private static РеестроваяЦенаPresenter CreateРеестроваяЦенаEditor()
        {
            return new РеестроваяЦенаPresenter(new РеестроваяЦенаView());
        }

        protected override void grid_AddCopyClicked(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected or the selected row is not a domain object
            // row.
            var row = this.grid.GetSelectedRow() as DomainObjectRow<СтрокаРасчетаНМЦКАнализРынка>;
            if (row == null) return;
            var copy = row.Value.CreateCopy();
            var newRow = new DomainObjectRow<СтрокаРасчетаНМЦКАнализРынка>(gridConfiguration);
            newRow.Value = copy;
            // The copy must get its own order number before it joins the rows. Otherwise it would
            // repeat the source row's number.
            SetupCopyRow(newRow);
            rows.Add(newRow);
            // The copy is appended and focused at the end, so it appears last rather than next to
            // its source.
            grid.SetFocusedRowIndex(rows.Count - 1);
            // Raised after the row is in place, so listeners see the list with the copy included.
            InvokeValueChangeEvent();
        }

        protected override void SetupCopyRow(IObjectConstructor<СтрокаРасчетаНМЦКАнализРынка> constructor)
        {
            // The base setup runs first, so the order number set next is not overwritten by it.
            base.SetupCopyRow(constructor);
            constructor.SetProperty(x => x.ПорядковыйНомер, this.GetNextOrder());
        }

        private readonly OkeiService _okeiService;

        private readonly СтрокаРасчетаНМЦКАнализРынкаListControl view;
    }
}
