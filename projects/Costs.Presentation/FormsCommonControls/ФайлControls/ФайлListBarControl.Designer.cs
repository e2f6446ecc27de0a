namespace Costs.Presentation.FormsCommonControls.ФайлControls
{
    partial class ФайлListBarControl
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

        private void InitializeComponent()
        {
            this.editBar = new Costs.Controls.ToolBars.EditBar();
            this.файлListControl = new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControl();
            this.SuspendLayout();
            // 
            // editBar
            // 
            this.editBar.DeleteEnabled = true;
            this.editBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.editBar.Location = new System.Drawing.Point(0, 0);
            this.editBar.MaximumSize = new System.Drawing.Size(0, 31);
            this.editBar.MinimumSize = new System.Drawing.Size(0, 31);
            this.editBar.Name = "editBar";
            this.editBar.OpenEnabled = true;
            this.editBar.Size = new System.Drawing.Size(335, 31);
            this.editBar.TabIndex = 0;
            // 
            // файлListControl
            // 
            this.файлListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.файлListControl.Location = new System.Drawing.Point(0, 31);
            this.файлListControl.Name = "файлListControl";
            this.файлListControl.Size = new System.Drawing.Size(335, 323);
            this.файлListControl.TabIndex = 1;
            this.файлListControl.ТипVisible = false;
            // 
            // ФайлListBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.файлListControl);
            this.Controls.Add(this.editBar);
            this.Name = "ФайлListBarControl";
            this.Size = new System.Drawing.Size(335, 354);
            this.ResumeLayout(false);
        }

        private Costs.Controls.ToolBars.EditBar editBar;
    }
}
