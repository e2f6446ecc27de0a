#pragma warning disable 1591

namespace Costs.Presentation.Forms.Аналитики.АнализПоставок
{
	partial class АналитикаПоПоставкеView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.годЗаказчикFilterView1 = new Costs.Presentation.View.ГодЗаказчикFilterControl();
            this.SuspendLayout();
            // 
            // mirivexGroupList1
            // 
            this.mirivexGroupList1.Location = new System.Drawing.Point( 0, 61 );
            this.mirivexGroupList1.Size = new System.Drawing.Size( 766, 331 );
            // 
            // годЗаказчикFilterView1
            // 
            this.годЗаказчикFilterView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.годЗаказчикFilterView1.Location = new System.Drawing.Point( 0, 31 );
            this.годЗаказчикFilterView1.MaximumSize = new System.Drawing.Size( 99999, 30 );
            this.годЗаказчикFilterView1.MinimumSize = new System.Drawing.Size( 0, 30 );
            this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
            this.годЗаказчикFilterView1.Size = new System.Drawing.Size( 766, 30 );
            this.годЗаказчикFilterView1.TabIndex = 59;
            // 
            // АналитикаПоПоставкеView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 766, 392 );
            this.Controls.Add( this.годЗаказчикFilterView1 );
            this.Name = "АналитикаПоПоставкеView";
            this.Text = "Анализ поставок";
            this.Controls.SetChildIndex( this.годЗаказчикFilterView1, 0 );
            this.Controls.SetChildIndex( this.mirivexGroupList1, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

		}

		#endregion

        private Costs.Presentation.View.ГодЗаказчикFilterControl годЗаказчикFilterView1;
    }
}

#pragma warning restore 1591
