/*
 * Shows the items of a purchase specification in a DevExpress grid and adds toolbar and
 * context-menu buttons for Excel import and export. The constructor builds the buttons. Init then
 * creates the list presenter, registers it for navigation and subscribes to its data source so
 * that the export buttons track whether the list is empty. Configure must come after Init, because
 * it passes the helper stored by Init to the static column builder, which throws on null. A nested
 * statistics event type is recorded each time the button that fills the upload template is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Характеристики;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.Properties;
using Costs.Statistic;
using Costs.Tools.CustomizableImportFromExcel;
using DevExpress.XtraBars;
using Mirivex.Clr;
using Mirivex.Controls.GroupList;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Grid view whose data, editing and import logic live in the presenter created by Init; this
    /// class wires buttons and columns to it.
    /// </summary>
    public class СпецификацияЗакупкиListControl : DXValueObjectImportedListControlWithExcel<СпецификацияЗакупки>
    {
        /// <summary>
        /// Created in Init with this control as its view; every data-source member of this control
        /// reads through it.
        /// </summary>
        private СпецификацияЗакупкиListPresenter _спецификацияListPresenter;
        /// <summary>
        /// Set in Init and read later by Configure to build the medicinal-product column, so Init
        /// has to run first.
        /// </summary>
        private ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;
        /// <summary>
        /// Main export button: clicking its body exports, and its drop-down arrow opens the popup
        /// menu holding the variant that includes empty characteristics.
        /// </summary>
        private BarButtonItem _сохранитьОбъектыЗакупкиИХарактеристикиButton;
        private BarButtonItem _сохранитьОбъектыЗакупкиИВсеХарактеристикиButton;
        private BarButtonItem _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton;
        /// <summary>
        /// Hosts only the export variant that includes empty characteristics, so that option
        /// appears under the main export button and not on the toolbar itself.
        /// </summary>
        private PopupMenu _savePopupMenu;
        private IContainer components;

        /// <summary>
        /// Only usable after Init, since it reads the presenter's collection source.
        /// </summary>
        public IDataSource<ICollection<СпецификацияЗакупки>> СпецификацииDataSource => _спецификацияListPresenter.CollectionDataSource;

        /// <summary>
        /// Raised from the data source's ValueChanged handler only; replacing the value (ValueSet)
        /// updates the buttons but does not raise it.
        /// </summary>
        public event EventHandler СпецификацияSaved;

        public СпецификацияЗакупкиListControl() : base(false)
        {
            InitializeComponent();
            EnableMultiselectButton = true;
            _savePopupMenu = new PopupMenu(BarManager);
            var buttonWithLargeGlyph = CreateToolButton("Загрузить объекты закупки и их характеристики из файла");
            buttonWithLargeGlyph.Glyph = Resources.excel_download_16x16;
            buttonWithLargeGlyph.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            buttonWithLargeGlyph.ItemClick += OnImportClick;
            // All three export buttons share OnExportClick, so each of them starts an export.
            _сохранитьОбъектыЗакупкиИХарактеристикиButton = CreateToolButton("Сформировать описание объекта закупки");
            _сохранитьОбъектыЗакупкиИХарактеристикиButton.Glyph = Resources.excel_upload_16x16;
            _сохранитьОбъектыЗакупкиИХарактеристикиButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            _сохранитьОбъектыЗакупкиИХарактеристикиButton.ItemClick += OnExportClick;
            _сохранитьОбъектыЗакупкиИХарактеристикиButton.ButtonStyle = BarButtonStyle.DropDown;
            _сохранитьОбъектыЗакупкиИХарактеристикиButton.DropDownControl = _savePopupMenu;
            // Has two handlers, added in this order: the shared export handler, then a statistics
            // event.
            _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton = CreateToolButton("Заполнить шаблон для загрузки в ЕИС");
            _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton.Glyph = Resources.excel_upload_16x16;
            _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton.ItemClick += OnExportClick;
            _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton.ItemClick += (s, e) => СохранитьОбъектыЗакупкиИХарактеристикиВЕИССтатистика();
            // Built directly on BarManager instead of through CreateToolButton, and added only to
            // the popup menu below.
            _сохранитьОбъектыЗакупкиИВсеХарактеристикиButton = new BarButtonItem(BarManager, "Сформировать описание объекта закупки (включая пустые характеристики)");
            _сохранитьОбъектыЗакупкиИВсеХарактеристикиButton.Glyph = Resources.excel_upload_16x16;
            _сохранитьОбъектыЗакупкиИВсеХарактеристикиButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            _сохранитьОбъектыЗакупкиИВсеХарактеристикиButton.ItemClick += OnExportClick;
            _savePopupMenu.AddItem(_сохранитьОбъектыЗакупкиИВсеХарактеристикиButton);

            // Context-menu entry at index 0 that reuses the toolbar's import handler.
            var contextMenuImportButton = CreateContextMenuButton(0, "Загрузить характеристики из файла");
            contextMenuImportButton.Glyph = Resources.excel_download_16x16;
            contextMenuImportButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            contextMenuImportButton.ItemClick += OnImportClick;
            AllowRowsReorder = true;
        }

        /// <summary>
        /// Must be called once before Configure or any use of СпецификацииDataSource. The helper
        /// null check runs last, so a null helper throws only after the presenter, opener and event
        /// handlers are already in place.
        /// </summary>
        public void Init(
            Func<СпецификацияЗакупкиValidationContext, IModalExtendedEditor<СпецификацияЗакупки>> editorProvider,
            Func<IModalExtendedEditor<Domain.Контракты.MultiСпецификацияЗакупки>> multiEditorProvider,
            Func<ICustomizableImportFromExcelPresenter<СпецификацияЗакупкиLight>> importFromExcelPresenterProvider,
            Func<bool> неколичествоFunc,
            Func<IПоискКТРУService> поискКтруServiceProvider,
            ЕдиницаИзмеренияЛекарстваHelper единицаИзмеренияЛекарстваHelper,
            OkeiService okeiService,
            ClassifikatorsRuOkeiService classifikatorsRuOkeiService,
            IОкпд2Service окпд2Service,
            Func<КлассификаторPresenter> окпдPresenterProvider,
            Func<КлассификаторPresenter> поискКТРУPresenterProvider,
            IПоискКТРУService поискКТРУService,
            IMessageView messageView,
            IEntityService<КатегорияРасходов> категорияРасходовEntityService,
            IПодразделениеService подразделениеService,
            ЗакупкаEntityOpenerProvider закупкаEntityOpenerProvider,
            LambdaViewNavigator извещениеViewNavigator,
            ILog log,
            Func<Закупка> закупкаProvider)
        {
            _спецификацияListPresenter = new СпецификацияЗакупкиListPresenter(
                закупкаProvider,
                this,
                okeiService,
                classifikatorsRuOkeiService,
                editorProvider,
                importFromExcelPresenterProvider, неколичествоFunc, multiEditorProvider, поискКтруServiceProvider,
                окпд2Service, окпдPresenterProvider, поискКТРУPresenterProvider, поискКТРУService,
                messageView,
                категорияРасходовEntityService, подразделениеService,
                log
                );
            
            // Lets navigation requests for a specification item open it through this control's
            // presenter and the given navigator.
            закупкаEntityOpenerProvider.СпецификацияЗакупкиOpener = new NavigatingEditableListPresenterOpener<СпецификацияЗакупки>(извещениеViewNavigator, _спецификацияListPresenter);
            // On every edit the two toolbar export buttons are enabled only when at least one item
            // exists; e.g. deleting the last item leaves a count of 0 and disables both. The popup
            // variant is not toggled, but it is reached through the main button.
            _спецификацияListPresenter.DataSource.ValueChanged += (s, e) =>
            {
                _сохранитьОбъектыЗакупкиИХарактеристикиButton.Enabled = e.ValueState.Value.Count > 0;
                _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton.Enabled = e.ValueState.Value.Count > 0;
                СпецификацияSaved.InvokeHandler(this);
            };
            // Same enabling rule when the whole value is replaced, but without raising
            // СпецификацияSaved.
            _спецификацияListPresenter.DataSource.ValueSet += (s, e) =>
            {
                _сохранитьОбъектыЗакупкиИХарактеристикиButton.Enabled =
                _спецификацияListPresenter.DataSource.Value.Count > 0;
                _сохранитьОбъектыЗакупкиИХарактеристикиВЕИСButton.Enabled =
                _спецификацияListPresenter.DataSource.Value.Count > 0;
            }; 
            _единицаИзмеренияЛекарстваHelper = единицаИзмеренияЛекарстваHelper ?? throw new ArgumentNullException(nameof(единицаИзмеренияЛекарстваHelper));
        }
        
        /// <summary>
        /// Depends on Init having stored the medicinal-product helper; otherwise the column builder
        /// throws ArgumentNullException.
        /// </summary>
        public void Configure(IModuleSettings moduleSettings, Func<bool> невозможноОпределитьКоличествоProvider, IDataSource<СпособЗакупки> способЗакупкиProvider, IОкпд2Service окпд2Service)
        {
            // The ОКПД2 description lookup yields null when the code has no element in
            // окпд2Service.All, leaving the cell empty.
            InitGrid(СпецификацияЗакупкиListControl.CreateСпецификацияЗакупкиColumnBuilder(moduleSettings, невозможноОпределитьКоличествоProvider, способЗакупкиProvider, _единицаИзмеренияЛекарстваHelper,
                х => окпд2Service.All.GetЭлемент(х)?.Описание),
                true);
        }

        /// <summary>
        /// Static and public so other views can build the same column set from their own
        /// dependencies.
        /// </summary>
        public static ColumnBuilder<ListElement<СпецификацияЗакупки>> CreateСпецификацияЗакупкиColumnBuilder(IModuleSettings moduleSettings, Func<bool> невозможноОпределитьКоличествоProvider, IDataSource<СпособЗакупки> способЗакупкиProvider, ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper, Func<string,string> getОкпд2Описание)
        {
            // Fails when the builder is created rather than later, when the column lambda would
            // first run for a row.
            if (_единицаИзмеренияЛекарстваHelper == null) throw new ArgumentNullException("_единицаИзмеренияЛекарстваHelper");
            // Номер and several detail columns are hidden by default, and Категория расходов
            // appears only when the module setting enables it. Price uses up to 11 decimals (2
            // fixed, 9 optional), so 1234.5 shows as "1,234.50" and 0.123456789 keeps all its
            // digits. ОКПД2/КТРУ shows the КТРУ code when КТРУ is in use, otherwise the ОКПД code.
            return new ColumnBuilder<ListElement<СпецификацияЗакупки>>()
                .IntFunc("Номер", x => x.Element.Order).HideByDefault()
                .DecimalSumm("Сумма", x => x.Element.Сумма, "{0:#,0.00}")
                .Decimal("Количество", x => x.Element.Количество, "{0:#,0.00}")
                .String("Количество текстом", x => x.Element.КоличествоТекстом)
                .Decimal("Цена за единицу", z => z.Element.ЦенаЗаЕдиницу, "{0:#,0.00#########}")
                .Object("Единица измерения", x => x.Element.ЕдиницаИзмерения)
                .Object("Категория расходов", x => x.Element.КатегорияРасходов).ShowIf(moduleSettings.КатегорииРасходов).HideByDefault()
                .String("ОКПД2/КТРУ", x => x.Element.ИспользуетсяКТРУ ? $"{x.Element.КТРУ}" : x.Element.ОКПД)
                .Bool("Мед. изд.", x => x.Element.МедИзделие == Costs.Domain.Контракты.МедИзделиеEnum.МедИзделие).HideByDefault()
                .StringFunc("ОКПД2 (Описание)", x =>
                {
                    // The description is looked up only for items classified by ОКПД2; the other
                    // items get an empty cell.
                    if (x.Element.ИспользуетсяОКПД2)
                        return getОкпд2Описание(x.Element.ОКПД);
                    return null;
                }).HideByDefault()
                .StringFunc("Уточнение ОКПД2", x =>
                {
                    // The refinement is shown only when the item is classified by КТРУ and
                    // actually has a КТРУ code.
                    if (x.Element.КлассификаторКода == КлассификаторКода.КТРУ && !string.IsNullOrEmpty(x.Element.КТРУ))
                        return x.Element.УточнениеОКПД2;
                    return null;
                }).HideByDefault()
                .Object("Подразделение", x => x.Element.Подразделение)
                .String("Название", x => x.Element.ОписаниеInline)
                .StringFunc("Характеристики", x =>
                {
                    // Characteristics are joined with "; ", so two characteristics A and B give
                    // "A; B". When the list is null or empty, the minimum requirements text is
                    // shown instead.
                    if (x.Element.Характеристики?.Any() == true)
                        return string.Join("; ", x.Element.Характеристики.Select(xx => xx.ToString()));
                    return x.Element.МинимальныеТребования;
                })
                .StringFunc("Лекарственный препарат", z => _единицаИзмеренияЛекарстваHelper.ToНаименованиеДозировкаУпаковка2(z.Element.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат, способЗакупкиProvider.Value))
                .StringFunc("Обоснование сведений о препарате", z => z.Element.ЛекарственныйПрепаратContainer?.ОбоснованиеСведенийОбУпаковке)
                .Enum("Тип объекта закупки", x => x.Element.ТипОбъектаЗакупки)
                .StringFunc("Идентификатор", x => x.Element.SID?.ToString())
                .StringFunc("Нац. режим", x => x.Element.НацРежим.PrintНацРежим());
        }

        /// <summary>
        /// Records a click on the button that fills the upload template; it runs after the export
        /// handler subscribed before it.
        /// </summary>
        private void СохранитьОбъектыЗакупкиИХарактеристикиВЕИССтатистика()
        {
            Statistics.Event(new СохранитьОбъектыЗакупкиИХарактеристикиВЕИС.ButtonClick());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the presenter and popup menu are not disposed
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: it sets only scaling, name and default size, while buttons
        /// are created in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // СпецификацияЗакупкиListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "СпецификацияЗакупкиListControl";
            this.Size = new System.Drawing.Size(424, 263);
            this.ResumeLayout(false);
        }
    }
}

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Groups the statistics event types for the upload-template button under one name.
    /// </summary>
    public class СохранитьОбъектыЗакупкиИХарактеристикиВЕИС
    {
        /// <summary>
        /// Empty marker type; its type alone identifies the click in Statistics.Event.
        /// </summary>
        public class ButtonClick : StatisticsEventBase
        {
        }
    }
}
