/*
 * Builds a WinForms editor form for one payment plan line with four fields (a year, two lookups
 * and an amount) arranged in a DevExpress layout. Each field is exposed to a presenter as an
 * IDataSource. InitializeComponent creates and positions the controls, and the constructor then
 * wraps each one. The КБК and Статья lookups are also available as their concrete
 * DataSourceWrapperBad type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Payment plan line of a 223-FZ procurement plan position: year, КБК, article and sum.
    /// </summary>
    public class ПланОплатыПЗ223EditView : EditorView, IПланОплатыПЗ223EditView
    {
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit годSpinEdit;
        private DevExpress.XtraEditors.CalcEdit суммаCalcEdit;
        private DXLookupControlКБК кбкLookupControl;
        private DXLookupControlСтатья статьяLookupControl;
        private DevExpress.XtraLayout.LayoutControlItem годLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem кбкLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem статьяLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem суммаLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public ПланОплатыПЗ223EditView()
        {
            InitializeComponent();
            // The wrappers bind to controls that InitializeComponent creates, so they are built
            // after it.
            Год = new ГодDataSource(годSpinEdit);
            // The amount is wrapped in DecimalDataSource and NotNull(0) and exposed under the name
            // Сумма as an IDataSource<decimal>.
            Сумма = new DecimalDataSource(суммаCalcEdit, 0).NotNull(0);
            КБКDataSourceWrapper = new DataSourceWrapperBad<КБК, DXLookupControlКБК>(кбкLookupControl);
            СтатьяDataSourceWrapper = new DataSourceWrapperBad<Статья, DXLookupControlСтатья>(статьяLookupControl);
        }

        public IDataSource<int> Год { get; private set; }

        public IDataSource<decimal> Сумма { get; private set; }

        /// <summary>
        /// Both lookup properties return the same objects as the *Wrapper properties below, so
        /// interface users see only IDataSource.
        /// </summary>
        public IDataSource<КБК> КБК => КБКDataSourceWrapper;

        public IDataSource<Статья> Статья => СтатьяDataSourceWrapper;

        public DataSourceWrapperBad<КБК, DXLookupControlКБК> КБКDataSourceWrapper { get; private set; }

        public DataSourceWrapperBad<Статья, DXLookupControlСтатья> СтатьяDataSourceWrapper { get; private set; }

        protected override string EntityName => "План оплаты";

        protected override void SetFocus2FirstControl()
        {
            // The year editor is row 0, so focus starts at the top field.
            годSpinEdit.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true; base.Dispose runs
            // in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four rows, at 24 pixels each, end at y 96. The year spinner is bounded to 1900–2200
        /// and accepts four typed characters. The 177-pixel layout plus the 45-pixel buttonPanel at
        /// y 177 gives the 222-pixel client height. SetChildIndex leaves the Fill-docked layout
        /// control at index 0, so it docks last.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            годSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            суммаCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            кбкLookupControl = new DXLookupControlКБК();
            статьяLookupControl = new DXLookupControlСтатья();
            годLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            кбкLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            статьяLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            суммаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            SuspendLayout();
            buttonPanel.Location = new System.Drawing.Point(0, 177);
            buttonPanel.Size = new System.Drawing.Size(484, 45);
            годSpinEdit.Properties.MinValue = 1900;
            годSpinEdit.Properties.MaxValue = 2200;
            годSpinEdit.Properties.MaxLength = 4;
            годSpinEdit.Name = "годSpinEdit";
            суммаCalcEdit.Name = "суммаCalcEdit";
            кбкLookupControl.Name = "кбкLookupControl";
            статьяLookupControl.Name = "статьяLookupControl";
            layoutControl1.Controls.Add(годSpinEdit);
            layoutControl1.Controls.Add(кбкLookupControl);
            layoutControl1.Controls.Add(статьяLookupControl);
            layoutControl1.Controls.Add(суммаCalcEdit);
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
                кбкLayoutControlItem,
                статьяLayoutControlItem,
                суммаLayoutControlItem,
                emptySpaceItem1});
            SetupItem(годLayoutControlItem, годSpinEdit, "Год:", 0);
            SetupItem(кбкLayoutControlItem, кбкLookupControl, "КБК:", 1);
            SetupItem(статьяLayoutControlItem, статьяLookupControl, "Статья:", 2);
            SetupItem(суммаLayoutControlItem, суммаCalcEdit, "Сумма:", 3);
            emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
            emptySpaceItem1.Size = new System.Drawing.Size(464, 13);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(484, 222);
            Controls.Add(layoutControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(500, 260);
            Name = "ПланОплатыПЗ223EditView";
            Text = "Плановая оплата";
            Title = "Плановая оплата";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ResumeLayout(false);
        }

        private static void SetupItem(DevExpress.XtraLayout.LayoutControlItem item, Control control, string text, int row)
        {
            item.Control = control;
            item.Name = control.Name + "LayoutControlItem";
            // A row index of 3 gives y 72 for the amount row.
            item.Location = new System.Drawing.Point(0, row * 24);
            item.Size = new System.Drawing.Size(464, 24);
            item.Text = text;
            item.TextSize = new System.Drawing.Size(146, 13);
        }
    }
}
