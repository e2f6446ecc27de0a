namespace Costs.Presentation.Forms.Закупки.Извещения.ПредоставлениеДок
{
    public class ПредоставлениеДокTabPageControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Свойства и методы извлечения контролов


        public DevExpress.XtraEditors.CheckEdit ПредоставлятьДокументацию
        {
            get
            {
                return this.предоставлятьДокументациюCheckEdit;
            }
        }

        public Presentation.View.Editors.КонкурснаяДокументацияControl КонкурснаяДокументация
        {
            get
            {
                return this.конкурснаяДокументацияControl;
            }
        }

        #endregion

        #region Конструктор

        public ПредоставлениеДокTabPageControl()
        {
            InitializeComponent();
        } 
        #endregion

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
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.конкурснаяДокументацияControl = new Presentation.View.Editors.КонкурснаяДокументацияControl();
            this.предоставлятьДокументациюCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.предоставлятьДокументациюCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // конкурснаяДокументацияControl
            // 
            this.конкурснаяДокументацияControl.AutoScroll = true;
            this.конкурснаяДокументацияControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.конкурснаяДокументацияControl.Location = new System.Drawing.Point(0, 20);
            this.конкурснаяДокументацияControl.Margin = new System.Windows.Forms.Padding(4);
            this.конкурснаяДокументацияControl.Name = "конкурснаяДокументацияControl";
            this.конкурснаяДокументацияControl.Size = new System.Drawing.Size(1147, 554);
            this.конкурснаяДокументацияControl.TabIndex = 113;
            // 
            // предоставлятьДокументациюCheckEdit
            // 
            this.предоставлятьДокументациюCheckEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.предоставлятьДокументациюCheckEdit.Location = new System.Drawing.Point(0, 0);
            this.предоставлятьДокументациюCheckEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.предоставлятьДокументациюCheckEdit.Name = "предоставлятьДокументациюCheckEdit";
            this.предоставлятьДокументациюCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.предоставлятьДокументациюCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.предоставлятьДокументациюCheckEdit.Properties.Caption = "Предоставлять конкурсную документацию";
            this.предоставлятьДокументациюCheckEdit.Size = new System.Drawing.Size(1147, 20);
            this.предоставлятьДокументациюCheckEdit.TabIndex = 112;
            // 
            // ПредоставлениеДокTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.конкурснаяДокументацияControl);
            this.Controls.Add(this.предоставлятьДокументациюCheckEdit);
            this.Name = "ПредоставлениеДокTabPageControl";
            this.Size = new System.Drawing.Size(1147, 574);
            ((System.ComponentModel.ISupportInitialize)(this.предоставлятьДокументациюCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Presentation.View.Editors.КонкурснаяДокументацияControl конкурснаяДокументацияControl;
        private DevExpress.XtraEditors.CheckEdit предоставлятьДокументациюCheckEdit;
    }
}
