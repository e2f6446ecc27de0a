namespace Costs.Presentation.Forms.Закупки.Извещения
{
    partial class ОбъектЗакупкиEditView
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            dialogDataSourceViewХарактеристики = new Mirivex.Controls.DialogDataSourceView();
            классификаторКодаSwitchControl = new View.Controls.КлассификаторКодаSwitchControl();
            единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
            memoEditНаименование = new DevExpress.XtraEditors.MemoEdit();
            textEditКоличество = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memoEditНаименование.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditКоличество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Location = new System.Drawing.Point(0, 316);
            buttonPanel.Size = new System.Drawing.Size(594, 45);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(dialogDataSourceViewХарактеристики);
            layoutControl1.Controls.Add(классификаторКодаSwitchControl);
            layoutControl1.Controls.Add(единицаИзмеренияLookupControl);
            layoutControl1.Controls.Add(memoEditНаименование);
            layoutControl1.Controls.Add(textEditКоличество);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(594, 316);
            layoutControl1.TabIndex = 1000;
            layoutControl1.Text = "layoutControl1";
            // 
            // dialogDataSourceViewХарактеристики
            // 
            dialogDataSourceViewХарактеристики.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            dialogDataSourceViewХарактеристики.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dialogDataSourceViewХарактеристики.Description = "";
            dialogDataSourceViewХарактеристики.Location = new System.Drawing.Point(12, 219);
            dialogDataSourceViewХарактеристики.MinimumSize = new System.Drawing.Size(250, 61);
            dialogDataSourceViewХарактеристики.Name = "dialogDataSourceViewХарактеристики";
            dialogDataSourceViewХарактеристики.Size = new System.Drawing.Size(570, 85);
            dialogDataSourceViewХарактеристики.TabIndex = 9;
            // 
            // классификаторКодаSwitchControl
            // 
            классификаторКодаSwitchControl.EnableIXtraResizeableControlInterfaceProxy = false;
            классификаторКодаSwitchControl.Location = new System.Drawing.Point(12, 158);
            классификаторКодаSwitchControl.Margin = new System.Windows.Forms.Padding(0);
            классификаторКодаSwitchControl.MinimumSize = new System.Drawing.Size(0, 57);
            классификаторКодаSwitchControl.Name = "классификаторКодаSwitchControl";
            классификаторКодаSwitchControl.Size = new System.Drawing.Size(570, 57);
            классификаторКодаSwitchControl.TabIndex = 8;
            классификаторКодаSwitchControl.КТРУPresenterCreator = null;
            классификаторКодаSwitchControl.ОКПД2PresenterCreator = null;
            // 
            // единицаИзмеренияLookupControl
            // 
            единицаИзмеренияLookupControl.CanSelectParents = false;
            единицаИзмеренияLookupControl.Location = new System.Drawing.Point(114, 132);
            единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(0, 20);
            единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
            единицаИзмеренияLookupControl.NodeEqualityComparer = null;
            единицаИзмеренияLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            единицаИзмеренияLookupControl.SelectedValue = null;
            единицаИзмеренияLookupControl.Size = new System.Drawing.Size(468, 22);
            единицаИзмеренияLookupControl.TabIndex = 6;
            единицаИзмеренияLookupControl.TreeNodesEmbedder = null;
            // 
            // memoEditНаименование
            // 
            memoEditНаименование.Location = new System.Drawing.Point(114, 12);
            memoEditНаименование.Name = "memoEditНаименование";
            memoEditНаименование.Size = new System.Drawing.Size(468, 92);
            memoEditНаименование.StyleController = layoutControl1;
            memoEditНаименование.TabIndex = 5;
            // 
            // textEditКоличество
            // 
            textEditКоличество.Location = new System.Drawing.Point(114, 108);
            textEditКоличество.Name = "textEditКоличество";
            textEditКоличество.Size = new System.Drawing.Size(468, 20);
            textEditКоличество.StyleController = layoutControl1;
            textEditКоличество.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem5, layoutControlItem6 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(594, 316);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEditКоличество;
            layoutControlItem1.Location = new System.Drawing.Point(0, 96);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(574, 24);
            layoutControlItem1.Text = "Количество";
            layoutControlItem1.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = memoEditНаименование;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(574, 96);
            layoutControlItem2.Text = "Наименование";
            layoutControlItem2.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = единицаИзмеренияLookupControl;
            layoutControlItem3.Location = new System.Drawing.Point(0, 120);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(574, 26);
            layoutControlItem3.Text = "Единица измерения";
            layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = классификаторКодаSwitchControl;
            layoutControlItem5.Location = new System.Drawing.Point(0, 146);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(574, 61);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = dialogDataSourceViewХарактеристики;
            layoutControlItem6.Location = new System.Drawing.Point(0, 207);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(574, 89);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // ОбъектЗакупкиEditView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(594, 361);
            Controls.Add(layoutControl1);
            Name = "ОбъектЗакупкиEditView";
            OKVisible = true;
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memoEditНаименование.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditКоличество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MemoEdit memoEditНаименование;
        private DevExpress.XtraEditors.TextEdit textEditКоличество;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private View.Controls.КлассификаторКодаSwitchControl классификаторКодаSwitchControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private Mirivex.Controls.DialogDataSourceView dialogDataSourceViewХарактеристики;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
