namespace Mirivex.Controls
{
	partial class LookupWithoutComboControlRed
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.lookupButton = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.textEdit = new DevExpress.XtraEditors.TextEdit();
			((global::System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lookupButton
			// 
			this.lookupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lookupButton.AutoSize = true;
			this.lookupButton.Location = new System.Drawing.Point(218, 0);
			this.lookupButton.Margin = new System.Windows.Forms.Padding(0);
			this.lookupButton.Name = "lookupButton";
			this.lookupButton.Size = new System.Drawing.Size(26, 23);
			this.lookupButton.TabIndex = 2;
			this.lookupButton.Text = "...";
			this.lookupButton.UseVisualStyleBackColor = true;
			this.lookupButton.Click += new System.EventHandler(this.lookupButton_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
			this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.ForeColor = System.Drawing.SystemColors.ControlText;
			this.errorProvider.SetIconAlignment(this.buttonDelete, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.buttonDelete.Image = global::Costs.Controls.Properties.Resources.delete_16_1;
			this.buttonDelete.Location = new System.Drawing.Point(198, 0);
			this.buttonDelete.Margin = new System.Windows.Forms.Padding(0);
			this.buttonDelete.Name = "button1";
			this.buttonDelete.Size = new System.Drawing.Size(20, 20);
			this.buttonDelete.TabIndex = 4;
			this.buttonDelete.TabStop = false;
			this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDelete.UseMnemonic = false;
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Visible = false;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.lookupButton, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.textEdit, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(244, 27);
			this.tableLayoutPanel1.TabIndex = 4;
			// 
			// textEdit
			// 
			this.textEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textEdit.Location = new System.Drawing.Point(3, 3);
			this.textEdit.Name = "textBox1";
			this.textEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.textEdit.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.textEdit.Properties.Appearance.Options.UseBackColor = true;
			this.textEdit.Properties.Appearance.Options.UseBorderColor = true;
			this.textEdit.Properties.ReadOnly = true;
			this.textEdit.Size = new System.Drawing.Size(192, 20);
			this.textEdit.TabIndex = 1;
			this.textEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
			// 
			// LookupWithoutComboControlRed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "LookupWithoutComboControlRed";
			this.Size = new System.Drawing.Size(244, 27);
			((global::System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Button lookupButton;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button buttonDelete;
		private DevExpress.XtraEditors.TextEdit textEdit;
	}
}
