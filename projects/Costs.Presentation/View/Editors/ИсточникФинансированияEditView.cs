/*
 * Editor form for a funding source: the name box and a budget-kind combo are created in
 * InitializeComponent and then wrapped in the data sources that the mapping interface exposes. The
 * layout is two 24-pixel rows placed by SetupItem, with the inherited button panel directly below
 * them. The combo's text editor is disabled, so a value can only be picked from its list.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.Domain.Standard_1_2;
using Costs.Presentation.UIMappings;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Editor dialog for a funding source: its name and an optional budget kind, in a window of
    /// fixed size.
    /// </summary>
    public class ИсточникФинансированияEditView : EditorView, IИсточникФинансированияMappingView
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose together with whatever was
        /// registered in it.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit видБюджетаComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit названиеTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem видБюджетаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem названиеLayoutControlItem;

        public ИсточникФинансированияEditView()
        {
            InitializeComponent();
            // The data sources wrap controls that InitializeComponent creates.
            Наименование = new StringDataSource(названиеTextEdit, false);
            // Unlike the name, the budget kind is exposed as a nullable value, matching the
            // "optional" kind in the summary.
            ВидБюджетаИсточника = new EnumDataSource<ВидБюджета>(видБюджетаComboBoxEdit, true);
        }

        public IDataSource<string> Наименование { get; private set; }

        public IDataSource<ВидБюджета?> ВидБюджетаИсточника { get; private set; }

        protected override string EntityName => "Источник финансирования";

        /// <summary>
        /// The name box is row 0, the top field, so focus starts there.
        /// </summary>
        protected override void SetFocus2FirstControl()
        {
            названиеTextEdit.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true); on
            // finalization only the base runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Heights are chosen to stack exactly: the layout control is 72 high, the button panel
        /// starts at y 72 and is 45 high, so 72 + 45 = 117, the client height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            видБюджетаComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            названиеTextEdit = new DevExpress.XtraEditors.TextEdit();
            видБюджетаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            названиеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            SuspendLayout();
            buttonPanel.Location = new System.Drawing.Point(0, 72);
            buttonPanel.Size = new System.Drawing.Size(549, 45);
            видБюджетаComboBoxEdit.Name = "видБюджетаComboBoxEdit";
            видБюджетаComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            названиеTextEdit.Name = "названиеTextEdit";
            layoutControl1.Controls.Add(видБюджетаComboBoxEdit);
            layoutControl1.Controls.Add(названиеTextEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(549, 72);
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(549, 72);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                видБюджетаLayoutControlItem,
                названиеLayoutControlItem});
            SetupItem(видБюджетаLayoutControlItem, видБюджетаComboBoxEdit, "Вид бюджета:", 1);
            SetupItem(названиеLayoutControlItem, названиеTextEdit, "Наименование:", 0);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(549, 117);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ИсточникФинансированияEditView";
            Text = "Источник финансирования";
            Title = "Источник финансирования";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ResumeLayout(false);
        }

        /// <summary>
        /// Rows are 24 pixels apart, so row 0 sits at y 0 and row 1 at y 24. Every caption gets the
        /// same 100-pixel width, which keeps the editors aligned.
        /// </summary>
        private static void SetupItem(DevExpress.XtraLayout.LayoutControlItem item, Control control, string text, int row)
        {
            item.Control = control;
            // For example, "видБюджетаComboBoxEdit" gives the item name
            // "видБюджетаComboBoxEditLayoutControlItem".
            item.Name = control.Name + "LayoutControlItem";
            item.Location = new System.Drawing.Point(0, row * 24);
            item.Size = new System.Drawing.Size(529, 24);
            item.Text = text;
            item.TextSize = new System.Drawing.Size(100, 13);
        }
    }
}
