namespace Mirivex.Controls
{
    partial class DependenciesView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DependenciesView));
            buttonPanel = new DevExpress.XtraEditors.PanelControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            labelCaption = new DevExpress.XtraEditors.LabelControl();
            treeList = new DevExpress.XtraTreeList.TreeList();
            treeListColumnCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnClassName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            depRecordBindingSource = new System.Windows.Forms.BindingSource();
            imageList = new System.Windows.Forms.ImageList();
            ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
            buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)treeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)depRecordBindingSource).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(layoutControl1);
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 322);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new System.Drawing.Size(646, 53);
            buttonPanel.TabIndex = 6;
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(cancelButton);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 2);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup2;
            layoutControl1.Size = new System.Drawing.Size(642, 49);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.AutoWidthInLayoutControl = true;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.ImageOptions.Image = Costs.Controls.Properties.Resources.cancel;
            cancelButton.Location = new System.Drawing.Point(530, 9);
            cancelButton.MaximumSize = new System.Drawing.Size(100, 30);
            cancelButton.MinimumSize = new System.Drawing.Size(100, 30);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(100, 30);
            cancelButton.StyleController = layoutControl1;
            cancelButton.TabIndex = 0;
            cancelButton.Text = "Закрыть";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, emptySpaceItem1 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 7, 7);
            layoutControlGroup2.Size = new System.Drawing.Size(642, 49);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = cancelButton;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(518, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(104, 34);
            layoutControlItem3.MinSize = new System.Drawing.Size(104, 34);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(104, 35);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(518, 35);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // labelCaption
            // 
            labelCaption.Appearance.Image = Costs.Controls.Properties.Resources.checklist;
            labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelCaption.Appearance.Options.UseImage = true;
            labelCaption.Appearance.Options.UseImageAlign = true;
            labelCaption.Appearance.Options.UseTextOptions = true;
            labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            labelCaption.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            labelCaption.IndentBetweenImageAndText = 7;
            labelCaption.Location = new System.Drawing.Point(0, 0);
            labelCaption.Name = "labelCaption";
            labelCaption.Size = new System.Drawing.Size(646, 43);
            labelCaption.TabIndex = 7;
            labelCaption.Text = "Зависимости";
            // 
            // treeList
            // 
            treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnCategory, treeListColumnName, treeListColumnClassName, treeListColumnId });
            treeList.Cursor = System.Windows.Forms.Cursors.Default;
            treeList.DataSource = depRecordBindingSource;
            treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList.KeyFieldName = "Id";
            treeList.Location = new System.Drawing.Point(0, 43);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.PopulateServiceColumns = true;
            treeList.OptionsView.ShowIndicator = false;
            treeList.ParentFieldName = "ParentId";
            treeList.SelectImageList = imageList;
            treeList.Size = new System.Drawing.Size(646, 279);
            treeList.TabIndex = 12;
            // 
            // treeListColumnCategory
            // 
            treeListColumnCategory.Caption = "Категория";
            treeListColumnCategory.FieldName = "Id.Category";
            treeListColumnCategory.Name = "treeListColumnCategory";
            treeListColumnCategory.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnName
            // 
            treeListColumnName.Caption = "Объект";
            treeListColumnName.FieldName = "Name";
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.OptionsColumn.ReadOnly = true;
            treeListColumnName.SortOrder = System.Windows.Forms.SortOrder.Descending;
            treeListColumnName.Visible = true;
            treeListColumnName.VisibleIndex = 0;
            treeListColumnName.Width = 353;
            // 
            // treeListColumnClassName
            // 
            treeListColumnClassName.Caption = "Класс объекта";
            treeListColumnClassName.FieldName = "Id.FriendlyClassName";
            treeListColumnClassName.Name = "treeListColumnClassName";
            treeListColumnClassName.OptionsColumn.ReadOnly = true;
            treeListColumnClassName.RowIndex = 1;
            treeListColumnClassName.Visible = true;
            treeListColumnClassName.VisibleIndex = 1;
            treeListColumnClassName.Width = 225;
            // 
            // treeListColumnId
            // 
            treeListColumnId.Caption = "Ключ";
            treeListColumnId.FieldName = "Id.Id";
            treeListColumnId.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Right;
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnId.OptionsColumn.FixedWidth = true;
            treeListColumnId.OptionsColumn.ReadOnly = true;
            treeListColumnId.Visible = true;
            treeListColumnId.VisibleIndex = 2;
            treeListColumnId.Width = 50;
            // 
            // depRecordBindingSource
            // 
            depRecordBindingSource.DataSource = typeof(DepRecord);
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "Open_16x16.png");
            imageList.Images.SetKeyName(1, "New_16x16.png");
            // 
            // DependenciesView
            // 
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(646, 375);
            Controls.Add(treeList);
            Controls.Add(labelCaption);
            Controls.Add(buttonPanel);
            Name = "DependenciesView";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Зависимости";
            MinimumSize = new System.Drawing.Size(550, 400);
            ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
            buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)treeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)depRecordBindingSource).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl buttonPanel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnClassName;
        private System.Windows.Forms.BindingSource depRecordBindingSource;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private System.Windows.Forms.ImageList imageList;
    }
}
