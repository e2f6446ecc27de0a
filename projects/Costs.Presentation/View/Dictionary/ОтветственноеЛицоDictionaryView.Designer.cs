using Mirivex.Controls.GroupList;
using JetBrains.Annotations;

namespace Costs.Presentation.View.Dictionary {
    /// <summary>
    /// Интерфейс получения списка ответственных лиц
    /// </summary>
    public class ОтветственноеЛицоDictionaryView : Mirivex.Controls.SimpleDxGridDictionaryView<Domain.Справочники.ОтветственноеЛицо> {
        public ОтветственноеЛицоDictionaryView()
        {
            InitializeComponent();
        }

        protected override ColumnBuilder<Domain.Справочники.ОтветственноеЛицо> CreateColumnBuilder() {
            return
                new ColumnBuilder<Domain.Справочники.ОтветственноеЛицо>()
                    .StartCategory("ФИО")
                    .String("Фамилия", x => x.Фамилия)
                    .String("Имя", x => x.Имя)
                    .String("Отчество", x => x.Отчество)
                    .StartCategory("Связь")
                    .String("Телефон", x => x.Телефон)
                    .String("Электронная почта", x => x.ЭлектроннаяПочта)
                    .String("Факс", x => x.Факс)
                    .StartCategory("Разное")
                    .String("Должность", x => x.Должность)
                    .String("Комментарий", x => x.Комментарий)
                ;
        }

        [UsedImplicitly]
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(contextMenuStrip)).BeginInit();
            SuspendLayout();
            // 
            // gridView
            // 
            pGridView.Size = new System.Drawing.Size(706, 286);
            // 
            // panelControl1
            // 
            panelControl1.Size = new System.Drawing.Size(710, 290);
            // 
            // ОтветственноеЛицоDictionaryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(714, 359);
            MinimumSize = new System.Drawing.Size(730, 397);
            Name = "ОтветственноеЛицоDictionaryView";
            Text = "Ответственные лица";
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(contextMenuStrip)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.IContainer components;
    }
}
