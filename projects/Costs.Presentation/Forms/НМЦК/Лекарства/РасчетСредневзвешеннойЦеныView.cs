/*
 * Runs a dialog for a weighted-average drug price calculation. It has search fields (customer,
 * name, unit, OKPD2), two contract grids and a price-cleaning grid. Specifications passed to Fill
 * or FillПоЗакупке are split into a suitable grid and an unsuitable grid, depending on whether
 * they carry a reason for not fitting. The input controls are wrapped as data sources, and button
 * clicks, double-clicks and grid selection changes are re-raised as the view's own events. Each
 * SelectionChanged handler rebuilds a stored list that pairs suffixed row ids with the checked
 * specifications before it raises its event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК;
using Costs.Presentation.НсиServices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Mirivex.Clr;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    public partial class РасчетСредневзвешеннойЦеныView
        : Mirivex.Controls.BaseView
            , IРасчетСредневзвешеннойЦеныView
            , IРасчетСредневзвешеннойОценкиMappingView
    {
        public РасчетСредневзвешеннойЦеныView(
            Func<Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦК> точностьProvider,
            ЕдиницаИзмеренияДозировкиService единицаИзмеренияДозировкиService)
        {
            // Must run before anything else in the constructor, because every later step reads
            // controls that this call creates; until then those fields are null.
            InitializeComponent();

            // Each call takes a fresh value from the provider, so the two grids may be set up with
            // different precision objects.
            InitColumnsПодходящие(точностьProvider());
            InitColumnsНеПодходящие(точностьProvider());

            //подключаем конфигурацию видимости колонок таблицы
            this.RegisterSizeConfigurator();
            this.RegisterFormLocationAndSizeConfigurator();

            // This overload records the result before closing, so Cancel is what the caller of
            // ShowDialog gets.
            this.отменаButton.Click += (sender, args) => this.Close(DialogResult.Cancel);
            // The click goes through OnРассчитатьCliked, which raises РассчитатьCliked with this
            // view as sender.
            this.рассчитатьButton.Click += OnРассчитатьCliked;
            // Both selection handlers rebuild their stored selected-row list first and only then
            // raise the view's selection event.
            this.подходящиеКонтрактыGridView.SelectionChanged += подходящиеOnSelectionChanged;
            this.неподходящиеКонтрактыGridView.SelectionChanged += неподходящиеКонтрактыGridView_SelectionChanged;

            // The ОКПД2, ЕдиницаИзмерения and Заказчик properties return these wrappers typed as
            // IDataSource, so reads and writes through those properties go to the wrapped
            // controls.
            this.ОКПД2Wrapper
                = new DataSourceWrapperBad<string, Mirivex.Controls.КлассификаторSelectSingleControl>(
                    this.окпд2SelectSingleControl);
            // Must be created before КодОКЕИ, whose adapter is built on this wrapper; swapping the
            // order would hand the adapter null.
            this.ЕдиницаИзмеренияWrapper
                = new DataSourceWrapperBad<ЕдиницаИзмерения, Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl>(
                    this.единицаИзмеренияLookupControl);

            // This adapts the unit source to its OKEI code in both directions. Reading gives null
            // when no unit is selected. Writing builds a unit from the code alone and returns the
            // matching entry from the dosage unit service; when nothing matches, it returns null.
            this.КодОКЕИ
                = new DataSourceAdapter<ЕдиницаИзмерения, string>(
                    ЕдиницаИзмеренияWrapper,
                    e => e?.КодОКЕИ,
                    i =>
                    {
                        // GetList is called again on every write of a code, and the result depends
                        // on how ЕдиницаИзмерения.Equals compares a unit built from the code
                        // alone.
                        var едизм = new ЕдиницаИзмерения(i, null);
                        return единицаИзмеренияДозировкиService
                            .GetList()
                            .FirstOrDefault(x => Equals(x, едизм));
                    });
            // Wraps the text edit whose layout caption reads "МНН".
            this.НаименованиеТРУ
                = new Mirivex.Controls.ControlWrappers.StringDataSourceEx(this.наименованиеTextEdit);
            this.ЗаказчикWrapper
                = new DataSourceWrapperBad<Costs.Domain.Заказчик, Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик>(
                    this.заказчикLookupControl);
            // No interface-typed property is declared for the price grid, so callers reach it only
            // through ЦеныWrapper.
            this.ЦеныWrapper
                = new DataSourceWrapperBad<ICollection<ОчисткаЦенДляНМЦК>, EditableDXGridView>(ценыEditableDXGridView);

            this.подходящиеКонтрактыGridView.FocusedElementChanged += подходящиеOnFocusedElementChanged;
            // Double-clicks in both grids raise the single СтрокаDoubleClicked event, so a handler
            // cannot tell from the event which grid the row came from.
            this.подходящиеКонтрактыGridView.DoubleClicked += ПодходящиеКонтрактыGridView_DoubleClick;
            this.неподходящиеКонтрактыGridView.DoubleClicked += НеподходящиеКонтрактыGridView_DoubleClick;
        }

        /// <summary>
        /// Columns of the suitable contracts: the contract, the drug and its price (in the
        /// calculation's precision); rows are checked to take part in the calculation.
        /// </summary>
        private void InitColumnsПодходящие(Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦК точность)
        {
            // Rows are keyed by ListElement.Index, the position that Fill gives each row within
            // its own grid.
            подходящиеКонтрактыGridView.Init(CreateContractColumns(точность), x => x.Index, true);
        }

        /// <summary>
        /// The unsuitable contracts show the same columns plus the reason they do not fit.
        /// </summary>
        private void InitColumnsНеПодходящие(Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦК точность)
        {
            // Starts from the same builder as the suitable grid, so a column added in
            // CreateContractColumns shows up in both grids; only Причина is specific to this grid.
            неподходящиеКонтрактыGridView.Init(CreateContractColumns(точность)
                .String("Причина", x => x.Element.ПричинаПочемуНеПодходит).Width(250), x => x.Index, true);
        }

        /// <summary>
        /// Returns a new builder on each call, so the two grids never share column objects;
        /// точность affects only the format of the price column.
        /// </summary>
        private static Mirivex.Controls.GroupList.ColumnBuilder<ListElement<СпецификацияКонтрактаДляНМЦК>> CreateContractColumns(Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦК точность)
        {
            return new Mirivex.Controls.GroupList.ColumnBuilder<ListElement<СпецификацияКонтрактаДляНМЦК>>()
                .String("Реестровый номер контракта", x => x.Element.РеестровыйНомерКонтракта).Width(170)
                .Date("Дата заключения", x => x.Element.ДатаЗаключенияКонтракта)
                .String("Лекарственный препарат", x => x.Element.ЛекарственныйПрепарат).Width(250)
                .String("МНН", x => x.Element.НаименованиеМНН).Width(150)
                .String("Торговое наименование", x => x.Element.ТН).Width(150)
                .String("Дозировка", x => x.Element.Дозировка)
                .String("Лекарственная форма", x => x.Element.ЛекФорма)
                .String("Упаковка", x => x.Element.Упаковка)
                .Decimal("Количество в упаковке", x => x.Element.КоличествоВУпаковке)
                .Decimal("Количество", x => x.Element.Количество)
                .Object("Единица измерения", x => x.Element.ЕдиницаИзмерения)
                .Decimal("Цена за единицу", x => x.Element.ЦенаЗаЕдиницу, Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦКExtension.GetFormatPlaceholder(точность))
                .Decimal("Ставка НДС", x => x.Element.СтавкаНДС)
                .Decimal("Оптовая надбавка", x => x.Element.ОптоваяНадбавка);
        }

        public IDataSource<string> НаименованиеТРУ { get; private set; }

        public DataSourceWrapperBad<string, Mirivex.Controls.КлассификаторSelectSingleControl> ОКПД2Wrapper { get; private set; }

        /// <summary>
        /// Returns the wrapper object itself, so each get hands back the same instance.
        /// </summary>
        public IDataSource<string> ОКПД2
        {
            get { return ОКПД2Wrapper; }
        }

        /// <summary>
        /// Unlike the other wrappers, this one has a public setter. Replacing it later does not
        /// rebind КодОКЕИ, which keeps the adapter built on the wrapper created in the constructor.
        /// </summary>
        public DataSourceWrapperBad<ЕдиницаИзмерения, Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl> ЕдиницаИзмеренияWrapper { get; set; }

        public IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения
        {
            get { return ЕдиницаИзмеренияWrapper; }
        }

        public IDataSource<string> КодОКЕИ { get; private set; }

        public DataSourceWrapperBad<Costs.Domain.Заказчик, Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик> ЗаказчикWrapper { get; private set; }

        public IDataSource<Costs.Domain.Заказчик> Заказчик
        {
            get { return ЗаказчикWrapper; }
        }

        public DataSourceWrapperBad<ICollection<ОчисткаЦенДляНМЦК>, EditableDXGridView> ЦеныWrapper { get; private set; }

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler РассчитатьCliked = delegate { };
        /// <summary>
        /// Handlers get the grid's own EntityIdSelectedEventArgs unchanged, so the ids they see
        /// carry no grid suffix.
        /// </summary>
        public event EntityIdActionHandler ПодходящиеSelectionChanged = delegate { };
        public event EntityIdActionHandler НеподходящиеSelectionChanged = delegate { };

        /// <summary>
        /// The argument is the specification under focus in the clicked grid, or null when there is
        /// none.
        /// </summary>
        public event EventHandler<СпецификацияКонтрактаДляНМЦК> СтрокаDoubleClicked = delegate { };
        /// <summary>
        /// Only the two SelectionChanged handlers write these lists, through SetSelectedRows; Fill
        /// and FillПоЗакупке leave them alone.
        /// </summary>
        IList<SelectedRow<СпецификацияКонтрактаДляНМЦК>> подходящиеSelectedRows = new List<SelectedRow<СпецификацияКонтрактаДляНМЦК>>();
        IList<SelectedRow<СпецификацияКонтрактаДляНМЦК>> неподходящиеSelectedRows = new List<SelectedRow<СпецификацияКонтрактаДляНМЦК>>();

        void НеподходящиеКонтрактыGridView_DoubleClick(object sender, EventArgs e)
        {
            var контракт = GetНеподходящиеFocusedRow();
            СтрокаDoubleClicked(this, контракт);
        }

        void ПодходящиеКонтрактыGridView_DoubleClick(object sender, EventArgs e)
        {
            var контракт = GetПодходящиеFocusedRow();
            СтрокаDoubleClicked(this, контракт);
        }

        /// <summary>
        /// Returns null when the grid has no focused row or that row is not a ListElement of a
        /// specification. A double-click on an empty area therefore raises СтрокаDoubleClicked with
        /// null.
        /// </summary>
        public СпецификацияКонтрактаДляНМЦК GetНеподходящиеFocusedRow()
        {
            return (неподходящиеКонтрактыGridView.GetFocusedЭлемент() as ListElement<СпецификацияКонтрактаДляНМЦК>)
              ?.With(x => x.Element);
        }

        /// <summary>
        /// Same as the unsuitable-grid version: null when there is no focused ListElement of a
        /// specification.
        /// </summary>
        public СпецификацияКонтрактаДляНМЦК GetПодходящиеFocusedRow()
        {
            return (подходящиеКонтрактыGridView.GetFocusedЭлемент() as ListElement<СпецификацияКонтрактаДляНМЦК>)
                    ?.With(x => x.Element);
        }

        void подходящиеOnFocusedElementChanged(object sender, EventArgs args)
        {
            var контракт = GetПодходящиеFocusedRow();
        }

        /// <summary>
        /// Returns the checked rows, not the focused one. A fresh list is built on each call.
        /// </summary>
        public IList<СпецификацияКонтрактаДляНМЦК> GetВыбранныеПодходящиеСпецификации()
        {
            // Unwraps the ListElement rows to their specifications in the order GetCheckedItems
            // returns them; SetSelectedRows pairs ids with this order.
            return this.подходящиеКонтрактыGridView.GetCheckedItems<ListElement<СпецификацияКонтрактаДляНМЦК>>()
                .Select(x => x.Element)
                .ToList();
        }

        public IList<СпецификацияКонтрактаДляНМЦК> GetВыбранныеНеподходящиеСпецификации()
        {
            return this.неподходящиеКонтрактыGridView.GetCheckedItems<ListElement<СпецификацияКонтрактаДляНМЦК>>()
                .Select(x => x.Element)
                .ToList();
        }

        private void OnРассчитатьCliked(object sender, EventArgs args)
        {
            // The event is raised with null instead of EventArgs.Empty, so handlers must not
            // depend on args.
            РассчитатьCliked(this, null);
        }

        /// <summary>
        /// These return copies, so callers cannot change the stored selection.
        /// </summary>
        public List<SelectedRow<СпецификацияКонтрактаДляНМЦК>> GetПодходящиеSelectedRows()
        {
            return подходящиеSelectedRows.ToList();
        }

        public List<SelectedRow<СпецификацияКонтрактаДляНМЦК>> GetНеподходящиеSelectedRows()
        {
            return неподходящиеSelectedRows.ToList();
        }

        /// <summary>
        /// ids and выбранныеСпецификации are paired by position, so both lists must be in the same
        /// order. The loop runs over the specifications, and ids must have at least as many
        /// entries; a shorter ids list throws ArgumentOutOfRangeException. The list is cleared
        /// first, so an empty selection leaves no rows.
        /// </summary>
        void SetSelectedRows(List<string> ids, ref IList<SelectedRow<СпецификацияКонтрактаДляНМЦК>> selectedRows, IList<СпецификацияКонтрактаДляНМЦК> выбранныеСпецификации)
        {
            selectedRows.Clear();
            // Example: ids ["0_подходящий", "2_подходящий"] and checked specifications [A, B] give
            // the rows (0_подходящий, A) and (2_подходящий, B). Ids beyond the number of
            // specifications are ignored.
            for (int i = 0; i < выбранныеСпецификации.Count; i++)
            {
                var id = ids[i];
                var спецификация = выбранныеСпецификации[i];

                selectedRows.Add(new SelectedRow<СпецификацияКонтрактаДляНМЦК>()
                {
                    RowId = id,
                    Element = спецификация,
                });
            }
        }

        /// <summary>
        /// The stored list is rebuilt before the event is raised, so a handler that calls
        /// GetПодходящиеSelectedRows already sees the new selection.
        /// </summary>
        void подходящиеOnSelectionChanged(object sender, EntityIdSelectedEventArgs args)
        {
            // The suffix keeps row ids from the two grids apart. For example, row 0 checked in
            // each grid gives "0_подходящий" and "0_неподходящий".
            SetSelectedRows(args.Ids.Cast<object>().Select(x => x + "_подходящий").ToList(), ref подходящиеSelectedRows, GetВыбранныеПодходящиеСпецификации());

            ПодходящиеSelectionChanged(this, args);
        }

        void неподходящиеКонтрактыGridView_SelectionChanged(object sender, EntityIdSelectedEventArgs args)
        {
            // Same steps as the suitable grid, with the "_неподходящий" suffix and the unsuitable
            // grid's checked rows.
            SetSelectedRows(args.Ids.Cast<object>().Select(x => x + "_неподходящий").ToList(), ref неподходящиеSelectedRows, GetВыбранныеНеподходящиеСпецификации());

            НеподходящиеSelectionChanged(this, args);
        }

        public void SetЗаказчикVisible(bool visible)
        {
            // Hides or shows the customer lookup together with its "Заказчик" caption.
            this.заказчикLayoutControlItem.SetVisible(visible);
        }

        public void FillПоЗакупке(int idЗакупки, IEnumerable<СпецификацияКонтрактаДляНМЦК> items)
        {
            // Checked marks are captured by IdСпецификации before the grids are refilled, because
            // Fill clears both grids and the old row objects are lost. After the refill, any row
            // with a matching id is checked again in whichever grid it now lands in.
            var отмеченныеСпецификации
                = подходящиеКонтрактыGridView.GetCheckedItems<ListElement<СпецификацияКонтрактаДляНМЦК>>().Concat(
                    неподходящиеКонтрактыGridView.GetCheckedItems<ListElement<СпецификацияКонтрактаДляНМЦК>>())
                .Select(x => x.Element.IdСпецификации)
                .ToList();

            // Rows of the given procurement are dropped from the current contents and replaced by
            // the new items. Rows of other procurements are kept, so repeated calls for different
            // procurements add up in the dialog.
            var старыеПодходящие
                = подходящиеКонтрактыGridView.GetItems<ListElement<СпецификацияКонтрактаДляНМЦК>>()
                    .Select(x => x.Element)
                    .Where(x => x.IdЗакупки != idЗакупки)
                    .ToList();

            // Fill receives the kept suitable rows, then the kept unsuitable rows, then the new
            // items. Its per-grid Index numbers follow that order, so rows can get new indices
            // after each call.
            var старыеНеподходящие
                = неподходящиеКонтрактыGridView.GetItems<ListElement<СпецификацияКонтрактаДляНМЦК>>()
                    .Select(x => x.Element)
                    .Where(x => x.IdЗакупки != idЗакупки)
                    .ToList();

            // The kept rows and the new items are split again by Fill, so a row can move between
            // the suitable and unsuitable grids if its reason changed.
            Fill(старыеПодходящие.Concat(старыеНеподходящие).Concat(items));

            // A checked specification that is absent from the new items has no matching row, so
            // its check is dropped without notice.
            подходящиеКонтрактыGridView.SetCheckedItems<ListElement<СпецификацияКонтрактаДляНМЦК>>(x => отмеченныеСпецификации.Contains(x.Element.IdСпецификации));
            неподходящиеКонтрактыGridView.SetCheckedItems<ListElement<СпецификацияКонтрактаДляНМЦК>>(x => отмеченныеСпецификации.Contains(x.Element.IdСпецификации));
        }

        /// <summary>
        /// Unlike FillПоЗакупке, Fill replaces the whole contents of both grids, and it keeps no
        /// checks. items is enumerated twice, once for each grid's filter, so a lazy sequence is
        /// evaluated twice.
        /// </summary>
        public void Fill(IEnumerable<СпецификацияКонтрактаДляНМЦК> items)
        {
            подходящиеКонтрактыGridView.BeginDataUpdate();
            подходящиеКонтрактыGridView.ClearItems();
            // Rows with an empty or null reason go to the suitable grid, the rest to the
            // unsuitable one. Each grid numbers its own rows from 0, so the same index can appear
            // in both grids; the selection ids therefore get a grid suffix further down.
            подходящиеКонтрактыGridView.AddItems(
                items
                    .Where(x => string.IsNullOrEmpty(x.ПричинаПочемуНеПодходит))
                    .Select((x, i) => new ListElement<СпецификацияКонтрактаДляНМЦК>(i, x)));
            подходящиеКонтрактыGridView.EndDataUpdate();

            неподходящиеКонтрактыGridView.BeginDataUpdate();
            неподходящиеКонтрактыGridView.ClearItems();
            // Example: items [A with reason "", B with reason "цена", C with reason null] give A
            // at index 0 and C at index 1 in the suitable grid, and B at index 0 in the unsuitable
            // grid.
            неподходящиеКонтрактыGridView.AddItems(
                items
                    .Where(x => !string.IsNullOrEmpty(x.ПричинаПочемуНеПодходит))
                    .Select((x, i) => new ListElement<СпецификацияКонтрактаДляНМЦК>(i, x)));

            // The unsuitable grid and its caption are shown only when that grid has at least one
            // row. ItemsCount is read before EndDataUpdate, after the rows are added.
            layoutControlItemНеподходящиеКонтракты.SetVisible(
                неподходящиеКонтрактыGridView.ItemsCount > 0);
            this.emptySpaceItemНеВошлиВРасчет.SetVisible(
                неподходящиеКонтрактыGridView.ItemsCount > 0);

            неподходящиеКонтрактыGridView.EndDataUpdate();
        }

        public void ShowНичегоНеНайдено(bool visible)
        {
            // The designer starts this caption hidden, so it appears only after this method is
            // called with true.
            this.emptySpaceItemНичегоНеНайдено.SetVisible(visible);
        }

        /// <summary>
        /// The result is set before Close, so the Closed handlers and the ShowDialog return value
        /// both see it.
        /// </summary>
        public void Close(DialogResult dialogResult)
        {
            this.DialogResult = dialogResult;
            this.Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        IContainer components;

        /// <summary>
        /// Required method for Designeder support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(РасчетСредневзвешеннойЦеныView));
            this.рассчитатьButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.неподходящиеКонтрактыGridView = new Mirivex.Controls.DXGrid.DXGridView();
            this.ценыEditableDXGridView = new Mirivex.Controls.EditableDxGrid.EditableDXGridView();
            this.окпд2SelectSingleControl = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.заказчикLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик();
            this.наименованиеTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
            this.подходящиеКонтрактыGridView = new Mirivex.Controls.DXGrid.DXGridView();
            this.отменаButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНеподходящиеКонтракты = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemНеВошлиВРасчет = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemНичегоНеНайдено = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.заказчикLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеподходящиеКонтракты)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеВошлиВРасчет)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНичегоНеНайдено)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.заказчикLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // рассчитатьButton
            // 
            this.рассчитатьButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.рассчитатьButton.AutoWidthInLayoutControl = true;
            this.рассчитатьButton.Location = new System.Drawing.Point(683, 723);
            this.рассчитатьButton.MinimumSize = new System.Drawing.Size(100, 25);
            this.рассчитатьButton.Name = "рассчитатьButton";
            this.рассчитатьButton.Size = new System.Drawing.Size(100, 25);
            this.рассчитатьButton.StyleController = this.layoutControl1;
            this.рассчитатьButton.TabIndex = 4;
            this.рассчитатьButton.Text = "Рассчитать";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.неподходящиеКонтрактыGridView);
            this.layoutControl1.Controls.Add(this.ценыEditableDXGridView);
            this.layoutControl1.Controls.Add(this.окпд2SelectSingleControl);
            this.layoutControl1.Controls.Add(this.заказчикLookupControl);
            this.layoutControl1.Controls.Add(this.наименованиеTextEdit);
            this.layoutControl1.Controls.Add(this.единицаИзмеренияLookupControl);
            this.layoutControl1.Controls.Add(this.подходящиеКонтрактыGridView);
            this.layoutControl1.Controls.Add(this.рассчитатьButton);
            this.layoutControl1.Controls.Add(this.отменаButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(861, 307, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(936, 561);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // неподходящиеКонтрактыGridView
            // 
            this.неподходящиеКонтрактыGridView.FocusedRowSourceIndex = null;
            this.неподходящиеКонтрактыGridView.Location = new System.Drawing.Point(24, 381);
            this.неподходящиеКонтрактыGridView.MinimumSize = new System.Drawing.Size(604, 146);
            this.неподходящиеКонтрактыGridView.Multiselect = false;
            this.неподходящиеКонтрактыGridView.Name = "неподходящиеКонтрактыGridView";
            this.неподходящиеКонтрактыGridView.RowPopupMenu = null;
            this.неподходящиеКонтрактыGridView.ShowBottomPanel = true;
            this.неподходящиеКонтрактыGridView.Size = new System.Drawing.Size(871, 146);
            this.неподходящиеКонтрактыGridView.TabIndex = 14;
            this.неподходящиеКонтрактыGridView.TopBarVisible = false;
            // 
            // ценыEditableDXGridView
            // 
            this.ценыEditableDXGridView.Location = new System.Drawing.Point(24, 573);
            this.ценыEditableDXGridView.MinimumSize = new System.Drawing.Size(604, 146);
            this.ценыEditableDXGridView.Name = "ценыEditableDXGridView";
            this.ценыEditableDXGridView.RowAutoHeight = true;
            this.ценыEditableDXGridView.ShowGroupPanel = false;
            this.ценыEditableDXGridView.Size = new System.Drawing.Size(871, 146);
            this.ценыEditableDXGridView.TabIndex = 12;
            this.ценыEditableDXGridView.TopBarVisible = false;
            // 
            // окпд2SelectSingleControl
            // 
            this.окпд2SelectSingleControl.CodeTextBoxSize = new System.Drawing.Size(100, 20);
            this.окпд2SelectSingleControl.CreateУникальныйКлассификаторPresenter = null;
            this.окпд2SelectSingleControl.Location = new System.Drawing.Point(126, 116);
            this.окпд2SelectSingleControl.MinimumSize = new System.Drawing.Size(270, 21);
            this.окпд2SelectSingleControl.Name = "окпд2SelectSingleControl";
            this.окпд2SelectSingleControl.Size = new System.Drawing.Size(769, 21);
            this.окпд2SelectSingleControl.TabIndex = 11;
            // 
            // заказчикLookupControl
            // 
            this.заказчикLookupControl.Location = new System.Drawing.Point(126, 42);
            this.заказчикLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.заказчикLookupControl.Name = "заказчикLookupControl";
            this.заказчикLookupControl.SelectedItem = null;
            this.заказчикLookupControl.Size = new System.Drawing.Size(769, 20);
            this.заказчикLookupControl.TabIndex = 10;
            // 
            // наименованиеTextEdit
            // 
            this.наименованиеTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.наименованиеTextEdit.Location = new System.Drawing.Point(126, 66);
            this.наименованиеTextEdit.Name = "наименованиеTextEdit";
            this.наименованиеTextEdit.Size = new System.Drawing.Size(769, 20);
            this.наименованиеTextEdit.StyleController = this.layoutControl1;
            this.наименованиеTextEdit.TabIndex = 7;
            // 
            // единицаИзмеренияLookupControl
            // 
            this.единицаИзмеренияLookupControl.CanSelectParents = false;
            this.единицаИзмеренияLookupControl.Location = new System.Drawing.Point(126, 90);
            this.единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
            this.единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
            this.единицаИзмеренияLookupControl.SelectedValue = null;
            this.единицаИзмеренияLookupControl.Size = new System.Drawing.Size(769, 22);
            this.единицаИзмеренияLookupControl.TabIndex = 9;
            // 
            // подходящиеКонтрактыGridView
            // 
            this.подходящиеКонтрактыGridView.FocusedRowSourceIndex = null;
            this.подходящиеКонтрактыGridView.Location = new System.Drawing.Point(24, 207);
            this.подходящиеКонтрактыGridView.MinimumSize = new System.Drawing.Size(604, 146);
            this.подходящиеКонтрактыGridView.Multiselect = false;
            this.подходящиеКонтрактыGridView.Name = "подходящиеКонтрактыGridView";
            this.подходящиеКонтрактыGridView.RowPopupMenu = null;
            this.подходящиеКонтрактыGridView.ShowBottomPanel = true;
            this.подходящиеКонтрактыGridView.Size = new System.Drawing.Size(871, 146);
            this.подходящиеКонтрактыGridView.TabIndex = 6;
            this.подходящиеКонтрактыGridView.TopBarVisible = false;
            // 
            // отменаButton
            // 
            this.отменаButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.отменаButton.AutoWidthInLayoutControl = true;
            this.отменаButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.отменаButton.Location = new System.Drawing.Point(795, 723);
            this.отменаButton.MinimumSize = new System.Drawing.Size(100, 25);
            this.отменаButton.Name = "отменаButton";
            this.отменаButton.Size = new System.Drawing.Size(100, 25);
            this.отменаButton.StyleController = this.layoutControl1;
            this.отменаButton.TabIndex = 5;
            this.отменаButton.Text = "Отмена";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup2,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(919, 772);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Результаты поиска";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItemНеподходящиеКонтракты,
            this.emptySpaceItemНеВошлиВРасчет,
            this.emptySpaceItemНичегоНеНайдено});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 141);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(899, 390);
            this.layoutControlGroup3.Text = "Результаты поиска";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.подходящиеКонтрактыGridView;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(608, 150);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(875, 150);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemНеподходящиеКонтракты
            // 
            this.layoutControlItemНеподходящиеКонтракты.Control = this.неподходящиеКонтрактыGridView;
            this.layoutControlItemНеподходящиеКонтракты.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItemНеподходящиеКонтракты.MinSize = new System.Drawing.Size(608, 150);
            this.layoutControlItemНеподходящиеКонтракты.Name = "layoutControlItemНеподходящиеКонтракты";
            this.layoutControlItemНеподходящиеКонтракты.Size = new System.Drawing.Size(875, 150);
            this.layoutControlItemНеподходящиеКонтракты.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemНеподходящиеКонтракты.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНеподходящиеКонтракты.TextVisible = false;
            // 
            // emptySpaceItemНеВошлиВРасчет
            // 
            this.emptySpaceItemНеВошлиВРасчет.AllowHotTrack = false;
            this.emptySpaceItemНеВошлиВРасчет.Location = new System.Drawing.Point(0, 174);
            this.emptySpaceItemНеВошлиВРасчет.MaxSize = new System.Drawing.Size(0, 24);
            this.emptySpaceItemНеВошлиВРасчет.MinSize = new System.Drawing.Size(203, 24);
            this.emptySpaceItemНеВошлиВРасчет.Name = "emptySpaceItemНеВошлиВРасчет";
            this.emptySpaceItemНеВошлиВРасчет.Size = new System.Drawing.Size(875, 24);
            this.emptySpaceItemНеВошлиВРасчет.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemНеВошлиВРасчет.Text = "Контракты, не вошедшие в расчет";
            this.emptySpaceItemНеВошлиВРасчет.TextSize = new System.Drawing.Size(99, 0);
            this.emptySpaceItemНеВошлиВРасчет.TextVisible = true;
            // 
            // emptySpaceItemНичегоНеНайдено
            // 
            this.emptySpaceItemНичегоНеНайдено.AllowHotTrack = false;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.ForeColor = System.Drawing.Color.Maroon;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.Options.UseForeColor = true;
            this.emptySpaceItemНичегоНеНайдено.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItemНичегоНеНайдено.MaxSize = new System.Drawing.Size(0, 24);
            this.emptySpaceItemНичегоНеНайдено.MinSize = new System.Drawing.Size(203, 24);
            this.emptySpaceItemНичегоНеНайдено.Name = "emptySpaceItemНичегоНеНайдено";
            this.emptySpaceItemНичегоНеНайдено.Size = new System.Drawing.Size(875, 24);
            this.emptySpaceItemНичегоНеНайдено.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemНичегоНеНайдено.Text = "Ничего не найдено";
            this.emptySpaceItemНичегоНеНайдено.TextSize = new System.Drawing.Size(99, 0);
            this.emptySpaceItemНичегоНеНайдено.TextVisible = true;
            this.emptySpaceItemНичегоНеНайдено.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Параметры поиска";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.заказчикLayoutControlItem,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(899, 141);
            this.layoutControlGroup2.Text = "Параметры поиска";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.наименованиеTextEdit;
            this.layoutControlItem2.CustomizationFormText = "Наименование лекарства";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(875, 24);
            this.layoutControlItem2.Text = "МНН";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.единицаИзмеренияLookupControl;
            this.layoutControlItem3.CustomizationFormText = "Единица измерения";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(875, 26);
            this.layoutControlItem3.Text = "Единица измерения";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            // 
            // заказчикLayoutControlItem
            // 
            this.заказчикLayoutControlItem.Control = this.заказчикLookupControl;
            this.заказчикLayoutControlItem.CustomizationFormText = "Заказчик";
            this.заказчикLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.заказчикLayoutControlItem.Name = "заказчикLayoutControlItem";
            this.заказчикLayoutControlItem.Size = new System.Drawing.Size(875, 24);
            this.заказчикLayoutControlItem.Text = "Заказчик";
            this.заказчикLayoutControlItem.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.окпд2SelectSingleControl;
            this.layoutControlItem6.CustomizationFormText = "ОКПД2";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(875, 25);
            this.layoutControlItem6.Text = "ОКПД2";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Очистка цен";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.emptySpaceItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 531);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(899, 221);
            this.layoutControlGroup4.Text = "Очистка цен";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ценыEditableDXGridView;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(5, 150);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(875, 150);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 150);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(659, 29);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.отменаButton;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(763, 150);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(112, 29);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.рассчитатьButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(659, 150);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(104, 29);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // РасчетСредневзвешеннойЦеныView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 561);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "РасчетСредневзвешеннойЦеныView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расчет средневзвешенной цены";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеподходящиеКонтракты)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеВошлиВРасчет)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНичегоНеНайдено)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.заказчикLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }
        DevExpress.XtraEditors.SimpleButton рассчитатьButton;
        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        DevExpress.XtraEditors.SimpleButton отменаButton;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        TextEdit наименованиеTextEdit;
        Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
        Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик заказчикLookupControl;
        /// <summary>
        /// Multiselect is off in both contract grids, so focus covers a single row; several rows
        /// are picked by checking them, which is what the GetВыбранные methods read.
        /// </summary>
        Mirivex.Controls.DXGrid.DXGridView подходящиеКонтрактыGridView;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        DevExpress.XtraLayout.LayoutControlItem заказчикLayoutControlItem;
        Mirivex.Controls.КлассификаторSelectSingleControl окпд2SelectSingleControl;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        EditableDXGridView ценыEditableDXGridView;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        Mirivex.Controls.DXGrid.DXGridView неподходящиеКонтрактыGridView;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemНеподходящиеКонтракты;
        /// <summary>
        /// Caption placed above the unsuitable grid; Fill shows or hides it together with that
        /// grid.
        /// </summary>
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemНеВошлиВРасчет;
        /// <summary>
        /// Bold maroon caption at the top of the results group, above the suitable grid.
        /// </summary>
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemНичегоНеНайдено;

        #endregion
    }

    public partial class РасчетСредневзвешеннойЦеныView
    {
        /// <summary>
        /// Explicit members route the interface to the form's own Closed event, ShowDialog and
        /// IsHandleCreated.
        /// </summary>
        event EventHandler IРасчетСредневзвешеннойЦеныView.Closed
        {
            // Both accessors forward to the form's Closed event, so handlers added through the
            // interface or directly on the form share one invocation list.
            add { Closed += value; }
            remove { Closed -= value; }
        }

        DialogResult IРасчетСредневзвешеннойЦеныView.ShowDialog()
        {
            // Inside the class, this.ShowDialog() binds to the public Form.ShowDialog and not to
            // this explicit member, so the call does not recurse.
            return this.ShowDialog();
        }

        bool IРасчетСредневзвешеннойЦеныView.IsHandleCreated
        {
            // Reads the control's own IsHandleCreated; an explicit member is reached only through
            // the interface, so this does not call itself.
            get { return IsHandleCreated; }
        }
    }
}
