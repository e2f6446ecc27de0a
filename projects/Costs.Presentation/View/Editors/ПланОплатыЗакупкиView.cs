/*
 * Builds the editor for one payment plan line of a purchase and exposes each control through an
 * IDataSource. The constructor creates the controls, wraps the year, budget year, КБК and
 * department, loads the stage list once and shows or hides the department row from the module
 * settings. Init finishes the wiring, and until it runs ИсточникФинансирования stays null. Callers
 * then drive the form through SetОсталосьЗапланироватьНаСумму and the row-visibility setters.
 * Leaving the year field copies the year into an empty budget-year field.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Presentation.Forms.ЛимитыРасходов;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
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
    /// Payment plan line of a purchase: stage, year, budget year, funding source, КБК, article,
    /// department and the amounts by period. Init binds the funding source, the article and the
    /// period grid; the factory binds КБК and department after it.
    /// </summary>
    public class ПланОплатыЗакупкиView : EditorView, IПланОплатыЗакупкиEditView
    {
        /// <summary>
        /// The stage provider is queried twice: once in the constructor to fill the combo, and
        /// again each time a stage code is set.
        /// </summary>
        private readonly IЭтапыProvider этапыProvider;
        private readonly ComboDataSource<ЭтапИсполненияЗакупки> этапDataSource;
        /// <summary>
        /// Created at field initialisation so that Статья is non-null even before Init, which only
        /// configures this wrapper.
        /// </summary>
        private readonly DataSourceWrapper<Статья> статьяDataSourceWrapper = new DataSourceWrapper<Статья>();
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit этапComboBoxEdit;
        private DevExpress.XtraEditors.SpinEdit годSpinEdit;
        private DevExpress.XtraEditors.TextEdit оплатаИзБюджетаНаГодTextEdit;
        private ИсточникФинансированияLookupControl источникФинансированияControl;
        private DXLookupControlКБК кбкLookupControl;
        private DXLookupControlСтатья статьяLookupControl;
        private ПодразделениеLookupControl подразделениеControl;
        private ЭлементЛимитаGridControl элементЛимитаGridControl;
        private Label restHint;
        private DevExpress.XtraLayout.LayoutControlItem этапLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem годLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem оплатаИзБюджетаНаГодLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem источникФинансированияLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem кбкLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem статьяLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem подразделениеLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem элементЛимитаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem restHintLayoutControlItem;

        public ПланОплатыЗакупкиView(IModuleSettings moduleSettings, IЭтапыProvider этапыProvider)
        {
            this.этапыProvider = этапыProvider;
            InitializeComponent();
            // The data sources wrap controls that InitializeComponent creates.
            Год = new ГодDataSource(годSpinEdit);
            ОплатаИзБюджетаНаГод = new NullIntDataSource(оплатаИзБюджетаНаГодTextEdit, true);
            КБКDataSourceWrapper = new DataSourceWrapperBad<КБК, DXLookupControlКБК>(кбкLookupControl);
            Подразделение = new DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеControl);

            // The stage list is read once here; the plan keeps the stage by its code, so the code
            // is what goes in and out, and setting it re-selects the stage with that code.
            этапDataSource = new ComboDataSource<ЭтапИсполненияЗакупки>(этапComboBoxEdit);
            // A null list from the provider becomes an empty sequence, so the combo simply has no
            // items.
            этапDataSource.Items = этапыProvider.GetЭтапы() ?? Enumerable.Empty<ЭтапИсполненияЗакупки>();
            // The getter gives the selected stage's code, or null when nothing is selected. The
            // setter searches a fresh GetЭтапы result for the first stage with that code, so a
            // code that no stage has clears the selection to null.
            ЭтапCode = new LambdaDataSource<string>(() => этапDataSource.Value?.ToCode(),
                code => этапDataSource.Value = этапыProvider.GetЭтапы()?.FirstOrDefault(x => x.ToCode() == code));

            // When the module setting is false, the department row is hidden for the life of the
            // form. Unlike the КБК and stage rows, callers cannot toggle it.
            SetПодразделениеVisible(moduleSettings.Подразделения);
        }

        /// <summary>
        /// Binds the funding source, the article and the period grid through the factory. Call it
        /// once, right after construction.
        /// </summary>
        public void Init(IUIFactory ui)
        {
            // The tree getter and the dictionary factory are passed as delegates, so the
            // funding-source source calls them whenever it needs them, not at this point.
            ИсточникФинансирования = new ИсточникФинансированияDataSource(источникФинансированияControl,
                ui.GetИсточникиФинансированияTree, ui.CreateИсточникФинансированияDictionary);
            ui.SetupNullableСтатьяDataSourceWrapper(статьяDataSourceWrapper, статьяLookupControl);
            элементЛимитаGridControl.Init(ui.ЭлементЛимитаTransformerProvider);
        }

        public IDataSource<int> Год { get; private set; }

        public IDataSource<int?> ОплатаИзБюджетаНаГод { get; private set; }

        public IDataSource<string> ЭтапCode { get; private set; }

        public IDataSource<КБК> КБК => КБКDataSourceWrapper;

        public IDataSource<Статья> Статья => статьяDataSourceWrapper;

        public IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; private set; }

        /// <summary>
        /// The concrete wrapper type is public so outside code can configure it. The explicit
        /// interface member below hands the same object out as an IDataSource.
        /// </summary>
        public DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl> Подразделение { get; private set; }

        IDataSource<Подразделение> IПланОплатыЗакупкиMappingView.Подразделение => Подразделение;

        /// <summary>
        /// The amounts by period are read and written through the grid's own Лимиты source. This
        /// view keeps no copy of them.
        /// </summary>
        public IDataSource<ICollection<ЭлементЛимита>> СуммыПоПериодам => элементЛимитаGridControl.Лимиты;

        public DataSourceWrapperBad<КБК, DXLookupControlКБК> КБКDataSourceWrapper { get; private set; }

        protected override string EntityName => "План оплаты закупки";

        /// <summary>
        /// Null hides the hint text; a negative remainder (more planned than needed) is red,
        /// otherwise blue.
        /// </summary>
        public void SetОсталосьЗапланироватьНаСумму(decimal? сумма)
        {
            // For example, -1500.5 is shown with two decimals and the current culture's group
            // separators. A null value leaves an empty string.
            restHint.Text = сумма.HasValue ? $"Осталось: {сумма:N2}" : "";
            // When the value is null, the comparison with zero is false, so the colour becomes
            // blue. The line hides the hint right after, so the colour is not seen.
            restHint.ForeColor = сумма < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            restHint.Visible = сумма.HasValue;
        }

        public void SetКБКVisible(bool visible)
        {
            // Never removes the row from the layout, and Always brings it back.
            кбкLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public void SetЭтапVisible(bool visible)
        {
            этапLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        private void SetПодразделениеVisible(bool visible)
        {
            подразделениеLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        protected override void SetFocus2FirstControl()
        {
            // Focus goes to the year even though the stage row sits above it.
            годSpinEdit.Focus();
        }

        private void годSpinEdit_Leave(object sender, System.EventArgs e)
        {
            // The budget year follows the year only while it is still empty, so a budget year the
            // user typed is kept.
            if (string.IsNullOrEmpty(оплатаИзБюджетаНаГодTextEdit.Text))
            {
                // The year's text is copied as it is shown, and no conversion takes place. A
                // budget year that is already filled in is left untouched.
                оплатаИзБюджетаНаГодTextEdit.Text = годSpinEdit.Text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Only the components container is disposed here. The controls themselves are left
                // to the base Dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and names every control and limits the year to 1900–2200 with four characters.
        /// It hangs each control on a layout item, one per row, with the period grid placed below
        /// all the rows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            этапComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            годSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            оплатаИзБюджетаНаГодTextEdit = new DevExpress.XtraEditors.TextEdit();
            источникФинансированияControl = new ИсточникФинансированияLookupControl();
            кбкLookupControl = new DXLookupControlКБК();
            статьяLookupControl = new DXLookupControlСтатья();
            подразделениеControl = new ПодразделениеLookupControl();
            элементЛимитаGridControl = new ЭлементЛимитаGridControl();
            restHint = new Label();
            этапLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            годLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            оплатаИзБюджетаНаГодLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            источникФинансированияLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            кбкLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            статьяLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            подразделениеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            элементЛимитаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            restHintLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            SuspendLayout();
            buttonPanel.Location = new System.Drawing.Point(0, 402);
            buttonPanel.Size = new System.Drawing.Size(584, 45);
            этапComboBoxEdit.Name = "этапComboBoxEdit";
            этапComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            годSpinEdit.Name = "годSpinEdit";
            годSpinEdit.Properties.MinValue = 1900;
            годSpinEdit.Properties.MaxValue = 2200;
            годSpinEdit.Properties.MaxLength = 4;
            годSpinEdit.Leave += годSpinEdit_Leave;
            оплатаИзБюджетаНаГодTextEdit.Name = "оплатаИзБюджетаНаГодTextEdit";
            оплатаИзБюджетаНаГодTextEdit.Properties.MaxLength = 4;
            источникФинансированияControl.Name = "источникФинансированияControl";
            кбкLookupControl.Name = "кбкLookupControl";
            статьяLookupControl.Name = "статьяLookupControl";
            подразделениеControl.Name = "подразделениеControl";
            элементЛимитаGridControl.Name = "элементЛимитаGridControl";
            restHint.Name = "restHint";
            restHint.ForeColor = System.Drawing.Color.Blue;
            restHint.Text = "Осталось:";
            restHint.Visible = false;
            layoutControl1.Controls.Add(этапComboBoxEdit);
            layoutControl1.Controls.Add(годSpinEdit);
            layoutControl1.Controls.Add(оплатаИзБюджетаНаГодTextEdit);
            layoutControl1.Controls.Add(источникФинансированияControl);
            layoutControl1.Controls.Add(кбкLookupControl);
            layoutControl1.Controls.Add(статьяLookupControl);
            layoutControl1.Controls.Add(подразделениеControl);
            layoutControl1.Controls.Add(элементЛимитаGridControl);
            layoutControl1.Controls.Add(restHint);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(584, 402);
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(584, 402);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                этапLayoutControlItem,
                годLayoutControlItem,
                оплатаИзБюджетаНаГодLayoutControlItem,
                источникФинансированияLayoutControlItem,
                кбкLayoutControlItem,
                статьяLayoutControlItem,
                подразделениеLayoutControlItem,
                restHintLayoutControlItem,
                элементЛимитаLayoutControlItem});
            SetupItem(этапLayoutControlItem, этапComboBoxEdit, "Этап:", 0);
            SetupItem(годLayoutControlItem, годSpinEdit, "Год:", 1);
            SetupItem(оплатаИзБюджетаНаГодLayoutControlItem, оплатаИзБюджетаНаГодTextEdit, "Оплата из бюджета на год:", 2);
            SetupItem(источникФинансированияLayoutControlItem, источникФинансированияControl, "Источник финансирования:", 3);
            SetupItem(кбкLayoutControlItem, кбкLookupControl, "КБК:", 4);
            SetupItem(статьяLayoutControlItem, статьяLookupControl, "Статья:", 5);
            SetupItem(подразделениеLayoutControlItem, подразделениеControl, "Подразделение:", 6);
            SetupItem(restHintLayoutControlItem, restHint, "", 7);
            restHintLayoutControlItem.TextVisible = false;
            элементЛимитаLayoutControlItem.Control = элементЛимитаGridControl;
            элементЛимитаLayoutControlItem.Name = "элементЛимитаLayoutControlItem";
            элементЛимитаLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            элементЛимитаLayoutControlItem.Size = new System.Drawing.Size(564, 190);
            элементЛимитаLayoutControlItem.Text = "Суммы по периодам:";
            элементЛимитаLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            элементЛимитаLayoutControlItem.TextSize = new System.Drawing.Size(146, 13);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 447);
            Controls.Add(layoutControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(600, 485);
            Name = "ПланОплатыЗакупкиView";
            Text = "Плановая оплата";
            Title = "Плановая оплата";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ResumeLayout(false);
        }

        /// <summary>
        /// Each row is 24 pixels high, so the position follows from the row number. For example,
        /// row 7 (the hint) starts at y = 168, and the grid's item at y = 192 is exactly the next
        /// row.
        /// </summary>
        private static void SetupItem(DevExpress.XtraLayout.LayoutControlItem item, Control control, string text, int row)
        {
            item.Control = control;
            // The item name is built from the control's Name, so InitializeComponent sets each
            // control's Name before it calls SetupItem.
            item.Name = control.Name + "LayoutControlItem";
            item.Location = new System.Drawing.Point(0, row * 24);
            item.Size = new System.Drawing.Size(564, 24);
            item.Text = text;
            item.TextSize = new System.Drawing.Size(146, 13);
        }
    }
}
