namespace Costs.Presentation.Forms.СправочникКТРУ
{
    partial class КТРУFilterListControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlFilteredResults = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.классификаторНаименованиеTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.классификаторКодTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ктруФильтрыХарактеристикPanel1 = new Costs.Presentation.Forms.СправочникКТРУ.КТРУФильтрыХарактеристикPanel();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFilteredResults)).BeginInit();
            this.layoutControlFilteredResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.классификаторНаименованиеTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.классификаторКодTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControlFilteredResults
            // 
            this.layoutControlFilteredResults.Controls.Add(this.классификаторНаименованиеTextEdit);
            this.layoutControlFilteredResults.Controls.Add(this.классификаторКодTextEdit);
            this.layoutControlFilteredResults.Controls.Add(this.treeList);
            this.layoutControlFilteredResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlFilteredResults.Location = new System.Drawing.Point(0, 0);
            this.layoutControlFilteredResults.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlFilteredResults.Name = "layoutControlFilteredResults";
            this.layoutControlFilteredResults.Root = this.layoutControlGroup1;
            this.layoutControlFilteredResults.Size = new System.Drawing.Size(539, 550);
            this.layoutControlFilteredResults.TabIndex = 0;
            this.layoutControlFilteredResults.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(518, 551);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(492, 497);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.классификаторКодTextEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 497);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(325, 28);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(325, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(325, 28);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Классификатор:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(95, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.классификаторНаименованиеTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(325, 497);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(56, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(167, 28);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // классификаторНаименованиеTextEdit
            // 
            this.классификаторНаименованиеTextEdit.Location = new System.Drawing.Point(341, 513);
            this.классификаторНаименованиеTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.классификаторНаименованиеTextEdit.Name = "классификаторНаименованиеTextEdit";
            this.классификаторНаименованиеTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.классификаторНаименованиеTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.классификаторНаименованиеTextEdit.Properties.ReadOnly = true;
            this.классификаторНаименованиеTextEdit.Size = new System.Drawing.Size(161, 22);
            this.классификаторНаименованиеTextEdit.StyleController = this.layoutControlFilteredResults;
            this.классификаторНаименованиеTextEdit.TabIndex = 6;
            // 
            // классификаторКодTextEdit
            // 
            this.классификаторКодTextEdit.Location = new System.Drawing.Point(114, 513);
            this.классификаторКодTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.классификаторКодTextEdit.MinimumSize = new System.Drawing.Size(215, 20);
            this.классификаторКодTextEdit.Name = "классификаторКодTextEdit";
            this.классификаторКодTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.классификаторКодTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.классификаторКодTextEdit.Properties.ReadOnly = true;
            this.классификаторКодTextEdit.Size = new System.Drawing.Size(221, 22);
            this.классификаторКодTextEdit.StyleController = this.layoutControlFilteredResults;
            this.классификаторКодTextEdit.TabIndex = 5;
            // 
            // treeList
            // 
            this.treeList.ActiveFilterEnabled = false;
            this.treeList.DataSource = null;
            this.treeList.KeyFieldName = "";
            this.treeList.Location = new System.Drawing.Point(16, 16);
            this.treeList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeList.MinimumSize = new System.Drawing.Size(0, 491);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.Size = new System.Drawing.Size(486, 491);
            this.treeList.TabIndex = 4;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.ктруФильтрыХарактеристикPanel1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControlFilteredResults);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(933, 550);
            this.splitContainerControl1.SplitterPosition = 388;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // ктруФильтрыХарактеристикPanel1
            // 
            this.ктруФильтрыХарактеристикPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ктруФильтрыХарактеристикPanel1.Location = new System.Drawing.Point(0, 0);
            this.ктруФильтрыХарактеристикPanel1.Name = "ктруФильтрыХарактеристикPanel1";
            this.ктруФильтрыХарактеристикPanel1.ShowStars = true;
            this.ктруФильтрыХарактеристикPanel1.Size = new System.Drawing.Size(388, 550);
            this.ктруФильтрыХарактеристикPanel1.TabIndex = 0;
            // 
            // КТРУFilterListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "КТРУFilterListControl";
            this.Size = new System.Drawing.Size(933, 550);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFilteredResults)).EndInit();
            this.layoutControlFilteredResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.классификаторНаименованиеTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.классификаторКодTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControlFilteredResults;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit классификаторНаименованиеTextEdit;
        private DevExpress.XtraEditors.TextEdit классификаторКодTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private КТРУФильтрыХарактеристикPanel ктруФильтрыХарактеристикPanel1;
    }
}
