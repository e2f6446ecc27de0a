/*
 * Shows a fixed-size strip with an OK/save button and a Cancel button, and raises OkClicked or
 * CancelClicked when one is clicked. The OkSign value picks the OK button's icon and tooltip.
 * After construction, and again whenever OkText changes, the control's minimum, maximum and
 * current sizes are all set to the combined width of both buttons.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using OkSign = Costs.Controls.OkSignEnum;

namespace Costs.Controls {
    /// <summary>
    /// Два кнопочки в конце страницы.
    /// Ширина панели равна ширине кнопок (чтобы было прилипание к правому краю)
    /// </summary>
    public class OkSaveCancel : XtraUserControl {
        private OkSign _okSign;

        public event EventHandler OkClicked;

        public event EventHandler CancelClicked;

        public OkSaveCancel() {
            InitializeComponent();
            layoutControlRoot.AutoScroll = false;
            AdjustSize();

            // Both events are raised with a null sender, so handlers cannot use the sender to tell
            // which control fired.
            simpleButtonOK.Click += (a, b) => OkClicked?.Invoke(null, EventArgs.Empty);
            simpleButtonОтмена.Click += (a, b) => CancelClicked?.Invoke(null, EventArgs.Empty);
        }

        public string OkText {
            get { return simpleButtonOK.Text; }
            set {
                simpleButtonOK.Text = value;
                // The size is recomputed so it follows the OK button's current width after the
                // text changes.
                AdjustSize();
            }
        }

        public OkSign OkSign {
            get {
                return _okSign;
            }

            set {
                _okSign = value;
                UpdateOkSign();
            }
        }

        /// <summary>
        /// A value outside the three handled cases leaves the current image and tooltip as they
        /// are.
        /// </summary>
        private void UpdateOkSign() {
            switch (_okSign) {
                case OkSign.OK:
                    simpleButtonOK.ImageOptions.Image = Properties.Resources.ok;
                    simpleButtonOK.ToolTip = "";
                    break;

                case OkSign.Warning:
                    simpleButtonOK.ImageOptions.Image = Properties.Resources.warning_sign;
                    simpleButtonOK.ToolTip = "Проигнорировать предупреждения и продолжить";
                    break;

                case OkSign.Error:
                    simpleButtonOK.ImageOptions.Image = Properties.Resources.block;
                    simpleButtonOK.ToolTip = "Исправьте ошибки и обновите список ошибок (кнопочка сверху)";
                    break;
            }
        }

        /// <summary>
        /// Доступна ли кнопку ОК
        /// </summary>
        public bool OKEnabled {
            get {
                return simpleButtonOK.Enabled;
            }

            set {
                simpleButtonOK.Enabled = value;
            }
        }

        /// <summary>
        /// Setting the minimum and maximum to the same size stops a parent layout from stretching
        /// or shrinking the control.
        /// </summary>
        private void AdjustSize() {
            var size = CalcSize();
            this.MaximumSize = size;
            this.MinimumSize = size;
            this.Size = size;
        }

        /// <summary>
        /// With the designer sizes, the width is 95 + 3 (the Cancel item's left padding) + 78 = 176
        /// and the height is 34.
        /// </summary>
        private Size CalcSize() {
            return new Size(
                height: simpleButtonOK.Height,
                width: simpleButtonOK.Width + layoutControlItemОтмена.Padding.Left + simpleButtonОтмена.Width);
        }

        /// <summary>
        /// The proposed size is ignored, so auto-sizing parents always get the button-based size.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize) {
            return CalcSize();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonОтмена = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemОтмена = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОтмена)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.AutoScroll = false;
            this.layoutControlRoot.Controls.Add(this.simpleButtonОтмена);
            this.layoutControlRoot.Controls.Add(this.simpleButtonOK);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new Point(0, 0);
            this.layoutControlRoot.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.Root = this.layoutControlGroup1;
            this.layoutControlRoot.Size = new Size(324, 121);
            this.layoutControlRoot.TabIndex = 0;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItemОтмена});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(324, 121);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // simpleButtonОтмена
            // 
            this.simpleButtonОтмена.AutoWidthInLayoutControl = true;
            this.simpleButtonОтмена.ImageOptions.Image = Properties.Resources.cancel;
            this.simpleButtonОтмена.Location = new Point(98, 0);
            this.simpleButtonОтмена.Name = "simpleButtonОтмена";
            this.simpleButtonОтмена.Padding = new System.Windows.Forms.Padding(2);
            this.simpleButtonОтмена.Size = new Size(78, 34);
            this.simpleButtonОтмена.StyleController = this.layoutControlRoot;
            this.simpleButtonОтмена.TabIndex = 5;
            this.simpleButtonОтмена.Text = "Отмена";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.AutoWidthInLayoutControl = true;
            this.simpleButtonOK.ImageOptions.Image = Properties.Resources.ok;
            this.simpleButtonOK.Location = new Point(0, 0);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.simpleButtonOK.Size = new Size(95, 34);
            this.simpleButtonOK.StyleController = this.layoutControlRoot;
            this.simpleButtonOK.TabIndex = 4;
            this.simpleButtonOK.Text = "Сохранить";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonOK;
            this.layoutControlItem1.FillControlToClientArea = false;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.ShowInCustomizationForm = false;
            this.layoutControlItem1.Size = new Size(95, 121);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemОтмена
            // 
            this.layoutControlItemОтмена.Control = this.simpleButtonОтмена;
            this.layoutControlItemОтмена.Location = new Point(95, 0);
            this.layoutControlItemОтмена.Name = "layoutControlItemОтмена";
            this.layoutControlItemОтмена.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 0, 0, 0);
            this.layoutControlItemОтмена.Size = new Size(229, 121);
            this.layoutControlItemОтмена.TextSize = new Size(0, 0);
            this.layoutControlItemОтмена.TextVisible = false;
            // 
            // OkSaveCancel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlRoot);
            this.Name = "OkSaveCancel";
            this.Size = new Size(324, 121);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОтмена)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonОтмена;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОтмена;
    }
}
