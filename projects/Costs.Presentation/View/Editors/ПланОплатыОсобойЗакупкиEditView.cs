/*
 * Builds the editor for one payment plan line of a special purchase: year, funding source, КБК,
 * article, total and department. After InitializeComponent creates the controls, the constructor
 * wraps each one in a data source. Each lookup is wrapped in a public DataSourceWrapperBad so
 * outside code can configure it, while the interface properties return the same wrappers as
 * IDataSource. Callers can hide the department row with SetПодразделениеVisible.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Controls;
using DevExpress.XtraLayout.Utils;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Payment plan line of a special purchase: year, funding source, КБК, article, total and
    /// department. The default year comes from ГодDefaultValueProviderWrapper, which the factory
    /// points at the plan-schedule year.
    /// </summary>
    public class ПланОплатыОсобойЗакупкиEditView : EditorView, IПланОплатыОсобойЗакупкиEditView
    {
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit годSpinEdit;
        private DevExpress.XtraEditors.CalcEdit суммаCalcEdit;
        private ИсточникФинансированияLookupControl источникФинансированияControl;
        private DXLookupControlКБК кбкLookupControl;
        private DXLookupControlСтатья статьяLookupControl;
        private ПодразделениеLookupControl подразделениеControl;
        private DevExpress.XtraLayout.LayoutControlItem годLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem источникФинансированияLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem кбкLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem статьяLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem суммаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem подразделениеLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public ПланОплатыОсобойЗакупкиEditView()
        {
            InitializeComponent();
            // The wrappers bind to controls that InitializeComponent creates, so they are built
            // after it.
            ГодDefaultValueProviderWrapper = new ValueProviderWrapper<int?>(System.DateTime.Today.Year);
            Год = new IntDataSource(годSpinEdit, ГодDefaultValueProviderWrapper);
            // NotNull(0) turns the decimal source into the non-nullable IDataSource<decimal> that
            // ОбщаяSумма exposes, with 0 as the value it is given.
            ОбщаяСумма = new DecimalDataSource(суммаCalcEdit, 0).NotNull(0);
            КБКDataSourceWrapper = new DataSourceWrapperBad<КБК, DXLookupControlКБК>(кбкLookupControl);
            СтатьяDataSourceWrapper = new DataSourceWrapperBad<Статья, DXLookupControlСтатья>(статьяLookupControl);
            ИсточникФинансированияDataSourceWrapper = new DataSourceWrapperBad<ИсточникФинансирования, ИсточникФинансированияLookupControl>(источникФинансированияControl);
            ПодразделениеWrapper = new DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеControl);
        }

        public IDataSource<int> Год { get; private set; }

        public IDataSource<decimal> ОбщаяСумма { get; private set; }

        /// <summary>
        /// КБК, Статья, ИсточникФинансирования and Подразделение are read-only views of the wrapper
        /// properties below. Replacing a wrapper changes what they return.
        /// </summary>
        public IDataSource<КБК> КБК => КБКDataSourceWrapper;

        public IDataSource<Статья> Статья => СтатьяDataSourceWrapper;

        public IDataSource<ИсточникФинансирования> ИсточникФинансирования => ИсточникФинансированияDataSourceWrapper;

        public IDataSource<Подразделение> Подразделение => ПодразделениеWrapper;

        public ValueProviderWrapper<int?> ГодDefaultValueProviderWrapper { get; private set; }

        public DataSourceWrapperBad<КБК, DXLookupControlКБК> КБКDataSourceWrapper { get; private set; }

        public DataSourceWrapperBad<Статья, DXLookupControlСтатья> СтатьяDataSourceWrapper { get; private set; }

        public DataSourceWrapperBad<ИсточникФинансирования, ИсточникФинансированияLookupControl> ИсточникФинансированияDataSourceWrapper { get; private set; }

        public DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl> ПодразделениеWrapper { get; private set; }

        protected override string EntityName => "План оплаты";

        public void SetПодразделениеVisible(bool visible)
        {
            // Unlike the purchase editor, this view lets callers switch the department row on and
            // off at any time.
            подразделениеLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        protected override void SetFocus2FirstControl()
        {
            // The year is the first row, so the form opens with the cursor in it.
            годSpinEdit.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes only the components container; the base Dispose handles the rest.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out six rows of 24 pixels: year, funding source, КБК, article, total, department.
        /// The empty space item is placed at y = 144, right after the sixth row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            годSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            суммаCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            источникФинансированияControl = new ИсточникФинансированияLookupControl();
            кбкLookupControl = new DXLookupControlКБК();
            статьяLookupControl = new DXLookupControlСтатья();
            подразделениеControl = new ПодразделениеLookupControl();
            годLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            источникФинансированияLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            кбкLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            статьяLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            суммаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            подразделениеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            SuspendLayout();
            buttonPanel.Location = new System.Drawing.Point(0, 177);
            buttonPanel.Size = new System.Drawing.Size(484, 45);
            годSpinEdit.Properties.MinValue = 1900;
            годSpinEdit.Properties.MaxValue = 2200;
            годSpinEdit.Properties.MaxLength = 4;
            годSpinEdit.Name = "годSpinEdit";
            суммаCalcEdit.Name = "суммаCalcEdit";
            источникФинансированияControl.Name = "источникФинансированияControl";
            кбкLookupControl.Name = "кбкLookupControl";
            статьяLookupControl.Name = "статьяLookupControl";
            подразделениеControl.Name = "подразделениеControl";
            layoutControl1.Controls.Add(годSpinEdit);
            layoutControl1.Controls.Add(источникФинансированияControl);
            layoutControl1.Controls.Add(кбкLookupControl);
            layoutControl1.Controls.Add(статьяLookupControl);
            layoutControl1.Controls.Add(суммаCalcEdit);
            layoutControl1.Controls.Add(подразделениеControl);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(484, 177);
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(484, 177);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                годLayoutControlItem,
                источникФинансированияLayoutControlItem,
                кбкLayoutControlItem,
                статьяLayoutControlItem,
                суммаLayoutControlItem,
                подразделениеLayoutControlItem,
                emptySpaceItem1});
            SetupItem(годLayoutControlItem, годSpinEdit, "Год:", 0);
            SetupItem(источникФинансированияLayoutControlItem, источникФинансированияControl, "Источник финансирования:", 1);
            SetupItem(кбкLayoutControlItem, кбкLookupControl, "КБК:", 2);
            SetupItem(статьяLayoutControlItem, статьяLookupControl, "Статья:", 3);
            SetupItem(суммаLayoutControlItem, суммаCalcEdit, "Сумма:", 4);
            SetupItem(подразделениеLayoutControlItem, подразделениеControl, "Подразделение:", 5);
            emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
            emptySpaceItem1.Size = new System.Drawing.Size(464, 13);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(484, 222);
            Controls.Add(layoutControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(500, 260);
            Name = "ПланОплатыОсобойЗакупкиEditView";
            Text = "Плановая оплата";
            Title = "Плановая оплата";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ResumeLayout(false);
        }

        /// <summary>
        /// Rows are 464 wide to fit the 484-wide layout. For example, row 5 (department) is placed
        /// at y = 120.
        /// </summary>
        private static void SetupItem(DevExpress.XtraLayout.LayoutControlItem item, Control control, string text, int row)
        {
            item.Control = control;
            item.Name = control.Name + "LayoutControlItem";
            item.Location = new System.Drawing.Point(0, row * 24);
            item.Size = new System.Drawing.Size(464, 24);
            item.Text = text;
            item.TextSize = new System.Drawing.Size(146, 13);
        }
    }
}
