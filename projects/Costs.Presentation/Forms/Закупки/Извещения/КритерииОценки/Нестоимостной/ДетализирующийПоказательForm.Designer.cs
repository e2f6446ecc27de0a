namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
	partial class ДетализирующийПоказательForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) { components.Dispose(); }
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.TextEdit textEditНаименованиеПоказателя;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименованиеПоказателя;
		private DevExpress.XtraEditors.TextEdit textEditЗначимостьПоказателя;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗначимостьПоказателя;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditОпытУчастника;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОпытУчастника;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditПорядокОценки;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПорядокОценки;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditОценкаНаличия;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОценкаНаличия;
		private DevExpress.XtraEditors.TextEdit textEditПредельноеМинимальноеЗначениеКритерия;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПредельноеМинимальноеЗначениеКритерия;
		private DevExpress.XtraEditors.TextEdit textEditПредельноеМаксимальноеЗначениеКритерия;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПредельноеМаксимальноеЗначениеКритерия;

		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEditНаименованиеПоказателя = new DevExpress.XtraEditors.TextEdit();
			this.textEditЗначимостьПоказателя = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditОпытУчастника = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditПорядокОценки = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditОценкаНаличия = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditПредельноеМинимальноеЗначениеКритерия = new DevExpress.XtraEditors.TextEdit();
			this.textEditПредельноеМаксимальноеЗначениеКритерия = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemНаименованиеПоказателя = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗначимостьПоказателя = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemОпытУчастника = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПорядокОценки = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemОценкаНаличия = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditНаименованиеПоказателя.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначимостьПоказателя.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditОпытУчастника.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПорядокОценки.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditОценкаНаличия.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditПредельноеМинимальноеЗначениеКритерия.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditПредельноеМаксимальноеЗначениеКритерия.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеПоказателя)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначимостьПоказателя)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОпытУчастника)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокОценки)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОценкаНаличия)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПредельноеМинимальноеЗначениеКритерия)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия)).BeginInit();
			this.SuspendLayout();
			//
			// buttonPanel
			//
			this.buttonPanel.Location = new System.Drawing.Point(0, 262);
			this.buttonPanel.Size = new System.Drawing.Size(656, 45);
			//
			// layoutControl1
			//
			this.layoutControl1.Controls.Add(this.textEditНаименованиеПоказателя);
			this.layoutControl1.Controls.Add(this.textEditЗначимостьПоказателя);
			this.layoutControl1.Controls.Add(this.comboBoxEditОпытУчастника);
			this.layoutControl1.Controls.Add(this.comboBoxEditПорядокОценки);
			this.layoutControl1.Controls.Add(this.comboBoxEditОценкаНаличия);
			this.layoutControl1.Controls.Add(this.textEditПредельноеМинимальноеЗначениеКритерия);
			this.layoutControl1.Controls.Add(this.textEditПредельноеМаксимальноеЗначениеКритерия);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(656, 262);
			this.layoutControl1.TabIndex = 1000;
			this.layoutControl1.Text = "layoutControl1";
			//
			// textEditНаименованиеПоказателя
			//
			this.textEditНаименованиеПоказателя.Location = new System.Drawing.Point(196, 22);
			this.textEditНаименованиеПоказателя.Size = new System.Drawing.Size(448, 20);
			this.textEditНаименованиеПоказателя.StyleController = this.layoutControl1;
			this.textEditНаименованиеПоказателя.Name = "textEditНаименованиеПоказателя";
			this.textEditНаименованиеПоказателя.TabIndex = 4;
			//
			// textEditЗначимостьПоказателя
			//
			this.textEditЗначимостьПоказателя.Location = new System.Drawing.Point(196, 56);
			this.textEditЗначимостьПоказателя.Size = new System.Drawing.Size(448, 20);
			this.textEditЗначимостьПоказателя.StyleController = this.layoutControl1;
			this.textEditЗначимостьПоказателя.Name = "textEditЗначимостьПоказателя";
			this.textEditЗначимостьПоказателя.TabIndex = 5;
			//
			// comboBoxEditОпытУчастника
			//
			this.comboBoxEditОпытУчастника.Location = new System.Drawing.Point(196, 90);
			this.comboBoxEditОпытУчастника.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditОпытУчастника.Size = new System.Drawing.Size(448, 20);
			this.comboBoxEditОпытУчастника.StyleController = this.layoutControl1;
			this.comboBoxEditОпытУчастника.Name = "comboBoxEditОпытУчастника";
			this.comboBoxEditОпытУчастника.TabIndex = 6;
			//
			// comboBoxEditПорядокОценки
			//
			this.comboBoxEditПорядокОценки.Location = new System.Drawing.Point(196, 124);
			this.comboBoxEditПорядокОценки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditПорядокОценки.Size = new System.Drawing.Size(448, 20);
			this.comboBoxEditПорядокОценки.StyleController = this.layoutControl1;
			this.comboBoxEditПорядокОценки.Name = "comboBoxEditПорядокОценки";
			this.comboBoxEditПорядокОценки.TabIndex = 7;
			//
			// comboBoxEditОценкаНаличия
			//
			this.comboBoxEditОценкаНаличия.Location = new System.Drawing.Point(196, 158);
			this.comboBoxEditОценкаНаличия.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditОценкаНаличия.Size = new System.Drawing.Size(448, 20);
			this.comboBoxEditОценкаНаличия.StyleController = this.layoutControl1;
			this.comboBoxEditОценкаНаличия.Name = "comboBoxEditОценкаНаличия";
			this.comboBoxEditОценкаНаличия.TabIndex = 8;
			//
			// textEditПредельноеМинимальноеЗначениеКритерия
			//
			this.textEditПредельноеМинимальноеЗначениеКритерия.Location = new System.Drawing.Point(196, 192);
			this.textEditПредельноеМинимальноеЗначениеКритерия.Size = new System.Drawing.Size(448, 20);
			this.textEditПредельноеМинимальноеЗначениеКритерия.StyleController = this.layoutControl1;
			this.textEditПредельноеМинимальноеЗначениеКритерия.Name = "textEditПредельноеМинимальноеЗначениеКритерия";
			this.textEditПредельноеМинимальноеЗначениеКритерия.TabIndex = 9;
			//
			// textEditПредельноеМаксимальноеЗначениеКритерия
			//
			this.textEditПредельноеМаксимальноеЗначениеКритерия.Location = new System.Drawing.Point(196, 226);
			this.textEditПредельноеМаксимальноеЗначениеКритерия.Size = new System.Drawing.Size(448, 20);
			this.textEditПредельноеМаксимальноеЗначениеКритерия.StyleController = this.layoutControl1;
			this.textEditПредельноеМаксимальноеЗначениеКритерия.Name = "textEditПредельноеМаксимальноеЗначениеКритерия";
			this.textEditПредельноеМаксимальноеЗначениеКритерия.TabIndex = 10;
			//
			// layoutControlGroup1
			//
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemНаименованиеПоказателя,
			this.layoutControlItemЗначимостьПоказателя,
			this.layoutControlItemОпытУчастника,
			this.layoutControlItemПорядокОценки,
			this.layoutControlItemОценкаНаличия,
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия,
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(656, 262);
			this.layoutControlGroup1.TextVisible = false;
			//
			// layoutControlItemНаименованиеПоказателя
			//
			this.layoutControlItemНаименованиеПоказателя.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemНаименованиеПоказателя.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemНаименованиеПоказателя.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemНаименованиеПоказателя.Control = this.textEditНаименованиеПоказателя;
			this.layoutControlItemНаименованиеПоказателя.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemНаименованиеПоказателя.Name = "layoutControlItemНаименованиеПоказателя";
			this.layoutControlItemНаименованиеПоказателя.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemНаименованиеПоказателя.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemНаименованиеПоказателя.Text = "Наименование показателя";
			this.layoutControlItemНаименованиеПоказателя.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemЗначимостьПоказателя
			//
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemЗначимостьПоказателя.Control = this.textEditЗначимостьПоказателя;
			this.layoutControlItemЗначимостьПоказателя.Location = new System.Drawing.Point(0, 34);
			this.layoutControlItemЗначимостьПоказателя.Name = "layoutControlItemЗначимостьПоказателя";
			this.layoutControlItemЗначимостьПоказателя.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemЗначимостьПоказателя.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemЗначимостьПоказателя.Text = "Значимость показателя";
			this.layoutControlItemЗначимостьПоказателя.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemОпытУчастника
			//
			this.layoutControlItemОпытУчастника.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemОпытУчастника.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemОпытУчастника.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemОпытУчастника.Control = this.comboBoxEditОпытУчастника;
			this.layoutControlItemОпытУчастника.Location = new System.Drawing.Point(0, 68);
			this.layoutControlItemОпытУчастника.Name = "layoutControlItemОпытУчастника";
			this.layoutControlItemОпытУчастника.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemОпытУчастника.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemОпытУчастника.Text = "Опыт участника закупки";
			this.layoutControlItemОпытУчастника.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemПорядокОценки
			//
			this.layoutControlItemПорядокОценки.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemПорядокОценки.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemПорядокОценки.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemПорядокОценки.Control = this.comboBoxEditПорядокОценки;
			this.layoutControlItemПорядокОценки.Location = new System.Drawing.Point(0, 102);
			this.layoutControlItemПорядокОценки.Name = "layoutControlItemПорядокОценки";
			this.layoutControlItemПорядокОценки.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemПорядокОценки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemПорядокОценки.Text = "Порядок оценки по показателю";
			this.layoutControlItemПорядокОценки.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemОценкаНаличия
			//
			this.layoutControlItemОценкаНаличия.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemОценкаНаличия.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemОценкаНаличия.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemОценкаНаличия.Control = this.comboBoxEditОценкаНаличия;
			this.layoutControlItemОценкаНаличия.Location = new System.Drawing.Point(0, 136);
			this.layoutControlItemОценкаНаличия.Name = "layoutControlItemОценкаНаличия";
			this.layoutControlItemОценкаНаличия.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemОценкаНаличия.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemОценкаНаличия.Text = "Оценка наличия характеристики";
			this.layoutControlItemОценкаНаличия.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemПредельноеМинимальноеЗначениеКритерия
			//
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.Control = this.textEditПредельноеМинимальноеЗначениеКритерия;
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.Location = new System.Drawing.Point(0, 170);
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.Name = "layoutControlItemПредельноеМинимальноеЗначениеКритерия";
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.Text = "Предельное минимальное значение";
			this.layoutControlItemПредельноеМинимальноеЗначениеКритерия.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemПредельноеМаксимальноеЗначениеКритерия
			//
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.Control = this.textEditПредельноеМаксимальноеЗначениеКритерия;
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.Location = new System.Drawing.Point(0, 204);
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.Name = "layoutControlItemПредельноеМаксимальноеЗначениеКритерия";
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.Text = "Предельное максимальное значение";
			this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия.TextSize = new System.Drawing.Size(181, 13);
			//
			// ДетализирующийПоказательForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(656, 307);
			this.Controls.Add(this.layoutControl1);
			this.MinimumSize = new System.Drawing.Size(672, 346);
			this.Name = "ДетализирующийПоказательForm";
			this.Text = "";
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.layoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditНаименованиеПоказателя.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначимостьПоказателя.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditОпытУчастника.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПорядокОценки.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditОценкаНаличия.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditПредельноеМинимальноеЗначениеКритерия.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditПредельноеМаксимальноеЗначениеКритерия.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеПоказателя)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначимостьПоказателя)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОпытУчастника)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокОценки)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОценкаНаличия)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПредельноеМинимальноеЗначениеКритерия)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПредельноеМаксимальноеЗначениеКритерия)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
