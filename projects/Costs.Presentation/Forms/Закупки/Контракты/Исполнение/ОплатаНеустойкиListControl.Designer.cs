using System.ComponentModel;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    partial class ОплатаНеустойкиListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ОплатаНеустойкиListControl";
            ResumeLayout(false);
        }

        #endregion
    }
}
