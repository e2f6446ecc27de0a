/*
 * Shows one document's overpayments and overpayment returns as a read-only three-column grid. The
 * view creates a getter/setter data source over one collections field and then the presenter,
 * whose UI mapper binds the view model's Entity to that data source. Assigning the entity through
 * the data source stores it, rebuilds a flat row list with returns first and overpayments after,
 * and rebinds the grid. The row view model describes the same document in an execution list and
 * can copy itself.
 */
namespace Costs.Presentation.Forms.Закупки.Исполнение
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Контракты.Исполнение;
    using DevExpress.XtraGrid.Views.Grid;
    using Domain.Контракты;
    using Domain.Контракты.Исполнение;
    using Mirivex.Controls;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;
    using DevExpress.XtraGrid.Extensions;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;

    // ViewModel
    internal class ПереплатаИВозвратПереплатыViewModel : ИИДокументViewModelBase<ПереплатаИВозвратПереплатыCollections,
        ПереплатаИВозвратПереплатыViewModel>
    {

    }

    // ViewModelPresenter
    internal class ПереплатаИВозвратПереплатыViewModelPresenter :
        ViewModelPresenterBase<ПереплатаИВозвратПереплатыCollections, ПереплатаИВозвратПереплатыViewModel>
    {
        /// <summary>
        /// Passes the view, the mapper built for it, the callbacks and the stage flag straight to
        /// the base presenter; no state is kept here.
        /// </summary>
        public ПереплатаИВозвратПереплатыViewModelPresenter(
            ПереплатаИВозвратПереплатыViewModelView view, 
            Func<(ИнформацияОбИсполнении ButtonUsedИИ, bool IsNewДИ)> getИИForNewDocument, 
            bool многоЭтапов, 
            Func<ИнформацияОбИсполнении, string> getЭтапCaption) : 
            base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
        {
        }

        /// <summary>
        /// Static because it is called in the base-constructor argument list, where instance
        /// members are not yet available.
        /// </summary>
        private static IUIMapper CreateMapper(ПереплатаИВозвратПереплатыViewModelView view)
        {
            return new ПереплатаИВозвратПереплатыViewModelUiMapper(view);
        }

        /// <summary>
        /// Returns a new, empty collections object on each call.
        /// </summary>
        protected override ПереплатаИВозвратПереплатыCollections CreateEntityEntityOnAddNew()
        {
            return new ПереплатаИВозвратПереплатыCollections();
        }
    }

    // UIMapper
    internal class ПереплатаИВозвратПереплатыViewModelUiMapper : UIMapper<ПереплатаИВозвратПереплатыViewModel>
    {
        public ПереплатаИВозвратПереплатыViewModelUiMapper(ПереплатаИВозвратПереплатыViewModelView view) : base()
        {
            // Reads the view's data source property here, so that property must already be set
            // when the presenter builds this mapper.
            Bind(c => c.Entity, view.ПереплатаИВозвратПереплатыCollections);
        }
    }

    // View
    public class ПереплатаИВозвратПереплатыViewModelView : EditorView
    {
        internal ПереплатаИВозвратПереплатыViewModelPresenter Presenter { get; }
        /// <summary>
        /// Getter/setter wrapper over the backing field below; the setter side also rebuilds the
        /// rows and rebinds the grid.
        /// </summary>
        internal IDataSource<ПереплатаИВозвратПереплатыCollections> ПереплатаИВозвратПереплатыCollections { get; }

        private ПереплатаИВозвратПереплатыCollections _переплатаИВозвратПереплатыCollections;
        /// <summary>
        /// One list instance for the view's lifetime; it is cleared and refilled rather than
        /// replaced.
        /// </summary>
        private List<ПереплатаИВозвратПереплатыGridRow> _переплатаИВозвратПереплатыGridRowList = new List<ПереплатаИВозвратПереплатыGridRow>();

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private GridView gridView;
        
        // ViewConstructors
        public ПереплатаИВозвратПереплатыViewModelView(bool многоЭтапов, 
            Func<(ИнформацияОбИсполнении ButtonUsedИИ, bool IsNewДИ)> getИИForNewDocument,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption)
        {
            // Must run first, since it creates gridControl and gridView, which InitializeGrid then
            // configures.
            InitializeComponent();
            InitializeGrid();
            ПереплатаИВозвратПереплатыCollections = new LambdaDataSource<ПереплатаИВозвратПереплатыCollections>(GetПереплатаИВозвратПереплатыCollections, SetПереплатаИВозвратПереплатыCollections);
            // Created last: the presenter's mapper reads the data source property in its
            // constructor, and before the previous line that property is still null.
            Presenter = new ПереплатаИВозвратПереплатыViewModelPresenter(this, getИИForNewDocument, многоЭтапов, getЭтапCaption);         
        }

        private void InitializeGrid()
        {
            // With auto-population off, only the three columns added below are shown, in this
            // order; the grid is read-only and has no group panel.
            gridView.OptionsBehavior.AutoPopulateColumns = false;
            gridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DefaultBoolean.False;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;

            gridView.With<ПереплатаИВозвратПереплатыGridRow>(s =>
            {
                s.Columns.Add(x => x.Наименование, cs =>
                {
                    cs.Caption = "Наименование";
                    // All three columns are pinned to the left and cannot be moved or hidden by
                    // the user.
                    cs.Fixed = FixedStyle.Left;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                });

                s.Columns.Add(x => x.Сумма, cs =>
                {
                    cs.Caption = "Сумма";
                    cs.Fixed = FixedStyle.Left;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                });

                s.Columns.Add(x => x.Дата, cs =>
                {
                    cs.Caption = "Дата";
                    cs.Fixed = FixedStyle.Left;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                });
            });
        }

        private ПереплатаИВозвратПереплатыCollections GetПереплатаИВозвратПереплатыCollections()
        {
            return _переплатаИВозвратПереплатыCollections;
        }

        private void SetПереплатаИВозвратПереплатыCollections(ПереплатаИВозвратПереплатыCollections переплатаИВозвратПереплатыCollections)
        {
            _переплатаИВозвратПереплатыCollections = переплатаИВозвратПереплатыCollections;
            // Rows are rebuilt before the rebind so the grid picks up the new contents.
            FillПереплатаИВозвратПереплатыGridRowList();

            // Clearing the source first makes the grid rebind even though the same list instance
            // is assigned again.
            gridControl.DataSource = null;
            gridControl.DataSource = _переплатаИВозвратПереплатыGridRowList;
        }

        /// <summary>
        /// Expects a non-null collections object. For one return and two overpayments the list
        /// holds three rows: the return labelled "Возврат переплаты" first, then two "Переплата"
        /// rows, each copying its date and amount.
        /// </summary>
        private void FillПереплатаИВозвратПереплатыGridRowList()
        {
            _переплатаИВозвратПереплатыGridRowList.Clear();

            foreach (var возвратыПереплат in _переплатаИВозвратПереплатыCollections.ВозвратыПереплат)
            {
                _переплатаИВозвратПереплатыGridRowList.Add(
                    new ПереплатаИВозвратПереплатыGridRow()
                    {
                        Наименование = "Возврат переплаты",
                        Дата = возвратыПереплат.Дата,
                        Сумма = возвратыПереплат.Сумма,
                    });
            }

            foreach (var переплаты in _переплатаИВозвратПереплатыCollections.Переплаты)
            {
                _переплатаИВозвратПереплатыGridRowList.Add(
                    new ПереплатаИВозвратПереплатыGridRow()
                    {
                        Наименование = "Переплата",
                        Дата = переплаты.Дата,
                        Сумма = переплаты.Сумма,
                    });
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; the base
            // dispose always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid between BeginInit/EndInit with layout suspended; the grid fills 541 by
        /// 385 pixels above the 45-pixel button panel in a 541 by 430 client area.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new DevExpress.XtraGrid.GridControl();
            gridView = new GridView();
            ((ISupportInitialize)buttonPanel).BeginInit();
            buttonPanel.SuspendLayout();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Location = new System.Drawing.Point(0, 385);
            buttonPanel.Size = new System.Drawing.Size(541, 45);
            // 
            // okCancelControl
            // 
            okCancelControl.Location = new System.Drawing.Point(326, 0);
            okCancelControl.OkButtonVisible = true;
            // 
            // gridControl
            // 
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(541, 385);
            gridControl.TabIndex = 1000;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            // 
            // gridView
            // 
            gridView.GridControl = gridControl;
            gridView.Name = "gridView";
            // 
            // ПереплатаИВозвратПереплатыViewModelView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(541, 430);
            Controls.Add(gridControl);
            Name = "ПереплатаИВозвратПереплатыViewModelView";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(gridControl, 0);
            ((ISupportInitialize)buttonPanel).EndInit();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)gridView).EndInit();
            ResumeLayout(false);
        }
    }

    // GridRow
    internal class ПереплатаИВозвратПереплатыGridRow
    {
        /// <summary>
        /// Row label: one of the two fixed captions set when the rows are built.
        /// </summary>
        public string Наименование { get; set; }
        public decimal Сумма { get; set; }
        public DateTime Дата { get; set; }
    }

    // RowViewModel
    internal class ПереплатаИВозвратПереплатыRowViewModel : ДокументИсполненияRowViewModel
    {
        /// <summary>
        /// Takes the document's collections from the given execution info and passes null as the
        /// base's last argument.
        /// </summary>
        public ПереплатаИВозвратПереплатыRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, bool многоЭтапов, string этапCaption)
            : base(информацияОбИсполнении, информацияОбИсполнении.ПереплатаИВозвратПереплатыCollections, многоЭтапов, этапCaption, null)
        {
        }

        public override string ТипИсполнения => "Переплата/Возврат";

        public override string НазваниеДокумента => "Документ о переплате/возврате";

        public override ДокументИсполненияRowViewModel CreateCopy()
        {
            // The copy refers to the same execution info object and keeps the stage flag and
            // caption.
            return new ПереплатаИВозвратПереплатыRowViewModel(ИнформацияОбИсполнении, МногоЭтапов, ЭтапCaption);
        }
    }
}
