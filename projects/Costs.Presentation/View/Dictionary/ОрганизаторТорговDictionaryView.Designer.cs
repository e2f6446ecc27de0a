using Mirivex.Controls.GroupList;
using JetBrains.Annotations;

namespace Costs.Presentation.View.Dictionary {
    /// <summary>
    /// Интерфейс получения списка органиаторов торгов
    /// </summary>
    public class ОрганизаторТорговDictionaryView : Mirivex.Controls.SimpleDxGridDictionaryView<Domain.ОрганизаторТоргов> {
        public ОрганизаторТорговDictionaryView()
        {
            InitializeComponent();
        }

        protected override ColumnBuilder<Domain.ОрганизаторТоргов> CreateColumnBuilder() {
            return
                new ColumnBuilder<Domain.ОрганизаторТоргов>()
                    .String("Наименование", x => x.Наименование)
                    .String("ИНН", x => x.ИНН)
                    .String("КПП", x => x.КПП)
                    .String("Уникальный учетный номер организации", x => x.РеестровыйНомерВСПЗ)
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
            pGridView.Size = new System.Drawing.Size(581, 241);
            // 
            // panelControl1
            // 
            panelControl1.Size = new System.Drawing.Size(585, 245);
            // 
            // ОрганизаторТорговDictionaryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(589, 312);
            MinimumSize = new System.Drawing.Size(600, 350);
            Name = "ОрганизаторТорговDictionaryView";
            Text = "Организаторы торгов";
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(contextMenuStrip)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.IContainer components;
    }
}
