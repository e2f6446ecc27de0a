namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
    partial class КонкурсКритерииОценкиControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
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
            layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            конкурсКритерииОценкиListControl = new КонкурсКритерииОценкиListControl();
            checkEditКонсультации = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlRoot).BeginInit();
            layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditКонсультации.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControlRoot
            // 
            layoutControlRoot.Controls.Add(конкурсКритерииОценкиListControl);
            layoutControlRoot.Controls.Add(checkEditКонсультации);
            layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlRoot.Location = new System.Drawing.Point(0, 0);
            layoutControlRoot.Name = "layoutControlRoot";
            layoutControlRoot.OptionsView.UseDefaultDragAndDropRendering = false;
            layoutControlRoot.Root = layoutControlGroup1;
            layoutControlRoot.Size = new System.Drawing.Size(849, 461);
            layoutControlRoot.TabIndex = 0;
            layoutControlRoot.Text = "layoutControl1";
            // 
            // конкурсКритерииОценкиListControl
            // 
            конкурсКритерииОценкиListControl.AddActionSupported = true;
            конкурсКритерииОценкиListControl.AddCopyActionSupported = true;
            конкурсКритерииОценкиListControl.DeleteActionSupported = true;
            конкурсКритерииОценкиListControl.Location = new System.Drawing.Point(2, 45);
            конкурсКритерииОценкиListControl.MinimumSize = new System.Drawing.Size(303, 65);
            конкурсКритерииОценкиListControl.Name = "конкурсКритерииОценкиListControl";
            конкурсКритерииОценкиListControl.OpenActionSupported = true;
            конкурсКритерииОценкиListControl.Size = new System.Drawing.Size(845, 404);
            конкурсКритерииОценкиListControl.TabIndex = 6;
            конкурсКритерииОценкиListControl.УсловноеФорматированиеVisible = true;
            // 
            // checkEditКонсультации
            // 
            checkEditКонсультации.Location = new System.Drawing.Point(12, 12);
            checkEditКонсультации.Name = "checkEditКонсультации";
            checkEditКонсультации.Properties.Caption = "Предусмотрено выполнение НИОКР и оказание консультационных услуг";
            checkEditКонсультации.Size = new System.Drawing.Size(835, 19);
            checkEditКонсультации.StyleController = layoutControlRoot;
            checkEditКонсультации.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, emptySpaceItem2, layoutControlItem3 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            layoutControlGroup1.Size = new System.Drawing.Size(849, 461);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = checkEditКонсультации;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            layoutControlItem2.Size = new System.Drawing.Size(849, 23);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 23);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(849, 10);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = конкурсКритерииОценкиListControl;
            layoutControlItem3.Location = new System.Drawing.Point(0, 33);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(849, 408);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // КонкурсКритерииОценкиControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControlRoot);
            Name = "КонкурсКритерииОценкиControl";
            Size = new System.Drawing.Size(849, 461);
            ((System.ComponentModel.ISupportInitialize)layoutControlRoot).EndInit();
            layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditКонсультации.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        internal DevExpress.XtraEditors.CheckEdit checkEditКонсультации;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        internal КонкурсКритерииОценкиListControl конкурсКритерииОценкиListControl;
    }
}
