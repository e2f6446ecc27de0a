/*
 * Shows purchase plans under law 223 as a grid of PurchasePlan223DTO rows and adds toolbar actions
 * for loading from the EIS, copying to the next year and a print form. The constructor stores the
 * module settings, builds the layout, configures the grid with a column builder and hooks usage
 * statistics. InitButtons adds the extra buttons and turns grid selection changes into
 * SelectedChanged events carrying the first selected row.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ColumnBuilders;
using Costs.Statistic;
using DevExpress.XtraBars;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using DevExpress.Images;
using DevExpress.Utils;
using Mirivex.UICommon;
using Costs.Presentation.Properties;
using System;
using System.Drawing;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.ПланЗакупок223List
{
    #region Реализация PurchasePlan223DictionaryView

    public class PurchasePlan223DictionaryView : SimpleDxGridDictionaryView<PurchasePlan223DTO>, IPurchasePlan223DictionaryView
    {
        private readonly IModuleSettings _moduleSettings;
        private IContainer components;
        /// <summary>
        /// Both images are static, so they are fetched from the DevExpress image cache once per
        /// type and shared by every instance.
        /// </summary>
        private static readonly Image загрузитьИзЕисImage = ImageResourceCache.Default.GetImage("images/mail/inbox_16x16.png");
        private static readonly Image копироватьНаСледующийГодImage = ImageResourceCache.Default.GetImage("images/actions/insert_16x16.png");
        #region Событие добавления из ЕИС

        /// <summary>
        /// The empty lambda initializer lets the button handler call the event directly without a
        /// null check.
        /// </summary>
        public event EventHandler ЗагрузитьИзЕисClicked = (a, b) => { };

        public event EventHandler InstructionLinkClicked;

        public event EventHandler ПечатнаяФормаClicked;

        #endregion

        #region IPurchasePlan223DictionaryView implementation

        public event EventHandler<PurchasePlan223EventArgs> SelectedChanged = (a, b) => { };

        /// <summary>
        /// base.InitButtons runs first so that the base toolbar and buttonAddCopy exist before the
        /// new items are added and the caption is changed.
        /// </summary>
        protected override void InitButtons()
        {
            base.InitButtons();

            HideAddButtonPopupMenu();

            // Кнопка "Загрузить из ЕИС"
            var загрузитьИзЕис = new BarButtonItem
            {
                Caption = "Загрузить из ЕИС",
                Glyph = загрузитьИзЕисImage,
                PaintStyle = BarItemPaintStyle.CaptionGlyph
            };
            загрузитьИзЕис.ItemClick += (s, e) => ЗагрузитьИзЕисClicked(s, e);
            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(загрузитьИзЕис));

            // Кнопка "Копировать на следующий год"
            var копироватьНаСледующийГод = new BarButtonItem
            {
                Caption = "Копировать на следующий год",
                Glyph = копироватьНаСледующийГодImage,
                PaintStyle = BarItemPaintStyle.CaptionGlyph
            };
            // This button does not raise its own event. It triggers buttonAddCopy, so it follows
            // the same handling as the base add-copy button.
            копироватьНаСледующийГод.ItemClick += (s, e) => buttonAddCopy.PerformClick();
            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(копироватьНаСледующийГод));


            // Кнопка "Печатная форма"
            var printFormButton = new BarButtonItem()
            {
                Caption = "Печатная форма",
                Glyph = Resources.print_form_16x16,
                PaintStyle = BarItemPaintStyle.CaptionGlyph
            };
            // Raised through InvokeHandler with a null sender and null arguments, unlike the other
            // events.
            printFormButton.ItemClick += (s, e) => ПечатнаяФормаClicked.InvokeHandler(null, null);
            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(printFormButton));


            pGridView.SelectionChanged += (s, a) =>
            {
                var selectedItems = pGridView.GetSelectedItems<PurchasePlan223DTO>();
                // With several rows selected, only the first is reported. With none selected,
                // FirstOrDefault yields the default value.
                SelectedChanged(this, new PurchasePlan223EventArgs(selectedItems.FirstOrDefault()));
            };

            buttonAddCopy.Caption = "Копировать на следующий год";

            SetDependenciesButtonVisible(false);
        }

        #endregion

        public PurchasePlan223DictionaryView(IModuleSettings moduleSettings)
        {
            _moduleSettings = moduleSettings;
            InitializeComponent();

            // The module settings must be stored before this call, because CreateColumnBuilder
            // reads them. Id is the row key for the grid.
            pGridView.Init<PurchasePlan223DTO>(CreateColumnBuilder(), x => x.Id);
            InitSendStatisticsEvents();
        }

        /// <summary>
        /// This constructor leaves _moduleSettings unset and skips InitializeComponent, the grid
        /// setup and the statistics hooks.
        /// </summary>
        public PurchasePlan223DictionaryView()
        {
        }

        private void InitSendStatisticsEvents()
        {
            // Each add or add-copy click is logged as a ButtonClick statistics event, with the
            // button's caption in the Кнопка field.
            AddClicked += (s, a) => Statistics.Event("ПланЗакупок223DictionaryViewBase", "ButtonClick", new { Кнопка = "Добавить" });
            AddCopyClicked += (s, a) => Statistics.Event("ПланЗакупок223DictionaryViewBase", "ButtonClick", new { Кнопка = "Добавить копию" });
        }

        /// <summary>
        /// Sealed because the constructor calls it. The column set depends on the module settings.
        /// </summary>
        protected sealed override ColumnBuilder<PurchasePlan223DTO> CreateColumnBuilder()
        {
            return ColumnBuilderFactory.CreatePurchasePlan223DtoColumnBuilder(_moduleSettings);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/SuspendLayout calls are paired with EndInit/ResumeLayout at the end, so
        /// layout is applied once after all sizes are set.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();
            pGridView.Size = new Size(622, 340);
            panelControl1.Size = new Size(626, 344);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(630, 411);
            Name = "ПланЗакупок223DictionaryViewBase";
            Text = "Планы закупок ФЗ-223";
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }

    #endregion
}
