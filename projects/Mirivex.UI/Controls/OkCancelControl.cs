/*
 * A DevExpress user control that shows an OK button and a Cancel button in a panel docked to the
 * right. Each button's click is raised again as OkClicked or CancelClicked, with this control as
 * the sender. OkButtonEnabled and OkButtonVisible read and write the OK button directly, with no
 * field of their own. OkButtonText switches the OK button between two fixed captions, and each
 * caption has its own position and width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mirivex.Controls
{
    /// <summary>
    ///     Элемент управления с кнопками Ok и Отмена
    /// </summary>
    public class OkCancelControl : XtraUserControl
    {
        #region Events
        /// <summary>
        ///     Событие, наступает при нажатии кнопки "Сохранить/ОК"
        /// </summary>
        public event EventHandler OkClicked = delegate { };

        /// <summary>
        ///     Событие, наступает при нажатии кнопки "Отмена"
        /// </summary>
        public event EventHandler CancelClicked = delegate { };

        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes okButton.Enabled directly, so the value always matches the button's
        /// state.
        /// </summary>
        public bool OkButtonEnabled
        {
            get { return okButton.Enabled; }
            set { okButton.Enabled = value; }
        }

        public bool OkButtonVisible
        {
            get { return okButton.Visible; }
            set { okButton.Visible = value; }
        }
        #endregion

        #region Constructors
        public OkCancelControl()
        {
            // InitializeComponent creates okButton and cancelButton, so it must run before their
            // Click handlers are attached; before that call, both fields are null.
            this.InitializeComponent();
            // The events start with an empty delegate, so they can be raised without a null check.
            // The sender is always this control, not the inner button.
            this.okButton.Click += (sender, args) =>
            {
                this.OkClicked(this, args);
            };

            this.cancelButton.Click += (sender, args) =>
            {
                this.CancelClicked(this, args);
            };
        }
        #endregion

        #region Other Methods
        /// <summary>
        ///     При установке в сохранить (анальгетик для ApplyButtonText = Сохранить)
        /// </summary>
        public OkButtonCaption OkButtonText
        {
            // The button caption is the only state kept. Any text other than "Сохранить" reads
            // back as OK, so this getter never returns a third value.
            get => okButton.Text == "Сохранить" ? OkButtonCaption.Сохранить : OkButtonCaption.OK;
            set
            {
                // Without this return, setting the current value would still rewrite Location and
                // Size.
                if (value == OkButtonText)
                    return;

                // Location and Size are structs, so they are copied here, edited, and assigned
                // back at the end; C# does not allow assigning okButton.Location.X directly.
                var p = okButton.Location;
                var s = okButton.Size;

                if (value == OkButtonCaption.Сохранить && OkButtonText != OkButtonCaption.Сохранить)
                {
                    okButton.Text = "Сохранить";
                    // Both layouts end at x = 105 (12 + 93 and 40 + 65). This keeps the same gap
                    // before the cancel button, which starts at x = 112.
                    p.X = 12;
                    s.Width = 93;
                }
                else if (value == OkButtonCaption.OK && OkButtonText != OkButtonCaption.OK)
                {
                    okButton.Text = "ОК";
                    p.X = 40;
                    s.Width = 65;
                }

                okButton.Location = p;
                okButton.Size = s;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;

        /// <summary>
        /// The panel auto-sizes with GrowAndShrink and has padding on the right, so the control
        /// fits around the buttons; MinimumSize keeps it at least 200 by 42.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.cancelButton);
            this.panelControl1.Controls.Add(this.okButton);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.panelControl1.Size = new System.Drawing.Size(213, 42);
            this.panelControl1.TabIndex = 18;
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.ImageOptions.Image = global::Costs.Controls.Properties.Resources.cancel;
            this.cancelButton.Location = new System.Drawing.Point(112, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 31);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = "Отмена";
            // 
            // okButton
            // 
            this.okButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.okButton.Appearance.Options.UseFont = true;
            this.okButton.Appearance.Options.UseTextOptions = true;
            this.okButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.okButton.ImageOptions.Image = global::Costs.Controls.Properties.Resources.ok;
            this.okButton.Location = new System.Drawing.Point(13, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(93, 31);
            this.okButton.TabIndex = 18;
            this.okButton.Text = "Сохранить";
            // 
            // OkCancelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelControl1);
            this.MinimumSize = new System.Drawing.Size(200, 42);
            this.Name = "OkCancelControl";
            this.Size = new System.Drawing.Size(213, 42);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
