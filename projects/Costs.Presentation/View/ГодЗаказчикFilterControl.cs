/*
 * A WinForms filter strip that pairs a year spinner with a customer lookup. The constructor builds
 * the year filter and sets it to the current year. Init must then be called with a UI factory: it
 * creates the lookup controller, wraps it in a swappable data source and subscribes to the event
 * bus, and OnLoad throws if Init was skipped. The year and the selected customer are saved to and
 * restored from form config under keys prefixed with the control's Name. Subscriptions are
 * released when the control is disposed.
 */
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.FormFilters;
using Mirivex.Domain;
using Mirivex.Presentation;
using Costs.Presentation.Presenters;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Costs.Models;
using Costs.Domain;
using Costs.Domain.Interfaces;

namespace Costs.Presentation.View
{
	public class ГодЗаказчикFilterControl : UserControl, IГодЗаказчикFilter, IConfigurable, IBusEventListener<EntityChangedEventArgs<Заказчик>>
	{
		#region Fields

		#region Subscription destructors

		/// <summary>
		/// Each holds the unsubscribe action returned by a subscription call in Init and is invoked
		/// from a Disposed handler.
		/// </summary>
		private Action unsubscribeFromЗаказчикChangeEvent;
		private Action unsubscribeЗаказчикLookupController;

		#endregion

		#region Lookup data sources

		private ЗаказчикLookupEditDataSource заказчикLookupController;

		#endregion

		#region Data sources

		/// <summary>
		/// Consumers keep this one wrapper while its inner source is switched between the lookup
		/// controller and a dummy source.
		/// </summary>
		Mirivex.Presentation.DataSources.DataSourceWrapper<Заказчик> заказчикDataSourceWrapper;

		#endregion

		#region Other

		private bool moduleSettingsЗаказчики;
		private IЗаказчикService заказчикService;
		private bool initialized;

		#endregion

		#region Designer

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик заказчикLookup;
		private UnscrollableNumericUpDown годUpDown;

		#endregion

		#endregion

		#region Properties

		public IFormFilter<int> Год { get; private set; }

		public IDataSource<Заказчик> Заказчик { get; private set; }

		#endregion

		#region Constructors

		public ГодЗаказчикFilterControl()
		{
			InitializeComponent();

			Год = new ГодFilter(годUpDown);
			Год.Value = System.DateTime.Now.Year;

			// Both actions stay null until Init runs, so the null-conditional call lets a control
			// that was never initialized be disposed without error.
			Disposed += (_, __) =>
			{
				unsubscribeЗаказчикLookupController?.Invoke();
			};

			Disposed += (_, __) =>
			{
				unsubscribeFromЗаказчикChangeEvent?.Invoke();
			};
		}

		public void Init(IUIFactory ui)
		{
			// The controller has to exist before it is subscribed to the bus and wrapped as the
			// Заказчик source.
			заказчикLookupController = CreateЗаказчикLookupController(заказчикLookup, ui);
			unsubscribeЗаказчикLookupController = ui.SubscribeLookupControllerToEventBus(заказчикLookupController);
			Заказчик = заказчикDataSourceWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapper<Заказчик>(заказчикLookupController);

			moduleSettingsЗаказчики = ui.ModuleSettings.Заказчики;
			заказчикService = ui.ServiceFactory.GetЗаказчикService();
			unsubscribeFromЗаказчикChangeEvent = ui.SubscribeToEntityChangedEvent<Заказчик>(this);

			this.initialized = true;
		}

		public void AllowNullЗаказчик()
		{
			this.заказчикLookupController.AllowNull();
		}

		#endregion

