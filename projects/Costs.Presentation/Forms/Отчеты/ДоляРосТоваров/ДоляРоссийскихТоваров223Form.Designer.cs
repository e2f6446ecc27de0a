namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров
{
    partial class ДоляРоссийскихТоваров223Form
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
            this.доляРоссийскихТоваровControl = new ДоляРоссийскихТоваровControl();
            this.SuspendLayout();
            // 
            // доляРоссийскихТоваровControl
            // 
            this.доляРоссийскихТоваровControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.доляРоссийскихТоваровControl.Location = new System.Drawing.Point(0, 0);
            this.доляРоссийскихТоваровControl.Name = "доляРоссийскихТоваровControl";
            this.доляРоссийскихТоваровControl.Size = new System.Drawing.Size(800, 450);
            this.доляРоссийскихТоваровControl.TabIndex = 0;
            this.доляРоссийскихТоваровControl.ПечатнаяФормаButtonVisible = false;
            // 
            // ДоляРоссийскихТоваров223Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.доляРоссийскихТоваровControl);
            this.Name = "ДоляРоссийскихТоваров223Form";
            this.Text = "";
            this.ResumeLayout(false);
        }

        private ДоляРоссийскихТоваровControl доляРоссийскихТоваровControl;
    }
}
