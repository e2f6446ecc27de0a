using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors
{
    public class ПереплатаEditor : Mirivex.Controls.EditorView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.DateEdit dateEditДата;
        private DevExpress.XtraEditors.TextEdit textEditСумма;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditНаименование;

        public IDataSource<НаименованиеType> Наименование { get; private set; }
        public IDataSource<decimal?> Сумма { get; private set; }
        public IDataSource<DateTime> Дата { get; private set; }

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименование;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСумма;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДата;

        /// <summary>Конструктор.</summary>
        public ПереплатаEditor()
        {
            this.InitializeComponent();

            this.Наименование = new EnumDataSource<НаименованиеType>(this.comboBoxEditНаименование, false).NotNull();
            this.Сумма = new DecimalDataSource(this.textEditСумма, (decimal?)0.0m).OnlyPositive().Precision(2);
            this.Дата = new Mirivex.UICommon.LambdaDataSource<DateTime>(() => this.dateEditДата.DateTime, dateTime => this.dateEditДата.DateTime = dateTime);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textEditСумма = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditНаименование = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemНаименование = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemСумма = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemДата = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditДата = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСумма.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditНаименование.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименование)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСумма)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДата)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДата.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДата.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 103);
            this.buttonPanel.Size = new System.Drawing.Size(328, 45);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.dateEditДата);
            this.layoutControl.Controls.Add(this.textEditСумма);
            this.layoutControl.Controls.Add(this.comboBoxEditНаименование);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(328, 103);
            this.layoutControl.TabIndex = 1000;
            this.layoutControl.Text = "layoutControl";
            // 
            // textEditСумма
            // 
            this.textEditСумма.Location = new System.Drawing.Point(88, 36);
            this.textEditСумма.Name = "textEditСумма";
            this.textEditСумма.Size = new System.Drawing.Size(228, 20);
            this.textEditСумма.StyleController = this.layoutControl;
            this.textEditСумма.TabIndex = 5;
            // 
            // comboBoxEditНаименование
            // 
            this.comboBoxEditНаименование.Location = new System.Drawing.Point(88, 12);
            this.comboBoxEditНаименование.Name = "comboBoxEditНаименование";
            this.comboBoxEditНаименование.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditНаименование.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEditНаименование.StyleController = this.layoutControl;
            this.comboBoxEditНаименование.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemНаименование,
            this.emptySpaceItem1,
            this.layoutControlItemСумма,
            this.layoutControlItemДата});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(328, 103);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemНаименование
            // 
            this.layoutControlItemНаименование.Control = this.comboBoxEditНаименование;
            this.layoutControlItemНаименование.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemНаименование.Name = "layoutControlItemНаименование";
            this.layoutControlItemНаименование.Size = new System.Drawing.Size(308, 24);
            this.layoutControlItemНаименование.Text = "Наименование";
            this.layoutControlItemНаименование.TextSize = new System.Drawing.Size(73, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(308, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemСумма
            // 
            this.layoutControlItemСумма.Control = this.textEditСумма;
            this.layoutControlItemСумма.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemСумма.Name = "layoutControlItemСумма";
            this.layoutControlItemСумма.Size = new System.Drawing.Size(308, 24);
            this.layoutControlItemСумма.Text = "Сумма";
            this.layoutControlItemСумма.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItemДата
            // 
            this.layoutControlItemДата.Control = this.dateEditДата;
            this.layoutControlItemДата.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemДата.Name = "layoutControlItemДата";
            this.layoutControlItemДата.Size = new System.Drawing.Size(308, 24);
            this.layoutControlItemДата.Text = "Дата";
            this.layoutControlItemДата.TextSize = new System.Drawing.Size(73, 13);
            // 
            // dateEditДата
            // 
            this.dateEditДата.EditValue = null;
            this.dateEditДата.Location = new System.Drawing.Point(88, 60);
            this.dateEditДата.Name = "dateEditДата";
            this.dateEditДата.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДата.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДата.Size = new System.Drawing.Size(228, 20);
            this.dateEditДата.StyleController = this.layoutControl;
            this.dateEditДата.TabIndex = 6;
            // 
            // ПереплатаEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 148);
            this.Controls.Add(this.layoutControl);
            this.Name = "ПереплатаEditor";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.layoutControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditСумма.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditНаименование.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименование)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСумма)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДата)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДата.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДата.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    #region UI MAPPER

    internal class ПереплатаUIMapper : Mirivex.Presentation.Mapping.UIMapper<ПереплатаGridRow>
    {
        public ПереплатаUIMapper(ПереплатаEditor переплатаEditor)
        {
            Bind(c => c.Наименование, переплатаEditor.Наименование);
            Bind(c => c.Сумма, переплатаEditor.Сумма);
            Bind(c => c.Дата, переплатаEditor.Дата);
        }
    }

    #endregion
}
