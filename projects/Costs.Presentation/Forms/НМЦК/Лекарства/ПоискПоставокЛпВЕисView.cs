/*
 * Hosts a supplier and price search dialog: a search control on top, a price-cleaning grid below,
 * and Add/Cancel buttons. The constructor builds the layout, hands the services to the search
 * control, and subscribes to that control's price-selection event. On each selection change the
 * form rebuilds its cached list of selected rows, pairing ids with records, and then raises its
 * own SelectionChanged. The Add button starts disabled, and a presenter enables it through
 * AddButtonEnabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Presentation.View.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.НсиServices;
using Costs.Presentation.Properties;
using Costs.Domain.РасчетНМЦК;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{

	/// <summary>
	/// Holds five string search criteria and has no logic of its own.
	/// </summary>
	public class ПоискПоставщиковFilter
	{
		public string Наименование { get; set; }
		public string ОКПД2 { get; set; }
		public string Мнн { get; set; }
		public string ЛекарственнаяФорма { get; set; }
		public string Дозировка { get; set; }
	}

    /// <summary>
    /// Поиск цен и поставщиков для расчета НМЦК
    /// </summary>
	public class ПоискПоставокЛпВЕисView : BaseView, IПоискПоставокЛпВЕисView
    {
        public readonly ПоискПоставщиковControl ПоискПоставщиковControl;

        /// <summary>
        /// Cache rebuilt from scratch on every selection change of the search control.
        /// </summary>
        private IList<SelectedRow<SupplyRecordBase>> selectedRows = new List<SelectedRow<SupplyRecordBase>>();

        public ПоискПоставокЛпВЕисView(
            IПоискКТРУService поискКтруService,
			РегионыНсиService регионыНсиService,
            OkeiService okeiService,
            IОкпд2Service окпд2Service
        )
        {
            // Must run first, because it creates the search control that Init configures.
            InitializeComponent();
            поискПоставщиковControl.Init(поискКтруService, регионыНсиService, okeiService, окпд2Service);
            ПоискПоставщиковControl = поискПоставщиковControl;

            // Re-raises the click with the form as sender, so subscribers see the view rather than
            // the button.
            btnAdd.Click += (sender, args) => ДобавитьВРасчетНМЦКClicked(this, args);
            btnCancel.Click += (sender, args) => Close();

            ЦеныWrapper = new DataSourceWrapperBad<ICollection<ОчисткаЦенДляНМЦК>, EditableDXGridView>(ценыEditableDXGridView);
            // Не понятно, почему наружу не пробрасывается стандартное событие SelectionChanged репозитория, или как его подписать.
            // Поэтому свое
            ПоискПоставщиковControl.ЦеныSelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Returns a new list, so callers cannot change the cache.
        /// </summary>
        public List<SelectedRow<SupplyRecordBase>> GetSelectedRows()
        {
            return selectedRows.ToList();
        }

        /// <summary>
        /// Pairs ids and records by position, so id 0 goes with record 0. The loop follows the
        /// record count, so ids needs at least that many entries and any extra ids are dropped.
        /// </summary>
        private void SetSelectedRows(List<object> ids)
        {
            selectedRows.Clear();
            List<SupplyRecordBase> записи = ПоискПоставщиковControl.GetВыбранныеПоставщики();
            for (var i = 0; i < записи.Count; i++)
            {
                var id = ids[i];
                var запись = записи[i];
                selectedRows.Add(new SelectedRow<SupplyRecordBase> { RowId = id, Element = запись });
            }
        }
        
        private void OnSelectionChanged(object sender, EntityIdSelectedEventArgs args)
        {
            // The cast throws if the event carries ids in any other collection type.
            SetSelectedRows((List<object>)args.Ids);
            SelectionChanged(this, null);
        }
        
        event EventHandler IПоискПоставокЛпВЕисView.Load
        {
            add => Load += value;
            remove => Load -= value;
        }
        /// <summary>
        /// Starting with an empty delegate lets the event be raised with no subscribers and no null
        /// check.
        /// </summary>
        public event EventHandler SelectionChanged = delegate { };
        /// <summary>
        /// Кнопка "Добавить"
        /// </summary>
        public event EventHandler ДобавитьВРасчетНМЦКClicked = delegate { };

        /// <summary>
        /// Proxies the button state, which is false until a presenter sets it.
        /// </summary>
        public bool AddButtonEnabled { get => btnAdd.Enabled; set { btnAdd.Enabled = value; } }


        public Mirivex.Presentation.DataSources.DataSourceWrapperBad<ICollection<ОчисткаЦенДляНМЦК>, 
            EditableDXGridView> ЦеныWrapper { get; private set; }

        /// <summary>
        /// Explicit implementation that closes the form through the base Close.
        /// </summary>
        void IПоискПоставщиковView.Close() => base.Close();

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup2;
        private ToolTip toolTip;
        private SimpleButton btnCancel;
        private SimpleButton btnAdd;
        private EmptySpaceItem emptySpaceItem16;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private ПоискПоставщиковControl поискПоставщиковControl;
        private LayoutControlItem layoutControlItem2;
        private EditableDXGridView ценыEditableDXGridView;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps the grid item fixed at 200 pixels high. AcceptButton lets Enter trigger Add, and
        /// CancelButton lets Escape trigger Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            ценыEditableDXGridView = new EditableDXGridView();
            поискПоставщиковControl = new ПоискПоставщиковControl();
            btnCancel = new SimpleButton();
            btnAdd = new SimpleButton();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem16 = new EmptySpaceItem();
            toolTip = new ToolTip();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem16).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(ценыEditableDXGridView);
            layoutControl1.Controls.Add(поискПоставщиковControl);
            layoutControl1.Controls.Add(btnCancel);
            layoutControl1.Controls.Add(btnAdd);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(613, 372, 513, 517);
            layoutControl1.Root = layoutControlGroup2;
            layoutControl1.Size = new Size(1307, 896);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // ценыEditableDXGridView
            // 
            ценыEditableDXGridView.Location = new Point(24, 642);
            ценыEditableDXGridView.Name = "ценыEditableDXGridView";
            ценыEditableDXGridView.ShowGroupPanel = false;
            ценыEditableDXGridView.Size = new Size(1259, 196);
            ценыEditableDXGridView.TabIndex = 19;
            ценыEditableDXGridView.TopBarVisible = false;
            // 
            // поискПоставщиковControl
            // 
            поискПоставщиковControl.Location = new Point(11, 11);
            поискПоставщиковControl.Mode = ПоискПоставщиковControl.ColntrolMode.ДляЛекарств;
            поискПоставщиковControl.Name = "поискПоставщиковControl";
            поискПоставщиковControl.Size = new Size(1285, 598);
            поискПоставщиковControl.TabIndex = 18;
            поискПоставщиковControl.ВыбранныеПоставщики = null;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.ImageOptions.Image = Resources.cancel;
            btnCancel.Location = new Point(1207, 854);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 30);
            btnCancel.StyleController = layoutControl1;
            btnCancel.TabIndex = 17;
            btnCancel.Text = "Отменить";
            // 
            // btnAdd
            // 
            btnAdd.Enabled = false;
            btnAdd.ImageOptions.Image = Resources.ok;
            btnAdd.Location = new Point(1068, 854);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(135, 30);
            btnAdd.StyleController = layoutControl1;
            btnAdd.TabIndex = 16;
            btnAdd.Text = "Добавить в расчет";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.Default;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem2,
                layoutControlGroup1,
                layoutControlItem3,
                layoutControlItem1,
                emptySpaceItem16});
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(1307, 896);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = поискПоставщиковControl;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlItem2.Size = new Size(1287, 600);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Очистка цен";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem4});
            layoutControlGroup1.Location = new Point(0, 600);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(1287, 242);
            layoutControlGroup1.Text = "Очистка цен";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = ценыEditableDXGridView;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 0);
            layoutControlItem4.MaxSize = new Size(0, 200);
            layoutControlItem4.MinSize = new Size(5, 200);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(1263, 200);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnAdd;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(1056, 842);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(139, 34);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = btnCancel;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(1195, 842);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(92, 34);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem16
            // 
            emptySpaceItem16.AllowHotTrack = false;
            emptySpaceItem16.CustomizationFormText = "emptySpaceItem16";
            emptySpaceItem16.Location = new Point(0, 842);
            emptySpaceItem16.MaxSize = new Size(0, 5);
            emptySpaceItem16.MinSize = new Size(10, 5);
            emptySpaceItem16.Name = "emptySpaceItem16";
            emptySpaceItem16.Size = new Size(1056, 34);
            emptySpaceItem16.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem16.TextSize = new Size(0, 0);
            // 
            // toolTip
            // 
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 100;
            toolTip.IsBalloon = true;
            toolTip.ReshowDelay = 500;
            // 
            // ПоискПоставокЛпВЕисView
            // 
            AcceptButton = btnAdd;
            CancelButton = btnCancel;
            ClientSize = new Size(1307, 896);
            Controls.Add(layoutControl1);
            MinimumSize = new Size(550, 400);
            Name = "ПоискПоставщиковДляЛекарствView";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Поиск цен и поставщиков";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem16).EndInit();
            ResumeLayout(false);
        }
    }
}
