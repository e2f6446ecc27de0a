namespace Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам
{
    partial class АналитикаПоОплатамView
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.годЗаказчикFilterView1 = new Costs.Presentation.View.ГодЗаказчикFilterControl();
            this.SuspendLayout();
            // 
            // mirivexGroupList1
            // 
            this.mirivexGroupList1.Location = new System.Drawing.Point(0, 61);
            this.mirivexGroupList1.Margin = new System.Windows.Forms.Padding(0);
            this.mirivexGroupList1.Size = new System.Drawing.Size(691, 533);
            // 
            // годЗаказчикFilterView1
            // 
            this.годЗаказчикFilterView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.годЗаказчикFilterView1.Location = new System.Drawing.Point(0, 31);
            this.годЗаказчикFilterView1.MaximumSize = new System.Drawing.Size(99999, 30);
            this.годЗаказчикFilterView1.MinimumSize = new System.Drawing.Size(0, 30);
            this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
            this.годЗаказчикFilterView1.Size = new System.Drawing.Size(691, 30);
            this.годЗаказчикFilterView1.TabIndex = 0;
            // 
            // АналитикаПоОплатамView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 594);
            this.Controls.Add(this.годЗаказчикFilterView1);
            this.Name = "АналитикаПоОплатамView";
            this.Text = "Анализ оплат";
            this.Controls.SetChildIndex(this.годЗаказчикFilterView1, 0);
            this.Controls.SetChildIndex(this.mirivexGroupList1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Costs.Presentation.View.ГодЗаказчикFilterControl годЗаказчикFilterView1;




    }
}
