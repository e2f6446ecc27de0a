/*
 * Configures an editable grid of НМЦК calculation rows and handles adding rows. The constructor
 * declares the columns in display order. Choosing a kind, either in its lookup column or when
 * adding a row, copies the kind's weighted price and its localization and inflation coefficients
 * into the row. Цена and НМЦК are computed columns under a summary, and copied rows get an
 * inflation coefficient of 1.04.
 */
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.Presentation.ItemsOrganizers;
using Mirivex.UICommon;
using System;
using System.Linq;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
    public partial class СтрокаРасчетаНмцкПвхListPresenter : EditableObjectListPresenter<СтрокаРасчетаНМЦКПвх>
    {
        private readonly СтрокаРасчетаНмцкПвхListView view;
        /// <summary>
        /// Called for a fresh lookup dictionary each time a row is added; that dictionary is
        /// disposed right after the choice.
        /// </summary>
        private readonly Func<ILookupDictionary<ВидМедИзделия>> видМедИзделияLookupDictionaryProvider;
        private readonly OkeiService _okeiService;

        public СтрокаРасчетаНмцкПвхListPresenter(
            СтрокаРасчетаНмцкПвхListView view,
            Func<ILookupDictionary<ВидМедИзделия>> видМедИзделияLookupDictionaryProvider,
            Func<ILookupDictionary<ЕдиницаИзмерения>> единицаИзмеренияLookupDictionaryProvider,
            OkeiService okeiService)
            : base(view, null)
        {
            this.view = view;
            this.видМедИзделияLookupDictionaryProvider = видМедИзделияLookupDictionaryProvider;
            _okeiService = okeiService;

            // Column captions double as cell keys: ВидМедИзделияChoosed and SetupCopyRow address
            // cells by the exact strings "Средневзвешенная цена", "Коэф. локализации" and "Коэф.
            // инфляции", so renaming one here breaks those updates. The kind lookup gets an empty
            // sorted item list, and its last argument routes a choice made in the cell to
            // ВидМедИзделияChoosed.
            String("Название", x => x.Название).WidthByDefault(200)
                .Lookup("Вид мед. изделия", x => x.ВидМедИзделия,
                    () => new SimpleItemsOrganizer<ВидМедИзделия>().Sort(Enumerable.Empty<ВидМедИзделия>()),
                    видМедИзделияLookupDictionaryProvider, false,
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)9, "", true, default,
                    null, (o, рассчетНмцкИтого) => ВидМедИзделияChoosed(o, рассчетНмцкИтого)).WidthByDefault(400)
                .Decimal("Средневзвешенная цена", x => x.СредневзвешеннаяЦена).WidthByDefault(155)
                .Decimal("Коэф. локализации", x => x.КоэффициентЛокализации, 3).WidthByDefault(150)
                .Decimal("Коэф. инфляции", x => x.КоэффициентИнфляции, 3).WidthByDefault(150)
                .Decimal("Количество", x => x.Количество)
                .Lookup("Единица измерения", x => x.ЕдиницаИзмерения,
                    () => new SimpleItemsOrganizer<ЕдиницаИзмерения>().Sort(_okeiService.GetЕдиницаИзмеренияList()),
                    единицаИзмеренияLookupDictionaryProvider).WidthByDefault(200)
                .CalcDecimal("Цена", x => x.Цена, null, "#,0.00")
                .CalcDecimal("НМЦК", x => x.НМЦК, null, "#,0.00")
                .Summary();
        }

        protected override void grid_AddClicked(object sender, EventArgs e)
        {
            var constructor = new DomainObjectRow<СтрокаРасчетаНМЦКПвх>(gridConfiguration);
            // New rows default to the unit Штука, and the user must pick a kind first; a null
            // choice returns early and leaves the grid unchanged.
            var value = new СтрокаРасчетаНМЦКПвх() { ЕдиницаИзмерения = ЕдиницаИзмерения.Штука };
            using (var видМедИзделияs = видМедИзделияLookupDictionaryProvider())
                value.ВидМедИзделия = видМедИзделияs.RunChoose(null);
            if (value.ВидМедИзделия == null)
                return;
            constructor.Value = value;
            // Runs before the row joins the grid, so the row already has its price and
            // coefficients when it is focused as the last row and the value change is raised.
            ВидМедИзделияChoosed(constructor, value.ВидМедИзделия);
            rows.Add(constructor);
            grid.SetFocusedRowIndex(rows.Count - 1);
            InvokeValueChangeEvent();
        }

        /// <summary>
        /// A chosen kind fills the row's weighted price and its localization and inflation
        /// coefficients from the kind.
        /// </summary>
        private void ВидМедИзделияChoosed(object row, ВидМедИзделия вид)
        {
            // Rows of any other type and a null kind are ignored, and the cells stay as they were.
            if (!(row is DomainObjectRow<СтрокаРасчетаНМЦКПвх> constructor) || вид == null)
                return;
            constructor.SetCellValueState("Средневзвешенная цена", new ColumnValueState<decimal?>(вид.СредневзвешеннаяЦена));
            constructor.SetCellValueState("Коэф. локализации", new ColumnValueState<decimal?>(вид.КоэффициентЛокализации));
            constructor.SetCellValueState("Коэф. инфляции", new ColumnValueState<decimal?>(вид.КоэффициентИнфляции));
        }

        protected override void SetupCopyRow(IObjectConstructor<СтрокаРасчетаНМЦКПвх> constructor)
        {
            ((DomainObjectRow<СтрокаРасчетаНМЦКПвх>)constructor)
                .SetCellValueState("Коэф. инфляции", new ColumnValueState<decimal?>(1.04m));
        }
    }
}
