/*
 * Hosts a procurement specification tab. The constructor wraps each editor built by
 * InitializeComponent in a data source, and AddBindings then ties those sources to properties of
 * ПланированиеЗакупки through a UIMapper. The embedded specification list control supplies the
 * collection data source, forwards its save event and is the only configurable object the tab
 * exposes. Init stores the presenter that the article-42 link opens, and the remaining methods
 * show or hide layout items or lock the price editor.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Costs.Domain.Закупки;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using System;
using DevExpress.XtraLayout;
using Costs.Presentation.Presenters.Presenters;
using Mirivex.UICommon;
using Mirivex.Controls.Utility;
using System.Collections.Generic;
using Costs.Presentation.Presenters.Utilities;
using Mirivex.Controls.Config;
using Costs.Presentation.View.ListControls;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки
{
    public partial class СпецификацияЗакупкаTabPageControl : DevExpress.XtraEditors.XtraUserControl, IConfigurableContainer
    {
        /// <summary>
        /// Представленитель для взаимодействия с формами "Неприкаянных ссылок"
        /// </summary>
        IНССPresenter _нссPresenter;

        internal IDataSource<bool> НевозможноОпределитьКоличество { get; set; }

        internal IDataSource<bool> УказатьФормулуЦены { get; private set; }

        internal IDataSource<string> ФормулаЦены { get; private set; }

        internal IDataSource<Decimal> ОриентировочнаяНМЦК { get; private set; }

        private IDataSource<String> ОписаниеТРУ { get; set; }

        /// <summary>
        /// Источник данных для списков спецификаций
        /// </summary>
        internal IDataSource<ICollection<Domain.Закупки.СпецификацияЗакупки>> СпецификацииDataSource => спецификацияЗакупкиListControl.СпецификацииDataSource;

        /// <summary>
        /// Handlers are attached straight to the list control's event, so this tab never raises it
        /// itself.
        /// </summary>
        public event EventHandler СпецификацияSaved
        {
            add { спецификацияЗакупкиListControl.СпецификацияSaved += value; }
            remove { спецификацияЗакупкиListControl.СпецификацияSaved -= value; }
        }

        /// <summary>
        /// Must run before the article-42 link is clicked, because the click handler calls the
        /// stored presenter.
        /// </summary>
        public void Init(IНССPresenter нссPresenter)
        {
            _нссPresenter = нссPresenter;
        }

        public СпецификацияЗакупкаTabPageControl()
        {
            InitializeComponent();

            НевозможноОпределитьКоличество = new CheckEditDataSource(невозможноОпределитьКоличествоCheckEdit);

            #region Статья 42 44-ФЗ
            Статья42linkLabel.HyperlinkClick += (s, e) =>
            {
                _нссPresenter.Open(НеприкаянныеСсылки.Статья42фз44ОбИзвещении);
            };
            #endregion

            УказатьФормулуЦены = new CheckEditDataSource(указатьФормулуЦеныCheckEdit);

            ФормулаЦены = new StringDataSourceEx(формулаЦеныTextEdit);

            // The decimal source starts at 0 and is wrapped by the chained OnlyPositive and
            // NotNull(0m) calls; the wrapped result is what AddBindings binds.
            ОриентировочнаяНМЦК = new DecimalDataSource(ориентировочнаяНМЦКdecimalTextBox, defaultValue: 0m).OnlyPositive().NotNull(0m);

            ОписаниеТРУ = new StringDataSourceEx(textBoxTruDescription);
        }

        /// <summary>
        /// Relies on the constructor having created every data source; each one is bound to the
        /// model property with the same name.
        /// </summary>
        internal void AddBindings(UIMapper<ПланированиеЗакупки> mapper)
        {
            mapper.Bind(x => x.НевозможноОпределитьКоличество, НевозможноОпределитьКоличество);
            mapper.Bind(x => x.УказатьФормулуЦены, УказатьФормулуЦены);
            mapper.Bind(x => x.ФормулаЦены, ФормулаЦены);
            mapper.Bind(x => x.ОриентировочнаяНМЦК, ОриентировочнаяНМЦК);
            mapper.Bind(x => x.ОписаниеТРУ, ОписаниеТРУ);
        }

        /// <summary>
        /// Hides or shows the whole layout item, so the "Невозможно определить количество" caption
        /// goes with the link.
        /// </summary>
        internal void SetСтатья42linkLabelVisible(Boolean v)
        {
            layoutControlItemНеколичествоLinkСт42.SetVisible(v);
        }

        /// <summary>
        /// Toggles the visibility of the formula layout item, caption included, not the editor's
        /// Enabled state.
        /// </summary>
        internal void SetФормулаЦеныEnabled(Boolean enabled)
        {
            layoutControlItemФормулаЦены.SetVisible(enabled);
        }

        /// <summary>
        /// Passing false makes the price editor read-only; the value still flows through its data
        /// source.
        /// </summary>
        internal void ВозможностьРедактированиеОриентировочнойНМЦК(bool yes)
        {
            ориентировочнаяНМЦКdecimalTextBox.Properties.ReadOnly = !yes;
        }

        internal void SetОписаниеТРУVisible(bool visible)
        {
            layoutControlItemTextBoxTruDescription.SetVisible(visible);
        }

        public IEnumerable<IConfigurable> GetConfigurableObjects()
        {
            yield return спецификацияЗакупкиListControl;
        }

        internal СпецификацияЗакупкиListControl GetСпецификацияЗакупкиListControl()
        {
            return спецификацияЗакупкиListControl;
        }
    }
}
