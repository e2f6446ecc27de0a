namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
	partial class ПоказательНестоимостногоКритерияForm
	{
		private System.ComponentModel.IContainer components;

		//
		// Component overrides
		//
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

		internal Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<Costs.Domain.Закупки.КритерииОценки.ДетализирующийПоказатель>> ДетализирующиеПоказателиDs
		{
			get { return детализирующийПоказательListControl.DataSource; }
		}


		#region Windows ControlМетоды

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditХарактеристикаОбъектаЗакупки;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemХарактеристикаОбъектаЗакупки;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКвалификацияУчастниковЗакупки;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКвалификацияУчастниковЗакупки;
		private DevExpress.XtraEditors.TextEdit textEditЗначимостьПоказателя;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗначимостьПоказателя;
		private DevExpress.XtraEditors.MemoEdit memoEditДопИнфо;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДопИнфо;
		private ДетализирующийПоказательListControl детализирующийПоказательListControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.детализирующийПоказательListControl = new ДетализирующийПоказательListControl();
			this.memoEditДопИнфо = new DevExpress.XtraEditors.MemoEdit();
			this.textEditЗначимостьПоказателя = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditКвалификацияУчастниковЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditХарактеристикаОбъектаЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemХарактеристикаОбъектаЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКвалификацияУчастниковЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗначимостьПоказателя = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДопИнфо = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнфо.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначимостьПоказателя.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКвалификацияУчастниковЗакупки.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditХарактеристикаОбъектаЗакупки.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemХарактеристикаОбъектаЗакупки)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКвалификацияУчастниковЗакупки)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначимостьПоказателя)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопИнфо)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			//
			// buttonPanel
			//
			this.buttonPanel.Location = new System.Drawing.Point(0, 430);
			this.buttonPanel.Size = new System.Drawing.Size(656, 45);
			//
			// layoutControl1
			//
			this.layoutControl1.Controls.Add(this.детализирующийПоказательListControl);
			this.layoutControl1.Controls.Add(this.memoEditДопИнфо);
			this.layoutControl1.Controls.Add(this.textEditЗначимостьПоказателя);
			this.layoutControl1.Controls.Add(this.comboBoxEditКвалификацияУчастниковЗакупки);
			this.layoutControl1.Controls.Add(this.comboBoxEditХарактеристикаОбъектаЗакупки);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(656, 430);
			this.layoutControl1.TabIndex = 1000;
			this.layoutControl1.Text = "layoutControl1";
			//
			// детализирующийПоказательListControl
			//
			this.детализирующийПоказательListControl.AddActionSupported = true;
			this.детализирующийПоказательListControl.AddCopyActionSupported = true;
			this.детализирующийПоказательListControl.DeleteActionSupported = true;
			this.детализирующийПоказательListControl.Location = new System.Drawing.Point(12, 124);
			this.детализирующийПоказательListControl.MinimumSize = new System.Drawing.Size(303, 65);
			this.детализирующийПоказательListControl.Name = "детализирующийПоказательListControl";
			this.детализирующийПоказательListControl.OpenActionSupported = true;
			this.детализирующийПоказательListControl.Size = new System.Drawing.Size(632, 180);
			this.детализирующийПоказательListControl.TabIndex = 8;
			this.детализирующийПоказательListControl.УсловноеФорматированиеVisible = true;
			//
			// memoEditДопИнфо
			//
			this.memoEditДопИнфо.Location = new System.Drawing.Point(196, 318);
			this.memoEditДопИнфо.MaximumSize = new System.Drawing.Size(0, 100);
			this.memoEditДопИнфо.MinimumSize = new System.Drawing.Size(0, 100);
			this.memoEditДопИнфо.Name = "memoEditДопИнфо";
			this.memoEditДопИнфо.Size = new System.Drawing.Size(448, 100);
			this.memoEditДопИнфо.StyleController = this.layoutControl1;
			this.memoEditДопИнфо.TabIndex = 7;
			//
			// textEditЗначимостьПоказателя
			//
			this.textEditЗначимостьПоказателя.Location = new System.Drawing.Point(196, 90);
			this.textEditЗначимостьПоказателя.MaximumSize = new System.Drawing.Size(100, 0);
			this.textEditЗначимостьПоказателя.MinimumSize = new System.Drawing.Size(100, 0);
			this.textEditЗначимостьПоказателя.Name = "textEditЗначимостьПоказателя";
			this.textEditЗначимостьПоказателя.Size = new System.Drawing.Size(100, 20);
			this.textEditЗначимостьПоказателя.StyleController = this.layoutControl1;
			this.textEditЗначимостьПоказателя.TabIndex = 6;
			//
			// comboBoxEditКвалификацияУчастниковЗакупки
			//
			this.comboBoxEditКвалификацияУчастниковЗакупки.Location = new System.Drawing.Point(196, 56);
			this.comboBoxEditКвалификацияУчастниковЗакупки.Name = "comboBoxEditКвалификацияУчастниковЗакупки";
			this.comboBoxEditКвалификацияУчастниковЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditКвалификацияУчастниковЗакупки.Size = new System.Drawing.Size(448, 20);
			this.comboBoxEditКвалификацияУчастниковЗакупки.StyleController = this.layoutControl1;
			this.comboBoxEditКвалификацияУчастниковЗакупки.TabIndex = 5;
			//
			// comboBoxEditХарактеристикаОбъектаЗакупки
			//
			this.comboBoxEditХарактеристикаОбъектаЗакупки.Location = new System.Drawing.Point(196, 22);
			this.comboBoxEditХарактеристикаОбъектаЗакупки.Name = "comboBoxEditХарактеристикаОбъектаЗакупки";
			this.comboBoxEditХарактеристикаОбъектаЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditХарактеристикаОбъектаЗакупки.Size = new System.Drawing.Size(448, 20);
			this.comboBoxEditХарактеристикаОбъектаЗакупки.StyleController = this.layoutControl1;
			this.comboBoxEditХарактеристикаОбъектаЗакупки.TabIndex = 4;
			//
			// layoutControlGroup1
			//
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemХарактеристикаОбъектаЗакупки,
			this.layoutControlItemКвалификацияУчастниковЗакупки,
			this.layoutControlItemЗначимостьПоказателя,
			this.layoutControlItemДопИнфо,
			this.layoutControlItem1});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(656, 430);
			this.layoutControlGroup1.TextVisible = false;
			//
			// layoutControlItemХарактеристикаОбъектаЗакупки
			//
			this.layoutControlItemХарактеристикаОбъектаЗакупки.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemХарактеристикаОбъектаЗакупки.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemХарактеристикаОбъектаЗакупки.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemХарактеристикаОбъектаЗакупки.Control = this.comboBoxEditХарактеристикаОбъектаЗакупки;
			this.layoutControlItemХарактеристикаОбъектаЗакупки.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemХарактеристикаОбъектаЗакупки.Name = "layoutControlItemХарактеристикаОбъектаЗакупки";
			this.layoutControlItemХарактеристикаОбъектаЗакупки.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemХарактеристикаОбъектаЗакупки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemХарактеристикаОбъектаЗакупки.Text = "Характеристика объекта закупки";
			this.layoutControlItemХарактеристикаОбъектаЗакупки.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemКвалификацияУчастниковЗакупки
			//
			this.layoutControlItemКвалификацияУчастниковЗакупки.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemКвалификацияУчастниковЗакупки.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemКвалификацияУчастниковЗакупки.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemКвалификацияУчастниковЗакупки.Control = this.comboBoxEditКвалификацияУчастниковЗакупки;
			this.layoutControlItemКвалификацияУчастниковЗакупки.Location = new System.Drawing.Point(0, 34);
			this.layoutControlItemКвалификацияУчастниковЗакупки.Name = "layoutControlItemКвалификацияУчастниковЗакупки";
			this.layoutControlItemКвалификацияУчастниковЗакупки.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemКвалификацияУчастниковЗакупки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemКвалификацияУчастниковЗакупки.Text = "Квалификация участников закупки";
			this.layoutControlItemКвалификацияУчастниковЗакупки.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemЗначимостьПоказателя
			//
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemЗначимостьПоказателя.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemЗначимостьПоказателя.Control = this.textEditЗначимостьПоказателя;
			this.layoutControlItemЗначимостьПоказателя.Location = new System.Drawing.Point(0, 68);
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
			this.layoutControlItemДопИнфо.Location = new System.Drawing.Point(0, 296);
			this.layoutControlItemДопИнфо.Name = "layoutControlItemДопИнфо";
			this.layoutControlItemДопИнфо.Size = new System.Drawing.Size(636, 114);
			this.layoutControlItemДопИнфо.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemДопИнфо.Text = "Дополнительная информация";
			this.layoutControlItemДопИнфо.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItem1
			//
			this.layoutControlItem1.Control = this.детализирующийПоказательListControl;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 102);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(636, 194);
			this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			//
			// ПоказательНестоимостногоКритерияForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(656, 475);
			this.Controls.Add(this.layoutControl1);
			this.MinimumSize = new System.Drawing.Size(672, 514);
			this.Name = "ПоказательНестоимостногоКритерияForm";
			this.Text = "";
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.layoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнфо.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначимостьПоказателя.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКвалификацияУчастниковЗакупки.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditХарактеристикаОбъектаЗакупки.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemХарактеристикаОбъектаЗакупки)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКвалификацияУчастниковЗакупки)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначимостьПоказателя)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопИнфо)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
