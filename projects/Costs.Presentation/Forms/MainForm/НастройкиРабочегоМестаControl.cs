/*
 * Shows workplace settings as five check boxes and a zoom spinner, and keeps them in step with an
 * IClientSettings through a НастройкиРабочегоМестаSynchronizer. Init must run first: it creates
 * the synchronizer and fills the editors, and until then both FillFromSettings and the change
 * handler do nothing. Every editor's EditValueChanged goes to one shared handler. That handler
 * rebuilds a full values object from all editors and passes it to Apply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Controls;

namespace Costs.Presentation.Forms.MainForm
{
	public class НастройкиРабочегоМестаControl : UserControl
	{
		private НастройкиРабочегоМестаSynchronizer synchronizer;

		private bool loading;

		private IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraEditors.LabelControl labelControlTitle;

		private DevExpress.XtraEditors.LabelControl labelControlHint;

		private DevExpress.XtraEditors.CheckEdit checkEditОткрыватьНовости;

		private DevExpress.XtraEditors.CheckEdit checkEditRestoreTabs;

		private DevExpress.XtraEditors.CheckEdit checkEditОтключитьВеб;

		private DevExpress.XtraEditors.CheckEdit checkEditDetachWeb;

		private DevExpress.XtraEditors.CheckEdit checkEditНеЗакрыватьЗакупкуПриСохранении;

		private DevExpress.XtraEditors.SpinEdit spinEditМасштабВебИнструментов;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTitle;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHint;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОткрыватьНовости;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRestoreTabs;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОтключитьВеб;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDetachWeb;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKeepЗакупкаTabOpen;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemМасштабВебИнструментов;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		public НастройкиРабочегоМестаControl()
		{
			InitializeComponent();
		}

		public void Init(IClientSettings clientSettings)
		{
			// Calling Init again replaces the synchronizer, so the control binds to the new
			// settings object and refills from it.
			synchronizer = new НастройкиРабочегоМестаSynchronizer(clientSettings);
			FillFromSettings();
		}

		private void FillFromSettings()
		{
			if (synchronizer == null)
			{
				return;
			}
			// Each editor assignment below raises EditValueChanged. Without this flag, the handler
			// would call Apply after the first assignment with a snapshot that mixes fresh and
			// stale editor values.
			loading = true;
			try
			{
				НастройкиРабочегоМестаValues настройкиРабочегоМестаValues = synchronizer.Load();
				checkEditОткрыватьНовости.Checked = настройкиРабочегоМестаValues.ОткрыватьНовостиПриЗапуске;
				checkEditRestoreTabs.Checked = настройкиРабочегоМестаValues.ВосстанавливатьВкладкиПриЗапуске;
				checkEditОтключитьВеб.Checked = настройкиРабочегоМестаValues.ОтключитьВеб;
				checkEditDetachWeb.Checked = настройкиРабочегоМестаValues.DetachWeb;
				checkEditНеЗакрыватьЗакупкуПриСохранении.Checked = настройкиРабочегоМестаValues.KeepЗакупкаTabOpen;
				spinEditМасштабВебИнструментов.Value = настройкиРабочегоМестаValues.WebZoomPercent;
			}
			finally
			{
				// Resetting in finally means an exception from Load cannot leave the control
				// ignoring every later user edit.
				loading = false;
			}
		}

		private void Setting_EditValueChanged(object sender, EventArgs e)
		{
			if (!loading && synchronizer != null)
			{
				// All six values are sent even when only one editor changed, and Apply decides
				// which ones differ. The spinner's decimal goes through Convert.ToInt32, which
				// rounds halves to even, so 100.5 would become 100.
				synchronizer.Apply(new НастройкиРабочегоМестаValues
				{
					ОткрыватьНовостиПриЗапуске = checkEditОткрыватьНовости.Checked,
					ВосстанавливатьВкладкиПриЗапуске = checkEditRestoreTabs.Checked,
					ОтключитьВеб = checkEditОтключитьВеб.Checked,
					DetachWeb = checkEditDetachWeb.Checked,
					KeepЗакупкаTabOpen = checkEditНеЗакрыватьЗакупкуПриСохранении.Checked,
					WebZoomPercent = Convert.ToInt32(spinEditМасштабВебИнструментов.Value)
				});
			}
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
		/// Designer layout. The spinner takes only whole numbers from 50 to 200, starts at 100 and
		/// rejects null input. All six editors are wired to Setting_EditValueChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHint = new DevExpress.XtraEditors.LabelControl();
			this.checkEditОткрыватьНовости = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditRestoreTabs = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditОтключитьВеб = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditDetachWeb = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditНеЗакрыватьЗакупкуПриСохранении = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditМасштабВебИнструментов = new DevExpress.XtraEditors.SpinEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemTitle = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemHint = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemОткрыватьНовости = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRestoreTabs = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemОтключитьВеб = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDetachWeb = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemKeepЗакупкаTabOpen = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemМасштабВебИнструментов = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.checkEditОткрыватьНовости.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditRestoreTabs.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditОтключитьВеб.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditDetachWeb.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditНеЗакрыватьЗакупкуПриСохранении.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.spinEditМасштабВебИнструментов.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemTitle).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemHint).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemОткрыватьНовости).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemRestoreTabs).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemОтключитьВеб).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemDetachWeb).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemKeepЗакупкаTabOpen).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemМасштабВебИнструментов).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			base.SuspendLayout();
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.labelControlTitle);
			this.layoutControl1.Controls.Add(this.labelControlHint);
			this.layoutControl1.Controls.Add(this.checkEditОткрыватьНовости);
			this.layoutControl1.Controls.Add(this.checkEditRestoreTabs);
			this.layoutControl1.Controls.Add(this.checkEditОтключитьВеб);
			this.layoutControl1.Controls.Add(this.checkEditDetachWeb);
			this.layoutControl1.Controls.Add(this.checkEditНеЗакрыватьЗакупкуПриСохранении);
			this.layoutControl1.Controls.Add(this.spinEditМасштабВебИнструментов);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(720, 360);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			this.labelControlTitle.Appearance.Options.UseFont = true;
			this.labelControlTitle.Location = new System.Drawing.Point(2, 2);
			this.labelControlTitle.Name = "labelControlTitle";
			this.labelControlTitle.Size = new System.Drawing.Size(226, 19);
			this.labelControlTitle.StyleController = this.layoutControl1;
			this.labelControlTitle.TabIndex = 4;
			this.labelControlTitle.Text = "Настройки рабочего места";
			this.labelControlHint.Location = new System.Drawing.Point(2, 25);
			this.labelControlHint.Name = "labelControlHint";
			this.labelControlHint.Size = new System.Drawing.Size(356, 13);
			this.labelControlHint.StyleController = this.layoutControl1;
			this.labelControlHint.TabIndex = 5;
			this.labelControlHint.Text = "Новые настройки будут использованы при повторном открытии окон";
			this.checkEditОткрыватьНовости.Location = new System.Drawing.Point(2, 54);
			this.checkEditОткрыватьНовости.Name = "checkEditОткрыватьНовости";
			this.checkEditОткрыватьНовости.Properties.Caption = "Открывать страницу новостей при входе в программу";
			this.checkEditОткрыватьНовости.Size = new System.Drawing.Size(716, 19);
			this.checkEditОткрыватьНовости.StyleController = this.layoutControl1;
			this.checkEditОткрыватьНовости.TabIndex = 6;
			this.checkEditОткрыватьНовости.EditValueChanged += new System.EventHandler(Setting_EditValueChanged);
			this.checkEditRestoreTabs.Location = new System.Drawing.Point(2, 77);
			this.checkEditRestoreTabs.Name = "checkEditRestoreTabs";
			this.checkEditRestoreTabs.Properties.Caption = "Восстанавливать открытые вкладки закупок при входе в программу";
			this.checkEditRestoreTabs.Size = new System.Drawing.Size(716, 19);
			this.checkEditRestoreTabs.StyleController = this.layoutControl1;
			this.checkEditRestoreTabs.TabIndex = 7;
			this.checkEditRestoreTabs.EditValueChanged += new System.EventHandler(Setting_EditValueChanged);
			this.checkEditОтключитьВеб.Location = new System.Drawing.Point(2, 100);
			this.checkEditОтключитьВеб.Name = "checkEditОтключитьВеб";
			this.checkEditОтключитьВеб.Properties.Caption = "Отключить веб-инструменты";
			this.checkEditОтключитьВеб.Size = new System.Drawing.Size(716, 19);
			this.checkEditОтключитьВеб.StyleController = this.layoutControl1;
			this.checkEditОтключитьВеб.TabIndex = 8;
			this.checkEditОтключитьВеб.EditValueChanged += new System.EventHandler(Setting_EditValueChanged);
			this.checkEditDetachWeb.Location = new System.Drawing.Point(2, 123);
			this.checkEditDetachWeb.Name = "checkEditDetachWeb";
			this.checkEditDetachWeb.Properties.Caption = "Открывать веб-инструменты в отдельном приложении (браузере)";
			this.checkEditDetachWeb.Size = new System.Drawing.Size(716, 19);
			this.checkEditDetachWeb.StyleController = this.layoutControl1;
			this.checkEditDetachWeb.TabIndex = 9;
			this.checkEditDetachWeb.EditValueChanged += new System.EventHandler(Setting_EditValueChanged);
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.Location = new System.Drawing.Point(2, 146);
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.Name = "checkEditНеЗакрыватьЗакупкуПриСохранении";
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.Properties.Caption = "Не закрывать вкладку закупки при сохранении";
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.Size = new System.Drawing.Size(716, 19);
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.StyleController = this.layoutControl1;
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.TabIndex = 10;
			this.checkEditНеЗакрыватьЗакупкуПриСохранении.EditValueChanged += new System.EventHandler(Setting_EditValueChanged);
			this.spinEditМасштабВебИнструментов.EditValue = new decimal(new int[4]
			{
				100,
				0,
				0,
				0
			});
			this.spinEditМасштабВебИнструментов.Location = new System.Drawing.Point(219, 169);
			this.spinEditМасштабВебИнструментов.MaximumSize = new System.Drawing.Size(66, 0);
			this.spinEditМасштабВебИнструментов.Name = "spinEditМасштабВебИнструментов";
			this.spinEditМасштабВебИнструментов.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.spinEditМасштабВебИнструментов.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.spinEditМасштабВебИнструментов.Properties.IsFloatValue = false;
			this.spinEditМасштабВебИнструментов.Properties.Mask.EditMask = "N00";
			this.spinEditМасштабВебИнструментов.Properties.MaxValue = new decimal(new int[4]
			{
				200,
				0,
				0,
				0
			});
			this.spinEditМасштабВебИнструментов.Properties.MinValue = new decimal(new int[4]
			{
				50,
				0,
				0,
				0
			});
			this.spinEditМасштабВебИнструментов.Size = new System.Drawing.Size(66, 20);
			this.spinEditМасштабВебИнструментов.StyleController = this.layoutControl1;
			this.spinEditМасштабВебИнструментов.TabIndex = 11;
			this.spinEditМасштабВебИнструментов.EditValueChanged += new System.EventHandler(Setting_EditValueChanged);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[9]
			{
				this.layoutControlItemTitle,
				this.layoutControlItemHint,
				this.layoutControlItemОткрыватьНовости,
				this.layoutControlItemRestoreTabs,
				this.layoutControlItemОтключитьВеб,
				this.layoutControlItemDetachWeb,
				this.layoutControlItemKeepЗакупкаTabOpen,
				this.layoutControlItemМасштабВебИнструментов,
				this.emptySpaceItem1
			});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(720, 360);
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlItemTitle.Control = this.labelControlTitle;
			this.layoutControlItemTitle.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemTitle.Name = "layoutControlItemTitle";
			this.layoutControlItemTitle.Size = new System.Drawing.Size(720, 23);
			this.layoutControlItemTitle.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemTitle.TextVisible = false;
			this.layoutControlItemHint.Control = this.labelControlHint;
			this.layoutControlItemHint.Location = new System.Drawing.Point(0, 23);
			this.layoutControlItemHint.Name = "layoutControlItemHint";
			this.layoutControlItemHint.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 14);
			this.layoutControlItemHint.Size = new System.Drawing.Size(720, 29);
			this.layoutControlItemHint.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemHint.TextVisible = false;
			this.layoutControlItemОткрыватьНовости.Control = this.checkEditОткрыватьНовости;
			this.layoutControlItemОткрыватьНовости.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItemОткрыватьНовости.Name = "layoutControlItemОткрыватьНовости";
			this.layoutControlItemОткрыватьНовости.Size = new System.Drawing.Size(720, 23);
			this.layoutControlItemОткрыватьНовости.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemОткрыватьНовости.TextVisible = false;
			this.layoutControlItemRestoreTabs.Control = this.checkEditRestoreTabs;
			this.layoutControlItemRestoreTabs.Location = new System.Drawing.Point(0, 75);
			this.layoutControlItemRestoreTabs.Name = "layoutControlItemRestoreTabs";
			this.layoutControlItemRestoreTabs.Size = new System.Drawing.Size(720, 23);
			this.layoutControlItemRestoreTabs.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemRestoreTabs.TextVisible = false;
			this.layoutControlItemОтключитьВеб.Control = this.checkEditОтключитьВеб;
			this.layoutControlItemОтключитьВеб.Location = new System.Drawing.Point(0, 98);
			this.layoutControlItemОтключитьВеб.Name = "layoutControlItemОтключитьВеб";
			this.layoutControlItemОтключитьВеб.Size = new System.Drawing.Size(720, 23);
			this.layoutControlItemОтключитьВеб.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemОтключитьВеб.TextVisible = false;
			this.layoutControlItemDetachWeb.Control = this.checkEditDetachWeb;
			this.layoutControlItemDetachWeb.Location = new System.Drawing.Point(0, 121);
			this.layoutControlItemDetachWeb.Name = "layoutControlItemDetachWeb";
			this.layoutControlItemDetachWeb.Size = new System.Drawing.Size(720, 23);
			this.layoutControlItemDetachWeb.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemDetachWeb.TextVisible = false;
			this.layoutControlItemKeepЗакупкаTabOpen.Control = this.checkEditНеЗакрыватьЗакупкуПриСохранении;
			this.layoutControlItemKeepЗакупкаTabOpen.Location = new System.Drawing.Point(0, 144);
			this.layoutControlItemKeepЗакупкаTabOpen.Name = "layoutControlItemKeepЗакупкаTabOpen";
			this.layoutControlItemKeepЗакупкаTabOpen.Size = new System.Drawing.Size(720, 23);
			this.layoutControlItemKeepЗакупкаTabOpen.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemKeepЗакупкаTabOpen.TextVisible = false;
			this.layoutControlItemМасштабВебИнструментов.Control = this.spinEditМасштабВебИнструментов;
			this.layoutControlItemМасштабВебИнструментов.Location = new System.Drawing.Point(0, 167);
			this.layoutControlItemМасштабВебИнструментов.Name = "layoutControlItemМасштабВебИнструментов";
			this.layoutControlItemМасштабВебИнструментов.Size = new System.Drawing.Size(720, 24);
			this.layoutControlItemМасштабВебИнструментов.Text = "Масштаб отображения веб-инструментов";
			this.layoutControlItemМасштабВебИнструментов.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItemМасштабВебИнструментов.TextSize = new System.Drawing.Size(212, 13);
			this.layoutControlItemМасштабВебИнструментов.TextToControlDistance = 5;
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 191);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(720, 169);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl1);
			base.Name = "НастройкиРабочегоМестаControl";
			base.Size = new System.Drawing.Size(720, 360);
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.checkEditОткрыватьНовости.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditRestoreTabs.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditОтключитьВеб.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditDetachWeb.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditНеЗакрыватьЗакупкуПриСохранении.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.spinEditМасштабВебИнструментов.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemTitle).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemHint).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemОткрыватьНовости).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemRestoreTabs).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemОтключитьВеб).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemDetachWeb).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemKeepЗакупкаTabOpen).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemМасштабВебИнструментов).EndInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
