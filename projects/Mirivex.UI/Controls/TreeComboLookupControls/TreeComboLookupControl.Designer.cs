namespace Mirivex.Controls.TreeComboLookupControls
{
	partial class TreeComboLookupControl<T> where T : class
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.treeComboControl1 = new TreeComboControl<T> ();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // treeComboControl1
            // 
            this.treeComboControl1.Location = new System.Drawing.Point(0, 0);
            this.treeComboControl1.Name = "treeComboControl1";
            this.treeComboControl1.Size = new System.Drawing.Size(121, 21);
            this.treeComboControl1.TabIndex = 0;
            this.treeComboControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // TreeComboLookupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeComboControl1);
            this.errorProvider.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Name = "TreeComboLookupControl";
            this.Size = new System.Drawing.Size(381, 20);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private TreeComboControl<T> treeComboControl1;
	}
}
