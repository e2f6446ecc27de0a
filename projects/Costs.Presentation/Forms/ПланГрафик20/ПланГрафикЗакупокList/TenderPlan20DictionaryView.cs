/*
 * Shows the plan-schedule list in a DevExpress grid whose columns come from the module settings.
 * It adds the "Загрузить из ЕИС" and "Копировать на следующий год" toolbar buttons and raises
 * events for them. The presenter listens to these events. Selection changes are turned into a
 * TenderPlanEventArgs holding the first selected row, and the add clicks are sent to statistics.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain.ПГ;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using Costs.Infrastructure.Настройки;
using DevExpress.XtraBars;
using Costs.Statistic;
using DevExpress.Images;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System.Drawing;
using System.Linq;
using Mirivex.Controls;
using Costs.Domain;
using Costs.Presentation.ColumnBuilders;

namespace Costs.Presentation.Forms.ПланГрафик20.ПланГрафикЗакупокList
{
    public class TenderPlan20DictionaryView : SimpleDxGridDictionaryView<TenderPlanDTO>,
        ITenderPlan20DictionaryView
    {
        private readonly IModuleSettings _moduleSettings;
        private static readonly Image загрузитьИзЕисImage = ImageResourceCache.Default.GetImage("images/mail/inbox_16x16.png");
        private static readonly Image копироватьНаСледующийГодImage = ImageResourceCache.Default.GetImage("images/actions/insert_16x16.png");


        /// <summary>
        /// This constructor assigns nothing and calls neither InitializeComponent nor the grid
        /// setup. _moduleSettings stays null.
        /// </summary>
        public TenderPlan20DictionaryView()
        {

        }
        public TenderPlan20DictionaryView(IModuleSettings moduleSettings)
        {
            _moduleSettings = moduleSettings;
            InitializeComponent();
            // CreateColumnBuilder is called here, so _moduleSettings must be assigned before this
            // line. Rows are keyed by Id.
            pGridView.Init(CreateColumnBuilder(), x => x.Id, false, false, false);
            InitSendStatisticsEvents();

        }
        /// <summary>
        /// The events start with empty handlers, so they can be raised without a null check.
        /// </summary>
        public event EventHandler<TenderPlanEventArgs> SelectedChanged = (a, b) => { };
        public event EventHandler ЗагрузитьИзЕисClicked = (a, b) => { };
        public event EventHandler КопироватьНаСледующийГодClicked = (a, b) => { };
        public event EventHandler InstructionLinkClicked;

        protected override void InitButtons()
        {
            base.InitButtons();
            // base.InitButtons runs first, so the base toolbar exists before the new buttons are
            // added to it. The popup menu of the add button is hidden.
            HideAddButtonPopupMenu();

            BarButtonItem загрузитьИзЕисButton = new BarButtonItem { Caption = "Загрузить из ЕИС", Glyph = загрузитьИзЕисImage };
            загрузитьИзЕисButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            загрузитьИзЕисButton.ItemClick += (s, e) => ЗагрузитьИзЕисClicked(s, e);
            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(загрузитьИзЕисButton));

            BarButtonItem копироватьНаСледующийГодButton = new BarButtonItem { Caption = "Копировать на следующий год", Glyph = копироватьНаСледующийГодImage };
            копироватьНаСледующийГодButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            копироватьНаСледующийГодButton.ItemClick += (s, e) => КопироватьНаСледующийГодClicked(s, e);
            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(копироватьНаСледующийГодButton));

            pGridView.SelectionChanged += (s, a) =>
            {
                List<TenderPlanDTO> selectedRows = pGridView.GetSelectedItems<TenderPlanDTO>();
                // Only the first selected row is passed on. When nothing is selected,
                // FirstOrDefault gives null.
                SelectedChanged(this, new TenderPlanEventArgs(selectedRows.FirstOrDefault()));
            };

            // The base copy button is relabelled to match the presenter, which turns it into the
            // next-year copy.
            buttonAddCopy.Caption = "Копировать на следующий год";

            SetDependenciesButtonVisible(false);
        }



        private void InitSendStatisticsEvents()
        {
            AddClicked += (s, a) => Statistics.Event("ПланГрафикDictionaryViewBase", "ButtonClick", new { Text = "Добавить" });
            AddCopyClicked += (s, a) => Statistics.Event("ПланГрафикDictionaryViewBase", "ButtonClick", new { Text = "Добавить копию" });
        }


        /// <summary>
        /// The method is sealed because it is called from the constructor, and a subclass override
        /// would run before the subclass was set up.
        /// </summary>
        protected sealed override ColumnBuilder<TenderPlanDTO> CreateColumnBuilder()
        {
            return ColumnBuilderFactory.CreateTenderPlanDtoColumnBuilder(_moduleSettings);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// Only the sizes and the title of controls inherited from the base view are set here. The
        /// toolbar buttons are added in InitButtons.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).BeginInit();
            this.SuspendLayout();
            // pGridView
            this.pGridView.Size = new System.Drawing.Size(622, 340);
            // panelControl1
            this.panelControl1.Size = new System.Drawing.Size(626, 344);
            // ПланГрафикDictionaryViewBase
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 411);
            this.Name = "ПланГрафикDictionaryViewBase";
            this.Text = "Планы-графики";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
