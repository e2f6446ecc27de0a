namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНеустойки
{
    public partial class СуммыУменьшенияНаНеустойкиGrid : DevExpress.XtraEditors.XtraUserControl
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
            this.editableDXGridView = new Mirivex.Controls.EditableDxGrid.EditableDXGridView();
            this.SuspendLayout();
            // 
            // editableDXGridView
            // 
            this.editableDXGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editableDXGridView.Location = new System.Drawing.Point(0, 0);
            this.editableDXGridView.Name = "editableDXGridView";
            this.editableDXGridView.RowAutoHeight = false;
            this.editableDXGridView.ShowGroupPanel = false;
            this.editableDXGridView.Size = new System.Drawing.Size(687, 373);
            this.editableDXGridView.TabIndex = 0;
            // 
            // СуммыУменьшенияНаНеустойкиGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editableDXGridView);
            this.Name = "СуммыУменьшенияНаНеустойкиGrid";
            this.Size = new System.Drawing.Size(687, 373);
            this.ResumeLayout(false);

        }

        #endregion

        private Mirivex.Controls.EditableDxGrid.EditableDXGridView editableDXGridView;
    }
}
