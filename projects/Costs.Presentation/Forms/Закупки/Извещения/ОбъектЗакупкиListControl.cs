/*
 * Shows a grid of purchase objects (ОбъектЗакупки) with a toolbar button that imports them from
 * Word or Excel documents. The constructor builds the columns and the button, and Init must be
 * called next. The presenter, the data source property and the import handler all rely on fields
 * that only Init sets. The presenter gets a factory delegate that assembles an edit view, a mapper
 * and an editor whenever one is needed. Imported rows replace the list through the presenter's
 * collection data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Presentation.CustomizableTableImportFromDocument;
using DevExpress.XtraBars;
using Costs.Controls.Properties;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Характеристики;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using ОбъектЗакупки = Costs.Domain.Закупки.ОбъектЗакупки;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public partial class ОбъектЗакупкиListControl : DXValueObjectListControl<ОбъектЗакупки>
    {
        private ОбъектЗакупкиListPresenter _объектЗакупкиListPresenter;

        private BarButtonItem _загрузитьОбъектыЗакупкиИХарактеристикиButton;
        private IUIFactory _uiFactory;

        /// <summary>
        /// This passes through to the presenter, so reading it before Init throws a
        /// NullReferenceException.
        /// </summary>
        public IDataSource<ICollection<ОбъектЗакупки>> ОбъектыЗакупкиDataSource =>
            _объектЗакупкиListPresenter.CollectionDataSource;

        public ОбъектЗакупкиListControl()
        {
            InitializeComponent();

            InitColumns();

            _загрузитьОбъектыЗакупкиИХарактеристикиButton = CreateToolButton(5, "Загрузить объекты закупки и их характеристики из файла");
            _загрузитьОбъектыЗакупкиИХарактеристикиButton.Glyph = Resources.excel_download_16x16;
            _загрузитьОбъектыЗакупкиИХарактеристикиButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            _загрузитьОбъектыЗакупкиИХарактеристикиButton.ItemClick += ЗагрузитьОбъектыЗакупкиИХарактеристикиButtonItemClick;
        }

        public void Init(IUIFactory uiFactory, IDataSource<СпособЗакупки> способЗакупки)
        {
            _uiFactory = uiFactory;
            // The lambda captures both arguments, so every editor built later uses the factory and
            // purchase-method source given here. Each call creates a fresh view, mapper and
            // editor.
            _объектЗакупкиListPresenter = new ОбъектЗакупкиListPresenter(this, () => CreateОбъектЗакупкиEditor(uiFactory, способЗакупки));
        }

        private void InitColumns()
        {
            // Rows are wrapped in ListElement, and the Id and Order columns start hidden.
            // Количество is shown with thousands grouping and two decimals, so 1234.5 becomes
            // 1,234.50 under the current culture's separators.
            var columnBuilder = new ColumnBuilder<ListElement<ОбъектЗакупки>>()
                .IntFunc("Идентификатор объекта закупки", x => x.Element.Id).HideByDefault()
                .String("Наименование", x => x.Element.Наименование)
                .Decimal("Количество", x => x.Element.Количество, "{0:#,0.00}")
                .Object("Единица измерения", x => x.Element.ЕдиницаИзмерения)
                .String("ОКПД2/КТРУ", x => x.Element.ОКПД2_КТРУ)
                .IntFunc("Номер", x => x.Element.Order).HideByDefault();

            InitGrid(columnBuilder, true);
        }

        private IModalExtendedEditor<ОбъектЗакупки> CreateОбъектЗакупкиEditor(IUIFactory uiFactory, IDataSource<СпособЗакупки> способЗакупки)
        {
            var editForm = new ОбъектЗакупкиEditView(uiFactory, способЗакупки);
            var uiMapper = new ОбъектЗакупкиUIMapper(editForm);
            var editor = new ОбъектЗакупкиEditor(editForm, uiMapper, uiFactory.ServiceFactory.GetПоискКТРУService());
            // The view gets a reference back to the editor that wraps it, so each side can reach
            // the other.
            editForm.Editor = editor;
            return editor;
        }

        private void ЗагрузитьОбъектыЗакупкиИХарактеристикиButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // The import view receives Word and Excel readers plus the classifier, search and
            // lookup services it needs. The search presenters are passed as delegates, so they are
            // created only when the view asks for them.
            var customizableTableImportFromDocumentView = new CustomizableTableImportFromDocumentView
            (
                new DocumentReader[] { new WordDocumentReader(), new ExcelDocumentReader() },
                null,
                _uiFactory.GetOkeiService(),
                _uiFactory.GetClassifikatorsRuOkeiService(),
                () => _uiFactory.CreateПоискКТРУPresenter(null),
                _uiFactory.ServiceFactory.GetПоискКТРУService(),
                () => _uiFactory.CreateОКПД2_КПЕС2008Presenter(null),
                _uiFactory.ServiceFactory.GetОкпд2Service(),
                new ПП1875Service(),
                _uiFactory.ServiceFactory.GetКатегорияРасходовService(),
                _uiFactory.ServiceFactory.GetПодразделениеService(),
                _uiFactory.GetMessageView(),
                _uiFactory.GetLogger())
            {
                Text = _загрузитьОбъектыЗакупкиИХарактеристикиButton.Caption
            };
            customizableTableImportFromDocumentView.ShowModal(false);

            // The specifications are read after ShowModal returns. Each imported specification
            // becomes one ОбъектЗакупки through its converting constructor.
            var objs = customizableTableImportFromDocumentView.СпецификацииЗакупки.Select(c => new ОбъектЗакупки(c)).ToList();

            // An empty import leaves the existing list unchanged. A non-empty import replaces the
            // whole list rather than appending to it.
            if (objs.Count > 0)
            {
                ОбъектыЗакупкиDataSource.Value = objs;
            }
        }
    }
}
