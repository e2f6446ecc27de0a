/*
 * Extends an editable grid of medical-device calculation rows with toolbar and context-menu items
 * whose clicks it turns into public events. The constructor runs the designer setup first and then
 * creates the items, so the item fields stay null until construction finishes. Handlers subscribed
 * to the events do the actual work; the control itself only raises them, returns the selected row
 * and switches the enabled or visible state of some items.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Presentation.Properties;
using Mirivex.Controls.Utility;
using Mirivex.Controls.EditableDxGrid;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    /// <summary>
    /// Расшаренный компонент для работы с Медицинскими изделиями в расчете НМЦК. 
    /// </summary>
    /// <variable name="СтрокаРасчетаНМЦКМедИзделияListControl">
    /// Внешний вид компонента описан в СтрокаРасчетаНМЦКМедИзделияListControl.Designer.cs
    /// </variable>
    public partial class СтрокаРасчетаНМЦКМедИзделияListControl : EditableDXGridView
    {
        public СтрокаРасчетаНМЦКМедИзделияListControl()
        {
            InitializeComponent();
            // Buttons are created after InitializeComponent, so the base grid is already set up
            // when CreateBarButton and CreateContextMenuButton run.
            InitButtons();
        }

        /// <summary>
        /// Each event starts with an empty handler, so it can be raised directly even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler ЗагрузкаИзExcelClicked = (a, b) => { };
        public event EventHandler ПоискЦенИПоставщиковClicked = (a, b) => { };
        public event EventHandler OnElementAdded = (a, b) => { };
        public event EventHandler ДобавитьСтолбецЦеныClicked = (a, b) => { };
        public event EventHandler УдалитьСтолбецЦеныClicked = (a, b) => { };

        /// <summary>
        /// Raises OnElementAdded with this control as sender; index and valueObject are not read.
        /// </summary>
        public void AddValueObject(Int32 index, СтрокаРасчетаНМЦКМедИзделия valueObject)
        {
            if (OnElementAdded != null)
                OnElementAdded(this, new EventArgs());
        }

        public СтрокаРасчетаНМЦКМедИзделия GetSelectedRow()
        {
            // Returns the first selected row, or null when nothing is selected.
            return GetSelectedValues<СтрокаРасчетаНМЦКМедИзделия>().FirstOrDefault();
        }

        private BarButtonItem импортИзExcelButton;
        private BarButtonItem поискЦенИПоставщиковButton;
        private BarButtonItem добавитьЦенуToolBarButton;
        private BarButtonItem удалитьЦенуToolBarButton;
        private System.Windows.Forms.ToolStripMenuItem удалитьЦенуContextButton;
        private System.Windows.Forms.ToolStripMenuItem добавитьЦенуContextButton;

        protected void InitButtons()
        {
            // Toolbar positions start at 2 and go up by one after each button, so the four buttons
            // land at 2, 3, 4 and 5 in creation order.
            var pos = 2;

            поискЦенИПоставщиковButton = CreateBarButton("Найти цены в ЕИС", pos);
            поискЦенИПоставщиковButton.Glyph = Resources.dictionary_find_16;
            поискЦенИПоставщиковButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            поискЦенИПоставщиковButton.ItemClick += (s, a) => OnПоискЦенИПоставщиковClicked(this, EventArgs.Empty);
            pos++;

            импортИзExcelButton = CreateBarButton("Загрузить из файла", pos);
            импортИзExcelButton.Glyph = Resources.excel_download_16x161;
            импортИзExcelButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            импортИзExcelButton.ItemClick += (s, a) => OnЗагрузкаИзExcelSimpleButton_Click(this, EventArgs.Empty);
            pos++;

            добавитьЦенуToolBarButton = CreateBarButton("Добавить цену", pos);
            добавитьЦенуToolBarButton.Glyph = Resources.Add_16x16;
            добавитьЦенуToolBarButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // The toolbar and context-menu "add price" items raise the same event, so one handler
            // serves both.
            добавитьЦенуToolBarButton.ItemClick += (s, a) => ДобавитьСтолбецЦеныClicked(this, EventArgs.Empty);
            pos++;

            удалитьЦенуToolBarButton = CreateBarButton("Удалить цену", pos);
            удалитьЦенуToolBarButton.Glyph = Resources.Close_16x16;
            удалитьЦенуToolBarButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            удалитьЦенуToolBarButton.ItemClick += (s, a) => УдалитьСтолбецЦеныClicked(this, EventArgs.Empty);
            pos++;

            // Context-menu items use fixed positions rather than pos.
            добавитьЦенуContextButton = CreateContextMenuButton("Добавить цену", 3, true);
            добавитьЦенуContextButton.Image = Resources.Add_16x16;
            добавитьЦенуContextButton.Click += (s, a) => ДобавитьСтолбецЦеныClicked(this, EventArgs.Empty);

            удалитьЦенуContextButton = CreateContextMenuButton("Удалить цену", 5, false);
            удалитьЦенуContextButton.Image = Resources.Close_16x16;
            удалитьЦенуContextButton.Click += (s, a) => УдалитьСтолбецЦеныClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enables or disables the toolbar and context-menu delete items together; the null checks
        /// skip items that have not been created yet.
        /// </summary>
        public void SetDeleteColumnEnabled(Boolean enabled)
        {
            if (удалитьЦенуToolBarButton != null)
                удалитьЦенуToolBarButton.Enabled = enabled;

            if (удалитьЦенуContextButton != null)
                удалитьЦенуContextButton.Enabled = enabled;
        }

        public void ПоискЦенИПоставщиковVisible(Boolean visible)
        {
            // Affects only the price-search toolbar button; the other items keep their visibility.
            ControlHelper.SetVisible(поискЦенИПоставщиковButton, visible);
        }

        /// <summary>
        /// Both parameters are ignored; the event is raised with this control as sender and fresh
        /// EventArgs.
        /// </summary>
        private void OnЗагрузкаИзExcelSimpleButton_Click(СтрокаРасчетаНМЦКМедИзделияListControl строкаРасчетаНМЦКListControl, EventArgs empty)
        {
            if (ЗагрузкаИзExcelClicked != null)
                ЗагрузкаИзExcelClicked(this,new EventArgs());
        }

        private void OnПоискЦенИПоставщиковClicked(СтрокаРасчетаНМЦКМедИзделияListControl строкаРасчетаНМЦКListControl, EventArgs empty)
        {
            if (ПоискЦенИПоставщиковClicked != null)
                ПоискЦенИПоставщиковClicked(this,new EventArgs());
        }
    }
}
