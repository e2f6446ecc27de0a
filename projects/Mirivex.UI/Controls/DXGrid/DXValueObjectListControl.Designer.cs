using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mirivex.Controls.DXGrid
{
    public partial class DXValueObjectListControl<T>
    {
        private IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.dxGridView.Location = new System.Drawing.Point(0, 31);
            this.dxGridView.Size = new System.Drawing.Size(424, 232);
            this.dxGridView.TopBarVisible = false;
            this.dxGridView.DoubleClicked += DXGridViewDoubleClicked;
            // 
            // DXValueObjectListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DXValueObjectListControl";
            this.Controls.SetChildIndex(this.dxGridView, 0);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
