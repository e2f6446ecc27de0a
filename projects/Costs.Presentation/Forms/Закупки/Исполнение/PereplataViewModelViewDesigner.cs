/*
 * Designer layout for ПереплатаViewModelView. The overpayment list fills the form, and the
 * execution-info lookup sits inside the inherited button panel at the bottom. Dispose releases the
 * designer components container before calling the base.
 */
using System.Windows.Forms;
using Mirivex.Controls;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;


namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	partial class ПереплатаViewModelView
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
		Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаListControl переплатаListControl;
		/// <summary>
		/// Added to buttonPanel rather than to the form, so it stays in the bottom strip and
		/// stretches with it through its anchors.
		/// </summary>
		ИИLookupControl информацияОбИсполненииLookupControl;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.переплатаListControl = new Исполнение.ДокументыEditors.Переплата.VmEditors.Editors.ПереплатаListControl();
			this.информацияОбИсполненииLookupControl = new ИИLookupControl();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.информацияОбИсполненииLookupControl);
			this.buttonPanel.Location = new System.Drawing.Point(0, 498);
			this.buttonPanel.Size = new System.Drawing.Size(642, 45);
			this.buttonPanel.Controls.SetChildIndex(this.информацияОбИсполненииLookupControl, 0);
			// 
			// переплатаListControl
			// 
			this.переплатаListControl.AddActionSupported = true;
			this.переплатаListControl.AddCopyActionSupported = true;
			this.переплатаListControl.DeleteActionSupported = true;
			this.переплатаListControl.DeleteSeveralActionSupported = false;
			this.переплатаListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.переплатаListControl.Location = new System.Drawing.Point(0, 0);
			this.переплатаListControl.MinimumSize = new System.Drawing.Size(303, 65);
			this.переплатаListControl.Name = "переплатаListControl";
			this.переплатаListControl.OpenActionSupported = true;
			this.переплатаListControl.Size = new System.Drawing.Size(642, 498);
			this.переплатаListControl.TabIndex = 1000;
			this.переплатаListControl.УсловноеФорматированиеVisible = true;
			// 
			// информацияОбИсполненииLookupControl
			// 
			this.информацияОбИсполненииLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.информацияОбИсполненииLookupControl.DisplayChooseButton = false;
			this.информацияОбИсполненииLookupControl.Location = new System.Drawing.Point(9, 16);
			this.информацияОбИсполненииLookupControl.Margin = new System.Windows.Forms.Padding(0);
			this.информацияОбИсполненииLookupControl.Name = "информацияОбИсполненииLookupControl";
			this.информацияОбИсполненииLookupControl.SelectedItem = null;
			this.информацияОбИсполненииLookupControl.ShowToolTips = false;
			this.информацияОбИсполненииLookupControl.Size = new System.Drawing.Size(355, 20);
			this.информацияОбИсполненииLookupControl.SupressChangeEventOnAssign = false;
			this.информацияОбИсполненииLookupControl.SupressRedundantEventOnSelect = false;
			this.информацияОбИсполненииLookupControl.TabIndex = 1;
			this.информацияОбИсполненииLookupControl.ToolTipController = null;
			// 
			// ПереплатаViewModelView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(642, 543);
			this.Controls.Add(this.переплатаListControl);
			this.Name = "ПереплатаViewModelView";
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.переплатаListControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
