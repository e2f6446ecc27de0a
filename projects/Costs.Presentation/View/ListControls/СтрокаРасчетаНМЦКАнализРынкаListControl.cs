/*
 * A grid view that adds toolbar buttons for searching prices, importing from a file, and adding or
 * removing a price column, plus context-menu items for adding and removing a price column. Each
 * click is turned into a public event raised with this control as sender, so the owning form does
 * the actual work. The constructor builds the designer container first and the buttons second.
 * SetDeleteColumnEnabled keeps the toolbar and context-menu delete items enabled or disabled
 * together.
 */
namespace Costs.Presentation.View.ListControls
{
    public class СтрокаРасчетаНМЦКАнализРынкаListControl : Mirivex.Controls.EditableDxGrid.EditableDXGridView
    {
        private DevExpress.XtraBars.BarButtonItem импортИзExcelButton;
        private DevExpress.XtraBars.BarButtonItem поискЦенИПоставщиковButton;
        private DevExpress.XtraBars.BarButtonItem добавитьЦенуToolBarButton;
        private DevExpress.XtraBars.BarButtonItem удалитьЦенуToolBarButton;

        private System.Windows.Forms.ToolStripMenuItem удалитьЦенуContextButton;
        private System.Windows.Forms.ToolStripMenuItem добавитьЦенуContextButton;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each event starts with a no-op handler, so raising it directly, as the add and delete
        /// handlers do, does not throw when nobody has subscribed.
        /// </summary>
        public event System.EventHandler ЗагрузкаИзExcelClicked = (a, b) => { };
        public event System.EventHandler ПоискЦенИПоставщиковClicked = (a, b) => { };
        public event System.EventHandler ДобавитьСтолбецЦеныClicked = (a, b) => { };
        public event System.EventHandler УдалитьСтолбецЦеныClicked = (a, b) => { };

        public СтрокаРасчетаНМЦКАнализРынкаListControl()
        {
            InitializeComponent();

            InitButtons();
        }

        /// <summary>
        /// Sets both delete items to the same state so the toolbar and the context menu never
        /// disagree; the null checks guard the fields, which stay null until InitButtons assigns
        /// them.
        /// </summary>
        public void SetDeleteColumnEnabled(bool enabled)
        {
            if (удалитьЦенуToolBarButton != null)
            {
                удалитьЦенуToolBarButton.Enabled = enabled;
            }

            if (удалитьЦенуContextButton != null)
            {
                удалитьЦенуContextButton.Enabled = enabled;
            }
        }

        protected void InitButtons()
        {
            // The counter starts at 2 and goes up by one after each toolbar button, so search gets
            // 2, import 3, add price 4 and delete price 5.
            var groupCounter = 2;

            поискЦенИПоставщиковButton = CreateBarButton("Найти цены в ЕИС", groupCounter);
            поискЦенИПоставщиковButton.Glyph = Properties.Resources.dictionary_find_16;
            поискЦенИПоставщиковButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;

            // The grid's own sender and arguments are dropped; listeners always receive this
            // control and empty arguments.
            поискЦенИПоставщиковButton.ItemClick += (s, a) =>
                OnПоискЦенИПоставщиковClicked(this, System.EventArgs.Empty);

            ++groupCounter;

            импортИзExcelButton = CreateBarButton("Загрузить из файла", groupCounter);
            импортИзExcelButton.Glyph = Properties.Resources.excel_download_16x161;
            импортИзExcelButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;

            импортИзExcelButton.ItemClick += (s, a) => OnЗагрузкаИзExcelSimpleButton_Click(this, System.EventArgs.Empty);

            ++groupCounter;

            добавитьЦенуToolBarButton = CreateBarButton("Добавить цену", groupCounter);
            добавитьЦенуToolBarButton.Glyph = Properties.Resources.Add_16x16;
            добавитьЦенуToolBarButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            добавитьЦенуToolBarButton.ItemClick += (s, a) => ДобавитьСтолбецЦеныClicked(this, System.EventArgs.Empty);

            ++groupCounter;

            удалитьЦенуToolBarButton = CreateBarButton("Удалить цену", groupCounter);
            удалитьЦенуToolBarButton.Glyph = Properties.Resources.Close_16x16;
            удалитьЦенуToolBarButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            удалитьЦенуToolBarButton.ItemClick += (s, a) => УдалитьСтолбецЦеныClicked(this, System.EventArgs.Empty);

            ++groupCounter;

            // The context items take fixed arguments rather than the counter and reuse the toolbar
            // glyphs. They raise the same events as their toolbar twins, so one subscriber serves
            // both.
            добавитьЦенуContextButton = CreateContextMenuButton("Добавить цену", 3, true);
            добавитьЦенуContextButton.Image = Properties.Resources.Add_16x16;
            добавитьЦенуContextButton.Click += (s, a) => ДобавитьСтолбецЦеныClicked(this, System.EventArgs.Empty);

            удалитьЦенуContextButton = CreateContextMenuButton("Удалить цену", 5, false);
            удалитьЦенуContextButton.Image = Properties.Resources.Close_16x16;
            удалитьЦенуContextButton.Click += (s, a) => УдалитьСтолбецЦеныClicked(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Both parameters are ignored; the event is raised with this control as sender and a new
        /// EventArgs.
        /// </summary>
        private void OnЗагрузкаИзExcelSimpleButton_Click(СтрокаРасчетаНМЦКАнализРынкаListControl строкаРасчетаНМЦКListControl, System.EventArgs empty)
        {
            if (this.ЗагрузкаИзExcelClicked != null)
            {
                ЗагрузкаИзExcelClicked(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Works like the import handler: it ignores its arguments and raises the search event with
        /// this control as sender.
        /// </summary>
        private void OnПоискЦенИПоставщиковClicked(СтрокаРасчетаНМЦКАнализРынкаListControl строкаРасчетаНМЦКListControl, System.EventArgs empty)
        {
            if (this.ПоискЦенИПоставщиковClicked != null)
            {
                ПоискЦенИПоставщиковClicked(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer;
        /// the base grid then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
