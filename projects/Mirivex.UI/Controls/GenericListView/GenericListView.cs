using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;

namespace Mirivex.Controls.GenericListView
{
    /// <summary>
    /// Dialog with a caption, a grid of items built from a column builder, and OK / Cancel at the
    /// bottom. With multiselect the user ticks rows; otherwise the focused row is the choice.
    /// Dialogs derived from it add their own controls in their designer part.
    /// </summary>
    public class GenericListView<T> : XtraForm, IGenericListView<T>
    {
        protected LabelControl labelCaption;
        protected DXGridView gridView;
        protected LayoutControl bottomLayoutControl;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private Func<T, object> idAccessor = x => x;
        private bool multiSelect;
        private List<object> preselectedIds = new List<object>();
        private List<T> result = new List<T>();

        public GenericListView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelCaption = new LabelControl { Name = "labelCaption", Dock = DockStyle.Top, Height = 30, Padding = new Padding(6) };
            gridView = new DXGridView { Name = "gridView", Dock = DockStyle.Fill };
            bottomLayoutControl = new LayoutControl { Name = "bottomLayoutControl", Dock = DockStyle.Bottom, Height = 40, MinimumSize = new System.Drawing.Size(0, 40) }; // derived designers size it for a layout of their own (24 px cut the buttons off)
            okButton = new SimpleButton { Text = "OK", Width = 100 };
            cancelButton = new SimpleButton { Text = "Отмена", Width = 100, DialogResult = DialogResult.Cancel };
            okButton.Click += OkButtonClick;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            bottomLayoutControl.Controls.Add(buttons);
            Controls.Add(gridView);
            Controls.Add(labelCaption);
            Controls.Add(bottomLayoutControl);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
            Width = 800;
            Height = 520;
        }

        public void Setup(ColumnBuilder<T> columnBuilder, Func<T, object> idAccessor, bool multiselect = false)
        {
            this.idAccessor = idAccessor ?? (x => x);
            multiSelect = multiselect;
            gridView.Init(columnBuilder, this.idAccessor, multiselect, true);
        }

        /// <summary>
        /// The columns are added to a new builder by the given function.
        /// </summary>
        public void Setup(Func<ColumnBuilder<T>, ColumnBuilder<T>> columns, Func<T, object> idAccessor, bool multiselect = false)
        {
            Setup(columns(new ColumnBuilder<T>()), idAccessor, multiselect);
        }

        /// <summary>
        /// This dialog has no separate list of the chosen rows, so the value is only kept.
        /// </summary>
        public bool ShowSelection { get; set; }

        public string Caption
        {
            get => labelCaption.Text;
            set => labelCaption.Text = value;
        }

        public bool ShowCaption
        {
            get => labelCaption.Visible;
            set => labelCaption.Visible = value;
        }

        public string ViewTitle
        {
            get => Text;
            set => Text = value;
        }

        public string OkButtonCaption
        {
            get => okButton.Text;
            set => okButton.Text = value;
        }

        public bool EnableEmptySelection { get; set; }

        /// <summary>
        /// Whether the grid layout is kept between openings; this dialog keeps none, so the value
        /// is only kept.
        /// </summary>
        public bool SaveGridConfiguration { get; set; } = true;

        public void ShowColumnsPanel(bool visible) => gridView.ShowColumnsPanel(visible);

        public void ShowFindPanel(string nullPrompt) => gridView.ShowFindPanel(nullPrompt);

        /// <summary>
        /// Collapses every group except those holding a row that matches.
        /// </summary>
        public void CollapseBut(Func<T, bool> but) => gridView.CollapseBut(but);

        public string Title
        {
            get => Text;
            set => Text = value;
        }

        /// <summary>
        /// How a chosen object is named where the choice is shown; this dialog shows it nowhere
        /// else than in the grid, so the value is only kept.
        /// </summary>
        public Func<T, string> SelectedObjectFormatter { get; set; }

        public void Fill(IEnumerable<T> items)
        {
            gridView.SetItems(items.ToList());
            ApplyPreselection();
        }

        public void SetResult(IEnumerable<T> items)
        {
            result = items?.ToList() ?? new List<T>();
            preselectedIds = result.Select(idAccessor).ToList();
            ApplyPreselection();
        }

        public IList<T> Result => result;

        private void ApplyPreselection()
        {
            if (!multiSelect || preselectedIds.Count == 0)
                return;
            try
            {
                gridView.SetCheckedItems<T>(x => preselectedIds.Contains(idAccessor(x)));
            }
            catch (NullReferenceException)
            {
                // No rows yet: the preselection is applied when the rows come.
            }
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            var chosen = multiSelect ? gridView.GetCheckedItems<T>() : gridView.GetSelectedItems<T>();
            if (chosen.Count == 0 && !EnableEmptySelection)
            {
                XtraMessageBox.Show(this, "Не выбрано ни одной записи", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            result = chosen;
            DialogResult = DialogResult.OK;
        }
    }
}
