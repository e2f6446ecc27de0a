using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
	partial class ValueObjectReadOnlyListControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueObjectReadOnlyListControl));
			this.peGridView = new PGridView();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.openButton = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// peGridView
			// 
			this.peGridView.ConfigAttributeName = null;
			this.peGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.peGridView.GroupSectionBrush = null;
			this.peGridView.GroupSectionTextBrush = null;
			this.peGridView.Location = new System.Drawing.Point(0, 27);
			this.peGridView.Margin = new System.Windows.Forms.Padding(5);
			this.peGridView.MultiSelect = false;
			this.peGridView.Name = "peGridView";
			this.peGridView.OlapMode = false;
			this.peGridView.ShowColumnsSection = false;
			this.peGridView.ShowCustomizeSection = true;
			this.peGridView.Size = new System.Drawing.Size(583, 394);
			this.peGridView.TabIndex = 0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openButton});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(583, 27);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// openButton
			// 
			this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("openButton.Image")));
			this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openButton.Name = "openButton";
			this.openButton.Size = new System.Drawing.Size(87, 24);
			this.openButton.Text = "Открыть";
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
			// 
			// ValueObjectReadOnlyListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.peGridView);
			this.Controls.Add(this.toolStrip1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ValueObjectReadOnlyListControl";
			this.Size = new System.Drawing.Size(583, 421);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected PGridView peGridView;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton openButton;
	}
}