		#region Overrides
		protected override void OnLoad(EventArgs e)
		{
			// The designer hosts the control without calling Init, so the initialization check is
			// skipped there.
			if (DesignMode)
			{
				base.OnLoad(e);
				return;
			}

			if (!initialized)
				throw new InvalidOperationException("Не проинициализирован компонент ГодЗаказчикFilterControl");

			base.OnLoad(e);

			SetЗаказчикVisibilityByModuleSettings();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Presenter related

		private void SetЗаказчикVisibilityByModuleSettings()
		{
			// Taking two items is enough to tell zero, one or many apart. With one customer and
			// the module flag false, the field is hidden and pinned to that customer. With zero or
			// two or more customers, it stays visible.
			var заказчики = заказчикService.GetAll().Take(2).ToList();

			if (заказчики.Count == 1 && !moduleSettingsЗаказчики)
				SetЗаказчикHidden(заказчики.Single());
			else
				SetЗаказчикVisible();
		}

		public void SetГод(int? год)
		{
			if (год.HasValue)
				Год.Value = год.Value;
			else
				Год.DropValue();
		}

		public IDataSource<int> CreateГодDataSource(int? defaultValue)
		{
			return new IntDataSource(годUpDown, defaultValue);
		}

		public void SetЗаказчикVisible()
		{
			заказчикDataSourceWrapper.InnerDataSource = заказчикLookupController;
			SetЗаказчикControls(true);
		}

		public void SetЗаказчикHidden(Заказчик заказчик)
		{
			заказчикDataSourceWrapper.InnerDataSource = new DummyDataSource<Заказчик>();
			SetЗаказчикControls(false);
			Заказчик.Value = заказчик;
		}

		public void SetГодEnabled(bool enabled)
		{
			годUpDown.Enabled = enabled;
		}

		#endregion

		#region IConfigurable members

		public void WriteToConfig(FormConfig config)
		{
			// A year with no chosen value is written as null.
			config.SetValue(ГодConfigName, Год.IsValueChosen ? Год.Value.ToString(CultureInfo.InvariantCulture) : null);
			config.SetValue(ЗаказчикConfigName, заказчикLookup.SelectedItem.With(x => x.ToString()));
			// If nothing is selected, the id is written as 0.
			config.SetValue(ЗаказчикConfigId, заказчикLookup.SelectedItem.WithStruct(x => x.Id).GetValueOrDefault());
		}

		public void ApplyFromConfig(FormConfig config)
		{
			var годString = config.GetValue(ГодConfigName);

			// A null value means the key is absent, so the year falls back to the current year. An
			// empty string clears the year, and any other text goes to int.Parse, which throws if
			// the text is not numeric.
			if (годString == null)
			{
				Год.Value = DateTime.Now.Year;
			}
			else
			{
				if (string.IsNullOrEmpty(годString))
					Год.DropValue();
				else
					Год.Value = int.Parse(годString);
			}


			// This default matches nothing, so when neither an id nor a name is stored, the
			// current selection is kept.
			Func<Заказчик, bool> filter = x => false;

			var id = config.GetIntValue(ЗаказчикConfigId);
			// A stored id takes precedence. The name is compared against each item's ToString only
			// when no id is stored.
			if (id.HasValue)
			{
				filter = (Заказчик заказчик) => заказчик.Id == id;
			}
			else
			{
				var Заказчик = config.GetValue(ЗаказчикConfigName);
				if (Заказчик != null)
					filter = заказчик => заказчик.ToString() == Заказчик;
			}
			
			var buf = заказчикLookup.GetItems().FirstOrDefault(x => filter(x));

			if (buf != null)
					заказчикLookupController.Value = buf;
		}

		#endregion

		#region Bus event handlers

		public void Handle(EntityChangedEventArgs<Заказчик> e)
		{
			// The selected customer is replaced only when the event carries a different instance
			// with the same id. This refreshes the selection with the updated entity without
			// reassigning the same object.
			if (Заказчик.HasValue() &&
				Заказчик.Value.Id == e.Entity.Id &&
				!ReferenceEquals(Заказчик.Value, e.Entity))
			{
				Заказчик.Value = e.Entity;
			}
		}

		#endregion

		#region Private methods

		private void SetЗаказчикControls(bool visible)
		{
			заказчикLookup.Visible = visible;
			label2.Visible = visible;

			// With the designer layout, the visible width is 197 + 303 + 4 = 504, which is the
			// designer size, and the hidden width is 38 + 74 + 4 = 116.
			if (visible)
				Width = заказчикLookup.Left + заказчикLookup.Width + 4;
			else
				Width = годUpDown.Left + годUpDown.Width + 4;
		}

		private ЗаказчикLookupEditDataSource CreateЗаказчикLookupController(ILookupView<Заказчик> lookupControl, IUIFactory ui)
		{
			var заказчиклookupController = new ЗаказчикLookupEditDataSource(ui.ServiceFactory.GetЗаказчикService(), lookupControl, ui.CreateЗаказчикDictionary, ui.GetDefaultЗаказчик());

			заказчиклookupController.SelectFirstByDefault();       

			return заказчиклookupController;
		}

		#endregion

		#region Misc

		/// <summary>
		/// Prefixing keys with Name keeps several instances on one form apart. For example, Name
		/// "f1" gives the key "f1Заказчик".
		/// </summary>
		private string ЗаказчикConfigName
		{
			get { return Name + "Заказчик"; }
		}

		private string ЗаказчикConfigId
		{
			get { return Name + "ЗаказчикId"; }
		}

		private string ГодConfigName
		{
			get { return this.Name + "Год"; }
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.заказчикLookup = new Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик();
			this.годUpDown = new UnscrollableNumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.годUpDown.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(139, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 61;
			this.label2.Text = "Заказчик";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 62;
			this.label1.Text = "Год";
			// 
			// заказчикLookup
			// 
			this.заказчикLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.заказчикLookup.Location = new System.Drawing.Point(197, 5);
			this.заказчикLookup.Margin = new System.Windows.Forms.Padding(0);
			this.заказчикLookup.Name = "заказчикLookup";
			this.заказчикLookup.SelectedItem = null;
			this.заказчикLookup.ShowToolTips = true;
			this.заказчикLookup.Size = new System.Drawing.Size(303, 20);
			this.заказчикLookup.SupressChangeEventOnAssign = false;
			this.заказчикLookup.SupressRedundantEventOnSelect = false;
			this.заказчикLookup.TabIndex = 64;
			this.заказчикLookup.ToolTipController = null;
			// 
			// годUpDown
			// 
			this.годUpDown.EditValue = new decimal(new int[] {
			2015,
			0,
			0,
			0});
			this.годUpDown.Location = new System.Drawing.Point(38, 5);
			this.годUpDown.Name = "годUpDown";
			this.годUpDown.Properties.AllowMouseWheel = false;
			this.годUpDown.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.годUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.годUpDown.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.годUpDown.Properties.IsFloatValue = false;
			this.годUpDown.Properties.Mask.EditMask = "f0";
			this.годUpDown.Properties.MaxValue = new decimal(new int[] {
			3000,
			0,
			0,
			0});
			this.годUpDown.Properties.MinValue = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.годUpDown.Size = new System.Drawing.Size(74, 20);
			this.годUpDown.TabIndex = 65;
			// 
			// ГодЗаказчикFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.годUpDown);
			this.Controls.Add(this.заказчикLookup);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.MaximumSize = new System.Drawing.Size(99999, 30);
			this.MinimumSize = new System.Drawing.Size(0, 30);
			this.Name = "ГодЗаказчикFilterControl";
			this.Size = new System.Drawing.Size(504, 30);
			((System.ComponentModel.ISupportInitialize)(this.годUpDown.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

	/// <summary>
	/// The empty override does not call the base handler, so wheel scrolling over the spinner never
	/// changes the year.
	/// </summary>
	public class UnscrollableNumericUpDown : SpinEdit
	{
		protected override void OnMouseWheel(MouseEventArgs e)
		{

		}
	}
}
