namespace Costs.Controls {

	partial class LabelHintControl {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelHintControl));
			this.labelControl = new DevExpress.XtraEditors.LabelControl();
			this.hintButton = new Mirivex.Controls.HintButton();
			this.SuspendLayout();
			// 
			// labelControl
			// 
			this.labelControl.Location = new System.Drawing.Point(0, 3);
			this.labelControl.Name = "labelControl";
			this.labelControl.Size = new System.Drawing.Size(22, 13);
			this.labelControl.TabIndex = 0;
			this.labelControl.Text = "Text";
			// 
			// hintButton
			// 
			this.hintButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton.BackgroundImage")));
			this.hintButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.hintButton.CausesValidation = false;
			this.hintButton.Location = new System.Drawing.Point(31, -2);
			this.hintButton.MaximumSize = new System.Drawing.Size(22, 22);
			this.hintButton.MinimumSize = new System.Drawing.Size(22, 22);
			this.hintButton.Name = "hintButton";
			this.hintButton.Size = new System.Drawing.Size(22, 22);
			this.hintButton.SuperTip = null;
			this.hintButton.TabIndex = 1;
			// 
			// LabelHintControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.hintButton);
			this.Controls.Add(this.labelControl);
			this.Name = "LabelHintControl";
			this.Size = new System.Drawing.Size(181, 90);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl labelControl;
		private Mirivex.Controls.HintButton hintButton;
	}
}
