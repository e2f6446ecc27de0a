namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки
{
    partial class СпецификацияЗакупкаTabPageControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.спецификацияЗакупкиListControl = new Costs.Presentation.View.ListControls.СпецификацияЗакупкиListControl();
            this.textBoxTruDescription = new DevExpress.XtraEditors.MemoEdit();
            this.ориентировочнаяНМЦКdecimalTextBox = new DevExpress.XtraEditors.TextEdit();
            this.формулаЦеныTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.указатьФормулуЦеныCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.невозможноОпределитьКоличествоCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.Статья42linkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemНеколичество = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНеколичествоLinkСт42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemНеколичество = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemУказатьФормулуЦены = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemФормулаЦены = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНмцк = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTextBoxTruDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemОбъектыЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTruDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ориентировочнаяНМЦКdecimalTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.формулаЦеныTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.указатьФормулуЦеныCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.невозможноОпределитьКоличествоCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеколичество)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеколичествоLinkСт42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеколичество)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУказатьФормулуЦены)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemФормулаЦены)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНмцк)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextBoxTruDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбъектыЗакупки)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.Controls.Add(this.спецификацияЗакупкиListControl);
            this.layoutControlRoot.Controls.Add(this.textBoxTruDescription);
            this.layoutControlRoot.Controls.Add(this.ориентировочнаяНМЦКdecimalTextBox);
            this.layoutControlRoot.Controls.Add(this.формулаЦеныTextEdit);
            this.layoutControlRoot.Controls.Add(this.указатьФормулуЦеныCheckEdit);
            this.layoutControlRoot.Controls.Add(this.невозможноОпределитьКоличествоCheckEdit);
            this.layoutControlRoot.Controls.Add(this.Статья42linkLabel);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.Root = this.layoutControlGroup1;
            this.layoutControlRoot.Size = new System.Drawing.Size(1196, 710);
            this.layoutControlRoot.TabIndex = 0;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // спецификацияЗакупкиListControl
            // 
            this.спецификацияЗакупкиListControl.AddActionSupported = true;
            this.спецификацияЗакупкиListControl.AddCopyActionSupported = true;
            this.спецификацияЗакупкиListControl.AllowRowsReorder = true;
            this.спецификацияЗакупкиListControl.DeleteActionSupported = false;
            this.спецификацияЗакупкиListControl.Location = new System.Drawing.Point(12, 174);
            this.спецификацияЗакупкиListControl.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.спецификацияЗакупкиListControl.MinimumSize = new System.Drawing.Size(364, 65);
            this.спецификацияЗакупкиListControl.Name = "спецификацияЗакупкиListControl";
            this.спецификацияЗакупкиListControl.OpenActionSupported = true;
            this.спецификацияЗакупкиListControl.Size = new System.Drawing.Size(1172, 524);
            this.спецификацияЗакупкиListControl.TabIndex = 27;
            this.спецификацияЗакупкиListControl.УсловноеФорматированиеVisible = true;
            // 
            // textBoxTruDescription
            // 
            this.textBoxTruDescription.Location = new System.Drawing.Point(12, 120);
            this.textBoxTruDescription.MaximumSize = new System.Drawing.Size(0, 50);
            this.textBoxTruDescription.Name = "textBoxTruDescription";
            this.textBoxTruDescription.Size = new System.Drawing.Size(1172, 50);
            this.textBoxTruDescription.StyleController = this.layoutControlRoot;
            this.textBoxTruDescription.TabIndex = 26;
            // 
            // ориентировочнаяНМЦКdecimalTextBox
            // 
            this.ориентировочнаяНМЦКdecimalTextBox.Location = new System.Drawing.Point(230, 75);
            this.ориентировочнаяНМЦКdecimalTextBox.MaximumSize = new System.Drawing.Size(150, 0);
            this.ориентировочнаяНМЦКdecimalTextBox.Name = "ориентировочнаяНМЦКdecimalTextBox";
            this.ориентировочнаяНМЦКdecimalTextBox.Size = new System.Drawing.Size(150, 20);
            this.ориентировочнаяНМЦКdecimalTextBox.StyleController = this.layoutControlRoot;
            this.ориентировочнаяНМЦКdecimalTextBox.TabIndex = 25;
            // 
            // формулаЦеныTextEdit
            // 
            this.формулаЦеныTextEdit.Location = new System.Drawing.Point(248, 51);
            this.формулаЦеныTextEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.формулаЦеныTextEdit.Name = "формулаЦеныTextEdit";
            this.формулаЦеныTextEdit.Size = new System.Drawing.Size(936, 20);
            this.формулаЦеныTextEdit.StyleController = this.layoutControlRoot;
            this.формулаЦеныTextEdit.TabIndex = 24;
            // 
            // указатьФормулуЦеныCheckEdit
            // 
            this.указатьФормулуЦеныCheckEdit.AutoSizeInLayoutControl = true;
            this.указатьФормулуЦеныCheckEdit.Location = new System.Drawing.Point(10, 51);
            this.указатьФормулуЦеныCheckEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.указатьФормулуЦеныCheckEdit.Name = "указатьФормулуЦеныCheckEdit";
            this.указатьФормулуЦеныCheckEdit.Properties.Caption = "Указать формулу цены";
            this.указатьФормулуЦеныCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.указатьФормулуЦеныCheckEdit.Size = new System.Drawing.Size(140, 19);
            this.указатьФормулуЦеныCheckEdit.StyleController = this.layoutControlRoot;
            this.указатьФормулуЦеныCheckEdit.TabIndex = 23;
            // 
            // невозможноОпределитьКоличествоCheckEdit
            // 
            this.невозможноОпределитьКоличествоCheckEdit.AutoSizeInLayoutControl = true;
            this.невозможноОпределитьКоличествоCheckEdit.Location = new System.Drawing.Point(280, 20);
            this.невозможноОпределитьКоличествоCheckEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.невозможноОпределитьКоличествоCheckEdit.Name = "невозможноОпределитьКоличествоCheckEdit";
            this.невозможноОпределитьКоличествоCheckEdit.Properties.Caption = "";
            this.невозможноОпределитьКоличествоCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.невозможноОпределитьКоличествоCheckEdit.Size = new System.Drawing.Size(19, 19);
            this.невозможноОпределитьКоличествоCheckEdit.StyleController = this.layoutControlRoot;
            this.невозможноОпределитьКоличествоCheckEdit.TabIndex = 21;
            // 
            // Статья42linkLabel
            // 
            this.Статья42linkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Статья42linkLabel.Location = new System.Drawing.Point(205, 12);
            this.Статья42linkLabel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Статья42linkLabel.Name = "Статья42linkLabel";
            this.Статья42linkLabel.Padding = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.Статья42linkLabel.Size = new System.Drawing.Size(71, 35);
            this.Статья42linkLabel.StyleController = this.layoutControlRoot;
            this.Статья42linkLabel.TabIndex = 22;
            this.Статья42linkLabel.TabStop = true;
            this.Статья42linkLabel.Tag = "ст.42 44-ФЗ";
            this.Статья42linkLabel.Text = "(ст. 42 44-ФЗ)";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemНеколичество,
            this.layoutControlItemНеколичествоLinkСт42,
            this.emptySpaceItemНеколичество,
            this.layoutControlItemУказатьФормулуЦены,
            this.layoutControlItemФормулаЦены,
            this.layoutControlItemНмцк,
            this.layoutControlItemTextBoxTruDescription,
            this.layoutControlItemОбъектыЗакупки});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1196, 710);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemНеколичество
            // 
            this.layoutControlItemНеколичество.BestFitWeight = 10;
            this.layoutControlItemНеколичество.Control = this.невозможноОпределитьКоличествоCheckEdit;
            this.layoutControlItemНеколичество.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemНеколичество.FillControlToClientArea = false;
            this.layoutControlItemНеколичество.Location = new System.Drawing.Point(268, 0);
            this.layoutControlItemНеколичество.Name = "layoutControlItemНеколичество";
            this.layoutControlItemНеколичество.Size = new System.Drawing.Size(23, 39);
            this.layoutControlItemНеколичество.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНеколичество.TextVisible = false;
            this.layoutControlItemНеколичество.TrimClientAreaToControl = false;
            // 
            // layoutControlItemНеколичествоLinkСт42
            // 
            this.layoutControlItemНеколичествоLinkСт42.Control = this.Статья42linkLabel;
            this.layoutControlItemНеколичествоLinkСт42.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemНеколичествоLinkСт42.FillControlToClientArea = false;
            this.layoutControlItemНеколичествоLinkСт42.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemНеколичествоLinkСт42.Name = "layoutControlItemНеколичествоLinkСт42";
            this.layoutControlItemНеколичествоLinkСт42.Size = new System.Drawing.Size(268, 39);
            this.layoutControlItemНеколичествоLinkСт42.Text = "Невозможно определить количество";
            this.layoutControlItemНеколичествоLinkСт42.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemНеколичествоLinkСт42.TextSize = new System.Drawing.Size(188, 13);
            this.layoutControlItemНеколичествоLinkСт42.TextToControlDistance = 5;
            // 
            // emptySpaceItemНеколичество
            // 
            this.emptySpaceItemНеколичество.AllowHotTrack = false;
            this.emptySpaceItemНеколичество.Location = new System.Drawing.Point(291, 0);
            this.emptySpaceItemНеколичество.Name = "emptySpaceItemНеколичество";
            this.emptySpaceItemНеколичество.Size = new System.Drawing.Size(885, 39);
            this.emptySpaceItemНеколичество.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemУказатьФормулуЦены
            // 
            this.layoutControlItemУказатьФормулуЦены.Control = this.указатьФормулуЦеныCheckEdit;
            this.layoutControlItemУказатьФормулуЦены.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemУказатьФормулуЦены.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItemУказатьФормулуЦены.Name = "layoutControlItemУказатьФормулуЦены";
            this.layoutControlItemУказатьФормулуЦены.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 2);
            this.layoutControlItemУказатьФормулуЦены.Size = new System.Drawing.Size(142, 24);
            this.layoutControlItemУказатьФормулуЦены.Text = "Указать формулу цены";
            this.layoutControlItemУказатьФормулуЦены.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemУказатьФормулуЦены.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemУказатьФормулуЦены.TextToControlDistance = 0;
            this.layoutControlItemУказатьФормулуЦены.TextVisible = false;
            // 
            // layoutControlItemФормулаЦены
            // 
            this.layoutControlItemФормулаЦены.Control = this.формулаЦеныTextEdit;
            this.layoutControlItemФормулаЦены.Location = new System.Drawing.Point(142, 39);
            this.layoutControlItemФормулаЦены.Name = "layoutControlItemФормулаЦены";
            this.layoutControlItemФормулаЦены.Size = new System.Drawing.Size(1034, 24);
            this.layoutControlItemФормулаЦены.Spacing = new DevExpress.XtraLayout.Utils.Padding(16, 0, 0, 0);
            this.layoutControlItemФормулаЦены.Text = "Формула цены";
            this.layoutControlItemФормулаЦены.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemФормулаЦены.TextSize = new System.Drawing.Size(73, 13);
            this.layoutControlItemФормулаЦены.TextToControlDistance = 5;
            // 
            // layoutControlItemНмцк
            // 
            this.layoutControlItemНмцк.Control = this.ориентировочнаяНМЦКdecimalTextBox;
            this.layoutControlItemНмцк.Location = new System.Drawing.Point(0, 63);
            this.layoutControlItemНмцк.Name = "layoutControlItemНмцк";
            this.layoutControlItemНмцк.Size = new System.Drawing.Size(1176, 24);
            this.layoutControlItemНмцк.Text = "Начальная максимальная цена контракта";
            this.layoutControlItemНмцк.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemНмцк.TextSize = new System.Drawing.Size(213, 13);
            this.layoutControlItemНмцк.TextToControlDistance = 5;
            // 
            // layoutControlItemTextBoxTruDescription
            // 
            this.layoutControlItemTextBoxTruDescription.Control = this.textBoxTruDescription;
            this.layoutControlItemTextBoxTruDescription.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItemTextBoxTruDescription.Name = "layoutControlItemTextBoxTruDescription";
            this.layoutControlItemTextBoxTruDescription.Size = new System.Drawing.Size(1176, 75);
            this.layoutControlItemTextBoxTruDescription.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItemTextBoxTruDescription.Text = "Описание (функциональные, технические и др. характеристики)";
            this.layoutControlItemTextBoxTruDescription.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTextBoxTruDescription.TextSize = new System.Drawing.Size(335, 13);
            // 
            // layoutControlItemОбъектыЗакупки
            // 
            this.layoutControlItemОбъектыЗакупки.Control = this.спецификацияЗакупкиListControl;
            this.layoutControlItemОбъектыЗакупки.Location = new System.Drawing.Point(0, 162);
            this.layoutControlItemОбъектыЗакупки.Name = "layoutControlItemОбъектыЗакупки";
            this.layoutControlItemОбъектыЗакупки.Size = new System.Drawing.Size(1176, 528);
            this.layoutControlItemОбъектыЗакупки.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemОбъектыЗакупки.TextVisible = false;
            // 
            // СпецификацияЗакупкаTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlRoot);
            this.Name = "СпецификацияЗакупкаTabPageControl";
            this.Size = new System.Drawing.Size(1196, 710);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTruDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ориентировочнаяНМЦКdecimalTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.формулаЦеныTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.указатьФормулуЦеныCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.невозможноОпределитьКоличествоCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеколичество)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеколичествоLinkСт42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеколичество)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУказатьФормулуЦены)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemФормулаЦены)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНмцк)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextBoxTruDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОбъектыЗакупки)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit невозможноОпределитьКоличествоCheckEdit;
        private DevExpress.XtraEditors.HyperlinkLabelControl Статья42linkLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНеколичество;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНеколичествоLinkСт42;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemНеколичество;
        private DevExpress.XtraEditors.CheckEdit указатьФормулуЦеныCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУказатьФормулуЦены;
        private DevExpress.XtraEditors.TextEdit формулаЦеныTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemФормулаЦены;
        private DevExpress.XtraEditors.TextEdit ориентировочнаяНМЦКdecimalTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНмцк;
        private DevExpress.XtraEditors.MemoEdit textBoxTruDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTextBoxTruDescription;
        private Costs.Presentation.View.ListControls.СпецификацияЗакупкиListControl спецификацияЗакупкиListControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОбъектыЗакупки;

    }
}
