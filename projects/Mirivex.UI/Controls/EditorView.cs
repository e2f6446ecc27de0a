/*
 * Base dialog form that places an OkCancelControl inside a panel docked at the bottom, both built
 * in InitializeComponent. The strip's OkClicked and CancelClicked go to the base class's
 * FireOkClicked and FireCancelClicked. OkEnabled, OKVisible and OkCaption have no fields of their
 * own and read and write the strip directly. The explicit interface members hand ShowDialog, Close
 * and the Closed, Shown and FormClosing events to the Form itself.
 */
using System;

namespace Mirivex.Controls
{
    /// <summary>
    /// Base OK/Cancel dialog. The button strip is docked at the bottom, and subclasses place their
    /// content above it.
    /// </summary>
    public class EditorView : Costs.Controls.EditorViewBase, Mirivex.UICommon.IEditorView, Mirivex.UICommon.IEditorViewOk
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        protected EditorView()
        {
            // InitializeComponent assigns okCancelControl and buttonPanel, so any constructor step
            // that touches them must come after this call.
            InitializeComponent();
            // OKVisible hides or shows the whole OK/Cancel strip, not just the OK button.
            okCancelControl.Visible = true;
        }


        /// <summary>
        /// Protected so subclasses can reach the bottom strip; its TabIndex of 999 puts it after
        /// any controls with lower tab indexes.
        /// </summary>
        protected DevExpress.XtraEditors.PanelControl buttonPanel;


        /// <summary>
        /// Relays the strip's OkClicked and CancelClicked to the view's own OK and Cancel
        /// notifications.
        /// </summary>
        private void окButton_Click(object sender, EventArgs e)
        {
            this.FireOkClicked();
        }

        private void отменитьButton_Click(object sender, EventArgs e)
        {
            FireCancelClicked();
        }

        /// <summary>
        /// These properties keep no state of their own, so they always show what the strip
        /// currently holds.
        /// </summary>
        public bool OkEnabled { get { return okCancelControl.OkButtonEnabled; } set { okCancelControl.OkButtonEnabled = value; } }

        public bool OKVisible { get { return okCancelControl.Visible; } set { okCancelControl.Visible = value; } }

        public OkButtonCaption OkCaption { get { return okCancelControl.OkButtonText; } set { okCancelControl.OkButtonText = value; } }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose and only if one exists.
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(EditorView));
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.okCancelControl = new Mirivex.Controls.OkCancelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonPanel.Controls.Add(this.okCancelControl);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 221);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(292, 45);
            this.buttonPanel.TabIndex = 999;
            // 
            // okCancelControl
            // 
            this.okCancelControl.AutoSize = true;
            this.okCancelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.okCancelControl.Location = new System.Drawing.Point(77, 0);
            this.okCancelControl.MinimumSize = new System.Drawing.Size(215, 42);
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.OkButtonEnabled = true;
            this.okCancelControl.Size = new System.Drawing.Size(215, 45);
            this.okCancelControl.TabIndex = 0;
            this.okCancelControl.OkClicked +=
                new System.EventHandler(this.окButton_Click);
            this.okCancelControl.CancelClicked +=
                new System.EventHandler(this.отменитьButton_Click);
            // 
            // EditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.buttonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "EditorView";
            this.Text = "EditorView";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The explicit interface members forward to the Form's own ShowDialog, Close and events.
        /// Callers using the interfaces therefore get normal Form behaviour.
        /// </summary>
        System.Windows.Forms.DialogResult Mirivex.UICommon.IEditorViewOk.ShowDialog()
        {
            // Inside an explicit implementation this name binds to Form.ShowDialog and not to this
            // method, so there is no recursion.
            return ShowDialog();
        }
        void Mirivex.UICommon.IView.Close()
        {
            Close();
        }
        /// <summary>
        /// The accessors pass each handler straight to the Form event, so a handler added through
        /// IView must be removed through IView as well.
        /// </summary>
        event EventHandler Mirivex.UICommon.IView.Closed { add { Closed += value; } remove { Closed -= value; } }
        event EventHandler Mirivex.UICommon.IView.Shown { add { Shown += value; } remove { Shown -= value; } }
        event System.Windows.Forms.FormClosingEventHandler Mirivex.UICommon.IView.FormClosing { add { FormClosing += value; } remove { FormClosing -= value; } }

        /// <summary>
        /// Assigned in InitializeComponent; it is null until that call.
        /// </summary>
        protected OkCancelControl okCancelControl;
    }
}
