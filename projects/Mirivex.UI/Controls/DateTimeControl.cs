/*
 * Combines a DevExpress date editor and an optional time editor into one nullable DateTime for
 * WinForms forms. Reading Value merges the date from one editor with the hour, minute and second
 * from the other. Writing Value raises a shared counter, so the editors' change events are not
 * passed on, and only edits made by the user raise UserValueChanged. InputTime shows or hides the
 * time editor's panel, and a designer class keeps the control's height fixed at design time.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
    /// <summary>
    /// The Designer attribute links the control to HeightFixedControlDesigner below, which limits
    /// design-time resizing to width.
    /// </summary>
    [Category("Mirivex.Controls")]
    [Designer(typeof(HeightFixedControlDesigner))]
    public class DateTimeControl : XtraUserControl
    {
        #region Private fields

        /// <summary>
        /// Backs InputTime and starts false, matching DefaultValue(false) and the time panel that
        /// starts hidden.
        /// </summary>
        bool timeVisible;
        /// <summary>
        /// While above zero, editor changes are treated as made by code.
        /// </summary>
        int _suppressEvents;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private DevExpress.XtraEditors.PanelControl timePanel;

        #endregion

        #region Public properties

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool InputTime
        {
            get { return timeVisible; }
            set
            {
                timeVisible = value;
                timePanel.Visible = value;
                if (!value)
                {
                    // A counter rather than a flag, so nested code-driven updates keep events
                    // suppressed until the outermost one finishes.
                    _suppressEvents++;
                    // Hiding the time input truncates the stored time with events suppressed, so
                    // the change never raises UserValueChanged.
                    try { timeEdit.Time = timeEdit.Time.TruncateTime(); }
                    finally { _suppressEvents--; }
                }
            }
        }

        /// <summary>
        /// The editor and converter let the designer's property grid show and edit the nullable
        /// value.
        /// </summary>
        [Editor(typeof(DateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(DateTimeConverter))]
        public DateTime? Value
        {
            get
            {
                // An empty date means no value, whatever the time editor holds.
                if (dateEdit.EditValue == null) return null;

                // Takes the date from dateEdit and only hour, minute and second from timeEdit;
                // 14:30:15.500 comes back as 14:30:15.
                return new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                                    timeEdit.Time.Hour,     timeEdit.Time.Minute,    timeEdit.Time.Second);
            }
            set
            {
                _suppressEvents++;
                try
                {
                    if (value.HasValue)
                    {
                        dateEdit.DateTime = value.Value;
                        // timeEdit receives the whole DateTime, but the getter reads only its time
                        // of day.
                        timeEdit.Time = value.Value;
                    }
                    else
                    {
                        dateEdit.EditValue = null;
                        // The time is reset, but Value still reads null because only dateEdit
                        // decides that.
                        timeEdit.Time = System.DateTime.Today;
                    }
                }
                finally { _suppressEvents--; }
            }
        }

        /// <summary>
        /// Raised with null event args after either editor changes outside the setters.
        /// </summary>
        public event EventHandler UserValueChanged;

        /// <summary>
        /// Only the date editor is bounded; the time editor has no matching limit.
        /// </summary>
        public DateTime MinValue
        {
            get { return dateEdit.Properties.MinValue; }
            set { dateEdit.Properties.MinValue = value; }
        }

        #endregion

        public DateTimeControl()
        {
            InitializeComponent();
            // Clears the designer's empty-string value so Value starts as null.
            dateEdit.EditValue = null;
            timePanel.Visible = timeVisible;
            // Reapplied once the handle exists, so the date editor uses this control's appearance
            // font.
            dateEdit.HandleCreated += (sender, args) => { dateEdit.Font = Appearance.Font; };
            CustomDateControlDrawer.With().Font(dateEdit.Font).Build().AddDateControl(dateEdit);

            // Subscribing only after the setup above means the constructor's own changes raise no
            // UserValueChanged.
            timeEdit.EditValueChanged += DateTimeChanged;
            dateEdit.EditValueChanged += DateTimeChanged;
        }

        void DateTimeChanged(object sender, EventArgs e)
        {
            // Any change made while a setter runs counts as code-driven and is not reported.
            if (_suppressEvents > 0) return;
            UserValueChanged.InvokeHandler(this, null);
        }

        protected override Size DefaultSize
        {
            get
            {
                // 100 pixels wide is the date editor's minimum width, so a new control fits the
                // date editor alone.
                return new Size(100, 20);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both editors dock left, and the 10-pixel left padding on timePanel separates the time
        /// editor from the date. Under left docking, adding timePanel before dateEdit is what puts
        /// the date editor leftmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            this.timePanel = new DevExpress.XtraEditors.PanelControl();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.timePanel)).BeginInit();
            this.timePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit
            // 
            this.dateEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.dateEdit.EditValue = "";
            this.dateEdit.Location = new System.Drawing.Point(0, 0);
            this.dateEdit.MinimumSize = new System.Drawing.Size(100, 20);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Size = new System.Drawing.Size(104, 20);
            this.dateEdit.TabIndex = 0;
            // 
            // timePanel
            // 
            this.timePanel.AutoSize = true;
            this.timePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.timePanel.Controls.Add(this.timeEdit);
            this.timePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.timePanel.Location = new System.Drawing.Point(104, 0);
            this.timePanel.MinimumSize = new System.Drawing.Size(74, 20);
            this.timePanel.Name = "timePanel";
            this.timePanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.timePanel.Size = new System.Drawing.Size(78, 20);
            this.timePanel.TabIndex = 2;
            this.timePanel.Visible = false;
            // 
            // timeEdit
            // 
            this.timeEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.timeEdit.EditValue = new System.DateTime(2014, 5, 13, 0, 0, 0, 0);
            this.timeEdit.Location = new System.Drawing.Point(10, 0);
            this.timeEdit.MinimumSize = new System.Drawing.Size(68, 20);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit.Size = new System.Drawing.Size(68, 20);
            this.timeEdit.TabIndex = 1;
            // 
            // DateTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.timePanel);
            this.Controls.Add(this.dateEdit);
            this.MinimumSize = new System.Drawing.Size(80, 20);
            this.Name = "DateTimeControl";
            this.Size = new System.Drawing.Size(182, 20);
            ((System.ComponentModel.ISupportInitialize)(this.timePanel)).EndInit();
            this.timePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Attached to DateTimeControl through its Designer attribute.
    /// </summary>
    class HeightFixedControlDesigner : ControlDesigner
    {
        public HeightFixedControlDesigner()
        {
            // Lets the designer show resize handles according to the SelectionRules below.
            AutoResizeHandles = true;
        }

        public override global::System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                // The height is fixed, so only horizontal resizing is offered in the designer.
                return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
            }
        }
    }
}
