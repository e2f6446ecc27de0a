using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Controls;
using Mirivex.Domain;

namespace Costs.Presentation.View.Dictionary {
    /// <summary>
    /// Интерфейс получения списка статей бюджета
    /// </summary>
    public class СтатьяDictionaryView : DictionaryTreeView, Mirivex.UICommon.IDictionaryTreeView<Costs.Domain.Статья> {
        public СтатьяDictionaryView() {
            InitializeComponent();
        }

        protected override IEnumerable<IEntity> SortEntities(IEnumerable<IEntity> entities) {
            return entities.Cast<Costs.Domain.Статья>()
                .OrderBy(x => x, new HierarchyLevelComparer<Costs.Domain.Статья>())
                .ThenBy(x => x.Код)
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
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).BeginInit();
            this.SuspendLayout();
            //
            // panelControl1
            //
            this.panelControl1.Size = new System.Drawing.Size(607, 332);
            //
            // СтатьяDictionaryView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 399);
            this.Name = "СтатьяDictionaryView";
            this.Text = "Статьи";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.IContainer components;
    }
}
