/*
 * Serves as a WinForms editor for a spending limit: a year box, lookups for customer, department,
 * funding source, КБК and article, and a grid of limit items. The year box and each lookup are
 * wrapped in a data source, and a presenter reads and writes values through these properties
 * rather than through the controls. The constructor builds the controls first, then the wrappers,
 * then applies the two visibility flags and initializes the grid. The default customer is filled
 * in later, when the form loads, from an optional provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Лимиты;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.ЛимитыРасходов;
using Costs.Presentation.View.Controls;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;

namespace Costs.Presentation.View.Editors
{
	public class ЛимитРасходовEditView : EditorView, Presenters.Editors.IЛимитРасходовEditView, Presentation.UIMappings.IЛимитРасходовMappingView
	{
		/// <summary>
		/// Stays null unless SetЗаказчикProvider is called. Only the Load handler reads it.
		/// </summary>
		private Func<Заказчик> заказчикProvider;

		/// <summary>
		/// Owns the error provider, which is created with this container, so disposing the
		/// container in Dispose also disposes the error provider.
		/// </summary>
		private IContainer components;

		private ErrorProvider errorProvider;

		private ПодразделениеLookupControl подразделениеLookup;

		private NumericUpDown годNumericBox;

		private Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик заказчикLookup;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraLayout.LayoutControlItem ЗаказчикItem;

		private DevExpress.XtraLayout.LayoutControlItem ПодразделениеItem;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		private ИсточникФинансированияLookupControl источникФинансированияControl;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private Mirivex.Controls.DXLookupControls.DXLookupControlКБК кбкLookupControl;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private Mirivex.Controls.DXLookupControls.DXLookupControlСтатья статьяLookupControl;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		/// <summary>
		/// Лимиты forwards to this grid. The constructor calls Init on it before any Load event can
		/// fire.
		/// </summary>
		private ЭлементЛимитаGridControl элементЛимитаGridControl;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		/// <summary>
		/// The Load handler writes the default customer through a cast of this wrapper to
		/// DataSourceWrapper&lt;Заказчик&gt;, so this property's type must stay assignable to that
		/// class.
		/// </summary>
		public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Заказчик, Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик> Заказчик { get; private set; }

		/// <summary>
		/// Built over the numeric year box with ГодDataSource rather than the generic wrapper. The
		/// box's own value is a decimal, while this source is typed as int.
		/// </summary>
		public Mirivex.UICommon.IDataSource<int> Год { get; private set; }

		/// <summary>
		/// Returns the same wrapper instance as КБКDataSourceWrapper, typed only as the narrower
		/// IDataSource.
		/// </summary>
		public Mirivex.UICommon.IDataSource<КБК> КБК => КБКDataSourceWrapper;

		public Mirivex.UICommon.IDataSource<Статья> Статья => СтатьяDataSourceWrapper;

		public Mirivex.Presentation.DataSources.DataSourceWrapperBad<КБК, Mirivex.Controls.DXLookupControls.DXLookupControlКБК> КБКDataSourceWrapper { get; private set; }

		public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Статья, Mirivex.Controls.DXLookupControls.DXLookupControlСтатья> СтатьяDataSourceWrapper { get; private set; }

		/// <summary>
		/// Returns the same instance as ИсточникФинансированияDataSourceWrapper, so a value set
		/// through either property is seen by both.
		/// </summary>
		public Mirivex.UICommon.IDataSource<ИсточникФинансирования> ИсточникФинансирования => ИсточникФинансированияDataSourceWrapper;

		public Mirivex.Presentation.DataSources.DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl> Подразделение { get; private set; }

		public Mirivex.Presentation.DataSources.DataSourceWrapperBad<ИсточникФинансирования, ИсточникФинансированияLookupControl> ИсточникФинансированияDataSourceWrapper { get; private set; }

		/// <summary>
		/// These explicit implementations hand the mapping interface the same wrapper instances as
		/// the public properties, so both see the same values.
		/// </summary>
		Mirivex.UICommon.IDataSource<Заказчик> Presentation.UIMappings.IЛимитРасходовMappingView.Заказчик => Заказчик;

		Mirivex.UICommon.IDataSource<Подразделение> Presentation.UIMappings.IЛимитРасходовMappingView.Подразделение => Подразделение;

		protected override string EntityName => "Лимит расходов";

		public override string ConfigName => "ЛимитРасходовEditViewNew";

		/// <summary>
		/// This passes straight through to the grid's own source and holds no copy of the items.
		/// </summary>
		public Mirivex.UICommon.IDataSource<ICollection<ЭлементЛимита>> Лимиты => элементЛимитаGridControl.Лимиты;

		/// <summary>
		/// заказчики and подразделения only choose whether the customer and department rows are
		/// shown. The provider goes unchanged to the grid's Init.
		/// </summary>
		public ЛимитРасходовEditView(bool заказчики, bool подразделения, IЭлементЛимитаTransformerProvider элементЛимитаTransformerProvider)
		{
			InitializeComponent();
			// The wrappers bind to controls that InitializeComponent creates, so they must be
			// built after it; before that call the fields are null.
			Заказчик = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<Заказчик, Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик>(заказчикLookup);
			// Each wrapper is tied to exactly one control field, so renaming or replacing a
			// control in InitializeComponent means updating the matching line here.
			Год = new ГодDataSource(годNumericBox);
			Подразделение = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеLookup);
			ИсточникФинансированияDataSourceWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<ИсточникФинансирования, ИсточникФинансированияLookupControl>(источникФинансированияControl);
			КБКDataSourceWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<КБК, Mirivex.Controls.DXLookupControls.DXLookupControlКБК>(кбкLookupControl);
			СтатьяDataSourceWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<Статья, Mirivex.Controls.DXLookupControls.DXLookupControlСтатья>(статьяLookupControl);
			// Hiding the layout items only hides the customer and department fields. Their data
			// sources still exist and can be read or written.
			ControlHelper.SetVisible(ЗаказчикItem, заказчики);
			// Only the layout item is toggled. When a row is hidden, the remaining items keep the
			// positions set in InitializeComponent.
			ControlHelper.SetVisible(ПодразделениеItem, подразделения);
			// The grid is given its transformer provider before Load, so it is ready before the
			// default customer is set.
			элементЛимитаGridControl.Init(элементЛимитаTransformerProvider);
			// The default customer is applied on Load rather than here, so a provider passed to
			// SetЗаказчикProvider after construction still takes effect. With no provider, or when
			// it returns null, the lookup keeps whatever value it already has.
			base.Load += delegate
			{
				if (заказчикProvider != null)
				{
					// The provider runs at load time, so it can return a customer chosen after
					// construction. A provider that throws would raise inside the Load event.
					Заказчик заказчик = заказчикProvider();
					if (заказчик != null)
					{
						((Mirivex.Presentation.DataSources.DataSourceWrapper<Заказчик>)Заказчик).Value = заказчик;
					}
				}
			};
		}

		/// <summary>
		/// The base class calls this to choose the first focused control. The year box is the top
		/// item in the layout, so focus starts there even when the customer and department rows are
		/// shown.
		/// </summary>
		protected override void SetFocus2FirstControl()
		{
			годNumericBox.Focus();
		}

		/// <summary>
		/// This only blocks user input. The value can still be set through Заказчик.
		/// </summary>
		public void SetЗаказчикEnable(bool enabled)
		{
			((Control)заказчикLookup).Enabled = enabled;
		}

		/// <summary>
		/// Call this before the form loads. The provider is read only once, in the Load handler, so
		/// setting it afterwards has no effect.
		/// </summary>
		internal void SetЗаказчикProvider(Func<Заказчик> заказчикProvider)
		{
			this.заказчикProvider = заказчикProvider;
		}

		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here. Child controls are disposed by the
			// base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base is disposed whether or not disposing is true, so its own cleanup always
			// runs after the container has been released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The year box accepts 1900–3000 and starts at 1900 until a value is assigned.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			errorProvider = new System.Windows.Forms.ErrorProvider(components);
			годNumericBox = new System.Windows.Forms.NumericUpDown();
			заказчикLookup = new Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			статьяLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlСтатья();
			кбкLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlКБК();
			источникФинансированияControl = new Costs.Presentation.View.Controls.ИсточникФинансированияLookupControl();
			подразделениеLookup = new Costs.Presentation.View.Controls.ПодразделениеLookupControl();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			ЗаказчикItem = new DevExpress.XtraLayout.LayoutControlItem();
			ПодразделениеItem = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			элементЛимитаGridControl = new Costs.Presentation.Forms.ЛимитыРасходов.ЭлементЛимитаGridControl();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
			((System.Windows.Forms.Control)buttonPanel).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
			((System.ComponentModel.ISupportInitialize)годNumericBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			((System.Windows.Forms.Control)layoutControl1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)ЗаказчикItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)ПодразделениеItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
			((System.Windows.Forms.Control)this).SuspendLayout();
			((System.Windows.Forms.Control)buttonPanel).Location = new System.Drawing.Point(0, 369);
			((System.Windows.Forms.Control)buttonPanel).Size = new System.Drawing.Size(435, 45);
			errorProvider.ContainerControl = this;
			((System.Windows.Forms.Control)годNumericBox).Anchor = System.Windows.Forms.AnchorStyles.None;
			((System.Windows.Forms.Control)годNumericBox).Location = new System.Drawing.Point(163, 12);
			годNumericBox.Maximum = new decimal(new int[4]
			{
				3000,
				0,
				0,
				0
			});
			годNumericBox.Minimum = new decimal(new int[4]
			{
				1900,
				0,
				0,
				0
			});
			((System.Windows.Forms.Control)годNumericBox).Name = "годNumericBox";
			((Control)годNumericBox).Size = new System.Drawing.Size(65, 21);
			((System.Windows.Forms.Control)годNumericBox).TabIndex = 39;
			годNumericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			годNumericBox.Value = new decimal(new int[4]
			{
				1900,
				0,
				0,
				0
			});
			((System.Windows.Forms.Control)заказчикLookup).Anchor = System.Windows.Forms.AnchorStyles.None;
			((DevExpress.XtraEditors.XtraUserControl)заказчикLookup).Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			((DevExpress.XtraEditors.XtraUserControl)заказчикLookup).Appearance.Options.UseFont = true;
			((System.Windows.Forms.Control)заказчикLookup).Location = new System.Drawing.Point(163, 36);
			((System.Windows.Forms.Control)заказчикLookup).Margin = new System.Windows.Forms.Padding(0);
			((System.Windows.Forms.Control)заказчикLookup).Name = "заказчикLookup";
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Заказчик>)заказчикLookup).SelectedItem = null;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Заказчик>)заказчикLookup).ShowToolTips = true;
			((System.Windows.Forms.Control)заказчикLookup).Size = new System.Drawing.Size(270, 20);
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Заказчик>)заказчикLookup).SupressChangeEventOnAssign = false;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Заказчик>)заказчикLookup).SupressRedundantEventOnSelect = false;
			((System.Windows.Forms.Control)заказчикLookup).TabIndex = 40;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Заказчик>)заказчикLookup).ToolTipController = null;
			layoutControl1.AllowCustomization = false;
			((System.Windows.Forms.Control)layoutControl1).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(элементЛимитаGridControl);
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(статьяLookupControl);
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(кбкLookupControl);
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(источникФинансированияControl);
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(годNumericBox);
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(подразделениеLookup);
			((System.Windows.Forms.Control)layoutControl1).Controls.Add(заказчикLookup);
			((System.Windows.Forms.Control)layoutControl1).Location = new System.Drawing.Point(-4, -5);
			((System.Windows.Forms.Control)layoutControl1).Name = "layoutControl1";
			((DevExpress.XtraLayout.LayoutControl)layoutControl1).Root = layoutControlGroup1;
			((System.Windows.Forms.Control)layoutControl1).Size = new System.Drawing.Size(445, 372);
			((System.Windows.Forms.Control)layoutControl1).TabIndex = 45;
			((System.Windows.Forms.Control)layoutControl1).Text = "layoutControl1";
			((System.Windows.Forms.Control)статьяLookupControl).Location = new System.Drawing.Point(163, 132);
			((System.Windows.Forms.Control)статьяLookupControl).Margin = new System.Windows.Forms.Padding(0);
			((System.Windows.Forms.Control)статьяLookupControl).Name = "статьяLookupControl";
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Статья>)статьяLookupControl).SelectedItem = null;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Статья>)статьяLookupControl).ShowToolTips = true;
			((System.Windows.Forms.Control)статьяLookupControl).Size = new System.Drawing.Size(270, 20);
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Статья>)статьяLookupControl).SupressChangeEventOnAssign = false;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Статья>)статьяLookupControl).SupressRedundantEventOnSelect = false;
			((System.Windows.Forms.Control)статьяLookupControl).TabIndex = 47;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.Статья>)статьяLookupControl).ToolTipController = null;
			((System.Windows.Forms.Control)кбкLookupControl).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			((DevExpress.XtraEditors.XtraUserControl)кбкLookupControl).Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			((DevExpress.XtraEditors.XtraUserControl)кбкLookupControl).Appearance.Options.UseFont = true;
			((System.Windows.Forms.Control)кбкLookupControl).Location = new System.Drawing.Point(163, 108);
			((System.Windows.Forms.Control)кбкLookupControl).Margin = new System.Windows.Forms.Padding(0);
			((System.Windows.Forms.Control)кбкLookupControl).Name = "кбкLookupControl";
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.КБК>)кбкLookupControl).SelectedItem = null;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.КБК>)кбкLookupControl).ShowToolTips = true;
			((System.Windows.Forms.Control)кбкLookupControl).Size = new System.Drawing.Size(270, 20);
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.КБК>)кбкLookupControl).SupressChangeEventOnAssign = false;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.КБК>)кбкLookupControl).SupressRedundantEventOnSelect = false;
			((System.Windows.Forms.Control)кбкLookupControl).TabIndex = 46;
			((Mirivex.Controls.DXLookupControls.DXLookupControl<Costs.Domain.КБК>)кбкLookupControl).ToolTipController = null;
			((System.Windows.Forms.Control)источникФинансированияControl).Anchor = System.Windows.Forms.AnchorStyles.None;
			((DevExpress.XtraEditors.XtraUserControl)источникФинансированияControl).Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			((DevExpress.XtraEditors.XtraUserControl)источникФинансированияControl).Appearance.Options.UseFont = true;
			источникФинансированияControl.CanSelectParents = false;
			((System.Windows.Forms.Control)источникФинансированияControl).Location = new System.Drawing.Point(163, 84);
			((System.Windows.Forms.Control)источникФинансированияControl).Margin = new System.Windows.Forms.Padding(0);
			((System.Windows.Forms.Control)источникФинансированияControl).MinimumSize = new System.Drawing.Size(200, 20);
			((System.Windows.Forms.Control)источникФинансированияControl).Name = "источникФинансированияControl";
			источникФинансированияControl.NodeEqualityComparer = null;
			источникФинансированияControl.SelectedValue = null;
			((System.Windows.Forms.Control)источникФинансированияControl).Size = new System.Drawing.Size(270, 20);
			((System.Windows.Forms.Control)источникФинансированияControl).TabIndex = 46;
			источникФинансированияControl.TreeNodesEmbedder = null;
			((System.Windows.Forms.Control)подразделениеLookup).Anchor = System.Windows.Forms.AnchorStyles.None;
			((DevExpress.XtraEditors.XtraUserControl)подразделениеLookup).Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			((DevExpress.XtraEditors.XtraUserControl)подразделениеLookup).Appearance.Options.UseFont = true;
			подразделениеLookup.CanSelectParents = true;
			((System.Windows.Forms.Control)подразделениеLookup).Location = new System.Drawing.Point(163, 60);
			((System.Windows.Forms.Control)подразделениеLookup).Margin = new System.Windows.Forms.Padding(0);
			((System.Windows.Forms.Control)подразделениеLookup).MinimumSize = new System.Drawing.Size(200, 20);
			((System.Windows.Forms.Control)подразделениеLookup).Name = "подразделениеLookup";
			подразделениеLookup.NodeEqualityComparer = null;
			подразделениеLookup.SelectedValue = null;
			((System.Windows.Forms.Control)подразделениеLookup).Size = new System.Drawing.Size(270, 20);
			((System.Windows.Forms.Control)подразделениеLookup).TabIndex = 44;
			подразделениеLookup.TreeNodesEmbedder = null;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).CustomizationFormText = "layoutControlGroup1";
			((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup1).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup1).GroupBordersVisible = false;
			((DevExpress.XtraLayout.Utils.BaseItemCollection)layoutControlGroup1.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[8]
			{
				(DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1,
				(DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem,
				(DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem,
				(DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1,
				(DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2,
				(DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3,
				(DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4,
				(DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem5
			});
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).Name = "layoutControlGroup1";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).Size = new System.Drawing.Size(445, 372);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).TextVisible = false;
			layoutControlItem1.Control = годNumericBox;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).CustomizationFormText = "Год:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).MaxSize = new System.Drawing.Size(220, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).MinSize = new System.Drawing.Size(220, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Name = "layoutControlItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Size = new System.Drawing.Size(220, 24);
			layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Text = "Год:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).TextSize = new System.Drawing.Size(140, 13);
			ЗаказчикItem.Control = заказчикLookup;
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).CustomizationFormText = "Заказчик:";
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).Location = new System.Drawing.Point(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).MaxSize = new System.Drawing.Size(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).MinSize = new System.Drawing.Size(192, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).Name = "ЗаказчикItem";
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).Size = new System.Drawing.Size(425, 24);
			ЗаказчикItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).Text = "Заказчик:";
			((DevExpress.XtraLayout.BaseLayoutItem)ЗаказчикItem).TextSize = new System.Drawing.Size(140, 13);
			ПодразделениеItem.Control = подразделениеLookup;
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).CustomizationFormText = "Подразделение:";
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).Location = new System.Drawing.Point(0, 48);
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).MaxSize = new System.Drawing.Size(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).MinSize = new System.Drawing.Size(192, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).Name = "ПодразделениеItem";
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).Size = new System.Drawing.Size(425, 24);
			ПодразделениеItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).Text = "Подразделение:";
			((DevExpress.XtraLayout.BaseLayoutItem)ПодразделениеItem).TextSize = new System.Drawing.Size(140, 13);
			((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem1).AllowHotTrack = false;
			((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).CustomizationFormText = "emptySpaceItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).Location = new System.Drawing.Point(220, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).Name = "emptySpaceItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).Size = new System.Drawing.Size(205, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem2.Control = источникФинансированияControl;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).CustomizationFormText = "Источник финансирования:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Location = new System.Drawing.Point(0, 72);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).MaxSize = new System.Drawing.Size(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).MinSize = new System.Drawing.Size(255, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Name = "layoutControlItem2";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Size = new System.Drawing.Size(425, 24);
			layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Text = "Источник финансирования:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).TextSize = new System.Drawing.Size(140, 13);
			layoutControlItem3.Control = кбкLookupControl;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).CustomizationFormText = "КБК:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Location = new System.Drawing.Point(0, 96);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).MaxSize = new System.Drawing.Size(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).MinSize = new System.Drawing.Size(257, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Name = "layoutControlItem3";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Size = new System.Drawing.Size(425, 24);
			layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Text = "КБК:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).TextSize = new System.Drawing.Size(140, 13);
			layoutControlItem4.Control = статьяLookupControl;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).CustomizationFormText = "Статья:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Location = new System.Drawing.Point(0, 120);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).MaxSize = new System.Drawing.Size(0, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).MinSize = new System.Drawing.Size(205, 24);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Name = "layoutControlItem4";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Size = new System.Drawing.Size(425, 24);
			layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Text = "Статья:";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).TextSize = new System.Drawing.Size(140, 13);
			((System.Windows.Forms.Control)элементЛимитаGridControl).Location = new System.Drawing.Point(12, 156);
			((System.Windows.Forms.Control)элементЛимитаGridControl).Name = "элементЛимитаGridControl";
			((System.Windows.Forms.Control)элементЛимитаGridControl).Size = new System.Drawing.Size(421, 204);
			((System.Windows.Forms.Control)элементЛимитаGridControl).TabIndex = 48;
			layoutControlItem5.Control = элементЛимитаGridControl;
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem5).Location = new System.Drawing.Point(0, 144);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem5).Name = "layoutControlItem5";
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem5).Size = new System.Drawing.Size(425, 208);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem5).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem5).TextVisible = false;
			((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((System.Windows.Forms.ContainerControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((Form)this).ClientSize = new System.Drawing.Size(435, 414);
			((System.Windows.Forms.Control)this).Controls.Add(layoutControl1);
			((Form)this).MinimumSize = new System.Drawing.Size(451, 452);
			((System.Windows.Forms.Control)this).Name = "ЛимитРасходовEditView";
			((Control)this).Text = "";
			((System.Windows.Forms.Control)this).Controls.SetChildIndex(buttonPanel, 0);
			((System.Windows.Forms.Control)this).Controls.SetChildIndex(layoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
			((System.Windows.Forms.Control)buttonPanel).ResumeLayout(false);
			((System.Windows.Forms.Control)buttonPanel).PerformLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
			((System.ComponentModel.ISupportInitialize)годNumericBox).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			((System.Windows.Forms.Control)layoutControl1).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)ЗаказчикItem).EndInit();
			((System.ComponentModel.ISupportInitialize)ПодразделениеItem).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
			((System.Windows.Forms.Control)this).ResumeLayout(false);
		}
	}
}
