namespace Costs.Presentation.Forms.Закупки.Контракты
{
    partial class ЭтапыВКонтрактеControl
    {
        #region Код, созданный конструктором компонентов

        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Mirivex.Controls.EditableDxGrid.EditableDXGridView ЭтапыИсполненияGridView => this.этапыDXGridView;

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

        private void InitializeComponent()
        {
            this.этапыDXGridView = new Mirivex.Controls.EditableDxGrid.EditableDXGridView();
            this.gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            // 
            // этапыDXGridView
            // 
            this.этапыDXGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.этапыDXGridView.Location = new System.Drawing.Point(0, 0);
            this.этапыDXGridView.Name = "этапыDXGridView";
            this.этапыDXGridView.ShowGroupPanel = false;
            this.этапыDXGridView.Size = new System.Drawing.Size(381, 405);
            this.этапыDXGridView.TabIndex = 14;
            // 
            // gridColumn
            // 
            this.gridColumn.Caption = "Окончание этапа";
            this.gridColumn.Name = "gridColumn";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Начало этапа";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // ПериодИсполненияControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.этапыDXGridView);
            this.Name = "ПериодИсполненияControl";
            this.Size = new System.Drawing.Size(381, 405);
            this.ResumeLayout(false);

        }

        #endregion

        private Mirivex.Controls.EditableDxGrid.EditableDXGridView этапыDXGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
