/*
 * A filter dialog for date columns with two modes, picked by two radio buttons: one exact date or
 * a from/to range. The constructor wraps each date editor in a DateTimeFilter, exposed as From, To
 * and Value, and registers all three editors with one shared drawer. The form owns that drawer and
 * disposes it. IntervalChoosed reads and sets the mode, and the radio handlers enable the editors
 * that belong to the active mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.UICommon;
using Mirivex.Controls.FormFilters;

namespace Mirivex.Controls.GroupList.Filters
{
	public class DateTimeColumnFilterForm : ColumnFilterFormBase, IIntervalColumnFilterForm<DateTime>
	{
		private readonly CustomDateControlDrawer _dateControlDrawer;

		private IContainer components = null;
		private Label label3;
		private Label label4;
		private DevExpress.XtraEditors.DateEdit fromDateTimePicker;
		private DevExpress.XtraEditors.DateEdit toDateTimePicker;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private DevExpress.XtraEditors.DateEdit valueDateTimePicker;

		#region IIntervalColumnFilterForm implementation
		public IFormFilter<DateTime> From { get; private set; }
		public IFormFilter<DateTime> To { get; private set; }
		public IFormFilter<DateTime> Value { get; private set; }

		#endregion

		public DateTimeColumnFilterForm()
		{
			InitializeComponent();
			// This must run after InitializeComponent, because it reads fromDateTimePicker.Font
			// and that field is null until the editors are created.
			_dateControlDrawer = CustomDateControlDrawer.With().Font(fromDateTimePicker.Font).Build();
			// Both range bounds start empty.
			fromDateTimePicker.EditValue = null;
			toDateTimePicker.EditValue = null;
			this.From = new DateTimeFilter(this.fromDateTimePicker, false);
			this.To = new DateTimeFilter(this.toDateTimePicker, true);
			this.Value = new DateTimeFilter(this.valueDateTimePicker, false);
			this._dateControlDrawer.AddDateControl(this.fromDateTimePicker);
			this._dateControlDrawer.AddDateControl(this.toDateTimePicker);
			this._dateControlDrawer.AddDateControl(this.valueDateTimePicker);
		}

		/// <summary>
		/// The body is empty, so any width the base class passes in is ignored.
		/// </summary>
		protected override void SetWidth(int width)
		{			
		}

        /// <summary>
        /// True means range mode (radioButton2). The setter writes both buttons, and their
        /// CheckedChanged handlers then enable the matching editors.
        /// </summary>
        public bool IntervalChoosed
        {
            get
            {
                return radioButton2.Checked;
            }
            set
            {
                radioButton2.Checked = value;
                radioButton1.Checked = !value;
            }
        }

		/// <summary>
		/// From and To can be edited only while range mode is on.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			fromDateTimePicker.Enabled = radioButton2.Checked;
			toDateTimePicker.Enabled = radioButton2.Checked;
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			valueDateTimePicker.Enabled = radioButton1.Checked;
		}

		/// <summary>
		/// The drawer and components are released only on an explicit dispose, not from a
		/// finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_dateControlDrawer != null)
				{
					_dateControlDrawer.Dispose();
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.fromDateTimePicker = new DevExpress.XtraEditors.DateEdit();
			this.toDateTimePicker = new DevExpress.XtraEditors.DateEdit();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.valueDateTimePicker = new DevExpress.XtraEditors.DateEdit();
			this.SuspendLayout();
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(12, 121);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(96, 121);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(43, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "До:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(43, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(23, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "От:";
			// 
			// fromDateTimePicker
			// 
			this.fromDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.fromDateTimePicker.Location = new System.Drawing.Point(74, 60);
			this.fromDateTimePicker.Name = "fromDateTimePicker";
			this.fromDateTimePicker.Size = new System.Drawing.Size(77, 20);
			this.fromDateTimePicker.TabIndex = 14;
			this.fromDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			// 
			// toDateTimePicker
			// 
			this.toDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.toDateTimePicker.Location = new System.Drawing.Point(74, 86);
			this.toDateTimePicker.Name = "toDateTimePicker";
			this.toDateTimePicker.Size = new System.Drawing.Size(77, 20);
			this.toDateTimePicker.TabIndex = 15;
			this.toDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(12, 37);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(89, 17);
			this.radioButton2.TabIndex = 18;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "В диапазоне";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(12, 12);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(56, 17);
			this.radioButton1.TabIndex = 17;
			this.radioButton1.Text = "Равно";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// valueDateTimePicker
			// 
			this.valueDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.valueDateTimePicker.Location = new System.Drawing.Point(74, 11);
			this.valueDateTimePicker.Name = "valueDateTimePicker";
			this.valueDateTimePicker.Size = new System.Drawing.Size(77, 20);
			this.valueDateTimePicker.TabIndex = 19;
			this.valueDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			// 
			// DateTimeColumnFilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(185, 156);
			this.Controls.Add(this.valueDateTimePicker);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.toDateTimePicker);
			this.Controls.Add(this.fromDateTimePicker);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(201, 172);
			this.Name = "DateTimeColumnFilterForm";
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.fromDateTimePicker, 0);
			this.Controls.SetChildIndex(this.toDateTimePicker, 0);
			this.Controls.SetChildIndex(this.radioButton1, 0);
			this.Controls.SetChildIndex(this.radioButton2, 0);
			this.Controls.SetChildIndex(this.valueDateTimePicker, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
