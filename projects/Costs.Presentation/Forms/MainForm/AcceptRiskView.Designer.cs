namespace Costs.Presentation.Forms.MainForm
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Mirivex.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using Mirivex.Controls.Utility;

    public class AcceptRiskView : BaseView, IDbFailedMessageView
    {
        private IContainer components;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroup1;

        private SimpleButton продолжитьBtn;

        private CheckBox согласенCheckBox;

        private LabelControl labelControlПроблема;

        private LayoutControlItem layoutControlItem1;

        private LayoutControlItem confirmLayoutControlItem;

        private LayoutControlItem layoutControlItem3;

        private EmptySpaceItem emptySpaceItem2;

        private LabelControl labelControl2;

        private LayoutControlItem layoutControlItem4;

        private LabelControl imageLbl;

        private LayoutControlItem layoutControlItem5;

        private EmptySpaceItem emptySpaceItem1;

        private EmptySpaceItem emptySpaceItem4;

        private EmptySpaceItem emptySpaceItem3;

        public string WarningText
        {
            get
            {
                return labelControlПроблема.Text;
            }
            set
            {
                labelControlПроблема.Text = value;
            }
        }

        public event EventHandler СогласенChanged = delegate
        {
        };

        public event EventHandler ПродолжитьClicked = delegate
        {
        };

        public AcceptRiskView()
        {
            IsModal = true;
            InitializeComponent();
            согласенCheckBox.CheckedChanged += new EventHandler(СогласенCheckBox_CheckedChanged);
            продолжитьBtn.Click += new EventHandler(ПродолжитьBtn_Click);
        }

        private void СогласенCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.СогласенChanged(this, new EventArgs());
        }

        private void ПродолжитьBtn_Click(object sender, EventArgs e)
        {
            this.ПродолжитьClicked(this, new EventArgs());
        }

        public void ПродолжитьBtnEnabled(bool enabled)
        {
            продолжитьBtn.Enabled = enabled;
        }

        public bool GetСогласен()
        {
            return согласенCheckBox.Checked;
        }

        public void SetType(DevExpress.XtraEditors.DXErrorProvider.ErrorType errType)
        {
            switch (errType)
            {
                case DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning:
                    imageLbl.Appearance.Image = SystemIcons.Exclamation.ToBitmap();
                    break;
                case DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical:
                    imageLbl.Appearance.Image = SystemIcons.Error.ToBitmap();
                    break;
                default:
                    imageLbl.Appearance.Image = null;
                    break;
            }
        }

        public void SetConfirmationVisible(bool visible)
        {
            confirmLayoutControlItem.SetVisible(visible);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AcceptRiskView));
            layoutControl1 = new LayoutControl();
            labelControl2 = new LabelControl();
            продолжитьBtn = new SimpleButton();
            согласенCheckBox = new CheckBox();
            labelControlПроблема = new LabelControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            confirmLayoutControlItem = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            imageLbl = new LabelControl();
            layoutControlItem5 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem4 = new EmptySpaceItem();
            emptySpaceItem3 = new EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)confirmLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            layoutControl1.Controls.Add(imageLbl);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Controls.Add(продолжитьBtn);
            layoutControl1.Controls.Add(согласенCheckBox);
            layoutControl1.Controls.Add(labelControlПроблема);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(474, 187);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            labelControl2.Location = new System.Drawing.Point(81, 75);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(381, 26);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 7;
            labelControl2.Text = "Тел. 8(800) 000 00 00\r\nEmail: info@support.example";
            продолжитьBtn.Location = new System.Drawing.Point(327, 153);
            продолжитьBtn.Name = "продолжитьBtn";
            продолжитьBtn.Size = new System.Drawing.Size(135, 22);
            продолжитьBtn.StyleController = layoutControl1;
            продолжитьBtn.TabIndex = 6;
            продолжитьBtn.Text = "Продолжить";
            согласенCheckBox.Location = new System.Drawing.Point(12, 129);
            согласенCheckBox.Name = "согласенCheckBox";
            согласенCheckBox.Size = new System.Drawing.Size(450, 20);
            согласенCheckBox.TabIndex = 5;
            согласенCheckBox.Text = "Я понимаю риск и хочу продолжить";
            согласенCheckBox.UseVisualStyleBackColor = true;
            labelControlПроблема.Location = new System.Drawing.Point(81, 22);
            labelControlПроблема.Name = "labelControlПроблема";
            labelControlПроблема.Size = new System.Drawing.Size(381, 39);
            labelControlПроблема.StyleController = layoutControl1;
            labelControlПроблема.TabIndex = 4;
            labelControlПроблема.Text = "Возникла проблема с базой. \r\nДальнейшая работа в программе может привести к потере данных. \r\nСрочно обратитесь к разработчикам:";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, emptySpaceItem2, confirmLayoutControlItem, layoutControlItem4, layoutControlItem5, emptySpaceItem1, layoutControlItem1, emptySpaceItem4, emptySpaceItem3 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(474, 187);
            layoutControlGroup1.TextVisible = false;
            layoutControlItem1.Control = labelControlПроблема;
            layoutControlItem1.Location = new System.Drawing.Point(69, 10);
            layoutControlItem1.MinSize = new System.Drawing.Size(351, 43);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(385, 43);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            layoutControlItem3.Control = продолжитьBtn;
            layoutControlItem3.Location = new System.Drawing.Point(315, 141);
            layoutControlItem3.MaxSize = new System.Drawing.Size(139, 26);
            layoutControlItem3.MinSize = new System.Drawing.Size(139, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(139, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 141);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 26);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(315, 26);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            confirmLayoutControlItem.Control = согласенCheckBox;
            confirmLayoutControlItem.Location = new System.Drawing.Point(0, 117);
            confirmLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            confirmLayoutControlItem.MinSize = new System.Drawing.Size(24, 24);
            confirmLayoutControlItem.Name = "confirmLayoutControlItem";
            confirmLayoutControlItem.Size = new System.Drawing.Size(454, 24);
            confirmLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            confirmLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            confirmLayoutControlItem.TextVisible = false;
            layoutControlItem4.Control = labelControl2;
            layoutControlItem4.Location = new System.Drawing.Point(69, 63);
            layoutControlItem4.MinSize = new System.Drawing.Size(112, 30);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(385, 30);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            imageLbl.Appearance.Image = (Image)resources.GetObject("labelControl1.Appearance.Image");
            imageLbl.Appearance.Options.UseImage = true;
            imageLbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            imageLbl.Location = new System.Drawing.Point(12, 22);
            imageLbl.MaximumSize = new System.Drawing.Size(65, 80);
            imageLbl.MinimumSize = new System.Drawing.Size(65, 80);
            imageLbl.Name = "imageLbl";
            imageLbl.Size = new System.Drawing.Size(65, 80);
            imageLbl.StyleController = layoutControl1;
            imageLbl.TabIndex = 8;
            layoutControlItem5.Control = imageLbl;
            layoutControlItem5.Location = new System.Drawing.Point(0, 10);
            layoutControlItem5.MinSize = new System.Drawing.Size(36, 36);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(69, 83);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 93);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(454, 24);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(454, 10);
            emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(69, 53);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(385, 10);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(474, 187);
            base.Controls.Add(layoutControl1);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(423, 226);
            base.Name = "AcceptRiskView";
            Text = "Уведомление";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)confirmLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }

        void IDbFailedMessageView.Close()
        {
            base.Close();
        }
    }
}
