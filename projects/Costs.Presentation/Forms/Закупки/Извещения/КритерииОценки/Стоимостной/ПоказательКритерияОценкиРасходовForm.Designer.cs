namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Стоимостной
{
	partial class ПоказательКритерияОценкиРасходовForm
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
		private DevExpress.XtraEditors.TextEdit textEditНаименование;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименование;
		private DevExpress.XtraEditors.TextEdit textEditЗначимостьПоказателя;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗначимостьПоказателя;
		private DevExpress.XtraEditors.MemoEdit memoEditДопИнфо;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДопИнфо;

		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEditНаименование = new DevExpress.XtraEditors.TextEdit();
			this.textEditЗначимостьПоказателя = new DevExpress.XtraEditors.TextEdit();
			this.memoEditДопИнфо = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemНаименование = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗначимостьПоказателя = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДопИнфо = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditНаименование.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначимостьПоказателя.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнфо.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименование)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначимостьПоказателя)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопИнфо)).BeginInit();
			this.SuspendLayout();
			//
			// buttonPanel
			//
			this.buttonPanel.Location = new System.Drawing.Point(0, 206);
			this.buttonPanel.Size = new System.Drawing.Size(656, 45);
			//
			// layoutControl1
			//
			this.layoutControl1.Controls.Add(this.textEditНаименование);
			this.layoutControl1.Controls.Add(this.textEditЗначимостьПоказателя);
			this.layoutControl1.Controls.Add(this.memoEditДопИнфо);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(656, 206);
			this.layoutControl1.TabIndex = 1000;
			this.layoutControl1.Text = "layoutControl1";
			//
			// textEditНаименование
			//
			this.textEditНаименование.Location = new System.Drawing.Point(196, 22);
			this.textEditНаименование.Size = new System.Drawing.Size(448, 20);
			this.textEditНаименование.StyleController = this.layoutControl1;
			this.textEditНаименование.Name = "textEditНаименование";
			this.textEditНаименование.TabIndex = 4;
			//
			// textEditЗначимостьПоказателя
			//
			this.textEditЗначимостьПоказателя.Location = new System.Drawing.Point(196, 56);
			this.textEditЗначимостьПоказателя.Size = new System.Drawing.Size(448, 20);
			this.textEditЗначимостьПоказателя.StyleController = this.layoutControl1;
			this.textEditЗначимостьПоказателя.Name = "textEditЗначимостьПоказателя";
			this.textEditЗначимостьПоказателя.TabIndex = 5;
			//
			// memoEditДопИнфо
			//
			this.memoEditДопИнфо.Location = new System.Drawing.Point(196, 90);
			this.memoEditДопИнфо.MaximumSize = new System.Drawing.Size(0, 100);
			this.memoEditДопИнфо.MinimumSize = new System.Drawing.Size(0, 100);
			this.memoEditДопИнфо.Size = new System.Drawing.Size(448, 100);
			this.memoEditДопИнфо.StyleController = this.layoutControl1;
			this.memoEditДопИнфо.Name = "memoEditДопИнфо";
			this.memoEditДопИнфо.TabIndex = 6;
			//
			// layoutControlGroup1
			//
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemНаименование,
			this.layoutControlItemЗначимостьПоказателя,
			this.layoutControlItemДопИнфо});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(656, 206);
			this.layoutControlGroup1.TextVisible = false;
			//
			// layoutControlItemНаименование
			//
			this.layoutControlItemНаименование.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemНаименование.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemНаименование.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemНаименование.Control = this.textEditНаименование;
			this.layoutControlItemНаименование.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemНаименование.Name = "layoutControlItemНаименование";
			this.layoutControlItemНаименование.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemНаименование.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemНаименование.Text = "Наименование показателя";
			this.layoutControlItemНаименование.TextSize = new System.Drawing.Size(181, 13);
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
			// layoutControlItemДопИнфо
			//
			this.layoutControlItemДопИнфо.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemДопИнфо.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemДопИнфо.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.layoutControlItemДопИнфо.Control = this.memoEditДопИнфо;
			this.layoutControlItemДопИнфо.Location = new System.Drawing.Point(0, 68);
			this.layoutControlItemДопИнфо.Name = "layoutControlItemДопИнфо";
			this.layoutControlItemДопИнфо.Size = new System.Drawing.Size(636, 114);
			this.layoutControlItemДопИнфо.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemДопИнфо.Text = "Дополнительная информация";
			this.layoutControlItemДопИнфо.TextSize = new System.Drawing.Size(181, 13);
			//
			// ПоказательКритерияОценкиРасходовForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(656, 251);
			this.Controls.Add(this.layoutControl1);
			this.MinimumSize = new System.Drawing.Size(672, 290);
			this.Name = "ПоказательКритерияОценкиРасходовForm";
			this.Text = "";
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.layoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditНаименование.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначимостьПоказателя.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнфо.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименование)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначимостьПоказателя)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопИнфо)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
