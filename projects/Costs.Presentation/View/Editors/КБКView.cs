/*
 * Editor form for a budget classification code, with three 24-pixel rows for code, type and name
 * that SetupItem places in a designer-style layout. The type combo cannot be typed into, and its
 * data source is non-nullable with a starting value. The data sources are made only after
 * InitializeComponent has created the controls they wrap.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.UIMappings;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Editor dialog for a budget classification code: code, type and name, in a window of fixed
    /// size. A new code starts with the type that is in force since 2016.
    /// </summary>
    public class КБКView : EditorView, IКБКMappingView
    {
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The code box accepts at most 20 characters, set in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit кодTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit типКБКComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit названиеTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem кодLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem типКБКLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem названиеLayoutControlItem;

        public КБКView()
        {
            InitializeComponent();
            // The data sources wrap controls that InitializeComponent creates.
            Код = new StringDataSource(кодTextEdit, false);
            // NotNull turns the enum source into the non-nullable IDataSource<ТипКБК> that the
            // property has. The qualified Domain.ТипКБК names the enum type, because the class
            // also has a property called ТипКБК.
            ТипКБК = new EnumDataSource<ТипКБК>(типКБКComboBoxEdit, Domain.ТипКБК.После2016, false).NotNull();
            Название = new StringDataSource(названиеTextEdit, true);
        }

        public IDataSource<string> Код { get; private set; }

        public IDataSource<ТипКБК> ТипКБК { get; private set; }

        public IDataSource<string> Название { get; private set; }

        protected override string EntityName => "КБК";

        /// <summary>
        /// The code box is row 0, the top field.
        /// </summary>
        protected override void SetFocus2FirstControl()
        {
            кодTextEdit.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three rows of 24 give a layout height of 72, but the layout is made 96 high; the button
        /// panel starts at y 96 and is 45 high, so 96 + 45 = 141, the client height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            кодTextEdit = new DevExpress.XtraEditors.TextEdit();
            типКБКComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            названиеTextEdit = new DevExpress.XtraEditors.TextEdit();
            кодLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            типКБКLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            названиеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            SuspendLayout();
            buttonPanel.Location = new System.Drawing.Point(0, 96);
            buttonPanel.Size = new System.Drawing.Size(549, 45);
            кодTextEdit.Name = "кодTextEdit";
            кодTextEdit.Properties.MaxLength = 20;
            типКБКComboBoxEdit.Name = "типКБКComboBoxEdit";
            типКБКComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            названиеTextEdit.Name = "названиеTextEdit";
            layoutControl1.Controls.Add(кодTextEdit);
            layoutControl1.Controls.Add(типКБКComboBoxEdit);
            layoutControl1.Controls.Add(названиеTextEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(549, 96);
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(549, 96);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                кодLayoutControlItem,
                типКБКLayoutControlItem,
                названиеLayoutControlItem});
            SetupItem(кодLayoutControlItem, кодTextEdit, "Код:", 0);
            SetupItem(типКБКLayoutControlItem, типКБКComboBoxEdit, "Тип:", 1);
            SetupItem(названиеLayoutControlItem, названиеTextEdit, "Наименование:", 2);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(549, 141);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "КБКView";
            Text = "КБК";
            Title = "КБК";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ResumeLayout(false);
        }

        /// <summary>
        /// Row 2, the name, lands at y 48; every caption is 100 pixels wide so the editors line up.
        /// </summary>
        private static void SetupItem(DevExpress.XtraLayout.LayoutControlItem item, Control control, string text, int row)
        {
            item.Control = control;
            item.Name = control.Name + "LayoutControlItem";
            item.Location = new System.Drawing.Point(0, row * 24);
            item.Size = new System.Drawing.Size(529, 24);
            item.Text = text;
            item.TextSize = new System.Drawing.Size(100, 13);
        }
    }
}
