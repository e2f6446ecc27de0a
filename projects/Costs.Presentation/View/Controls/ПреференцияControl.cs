using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.Presenters;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Selectable row for one preference of a notice: a check box with its caption, the preference's value
    /// (a number, picked from the given range when there is one, or a text, as ValueInput says; none for
    /// None) and its link. The value can be entered while the box is ticked.
    /// </summary>
    internal class ПреференцияControl : XtraUserControl, IПреференцияControl
    {
        const int ROW_HEIGHT = 30;

        private ПреференцияControlValueInput valueInput;
        private int supressEvents;

        private readonly CheckEdit selectBox = new CheckEdit { Dock = DockStyle.Left, Width = 20, Text = "" };
        private readonly LabelControl descriptionBox = new LabelControl { Dock = DockStyle.Fill };
        private readonly HyperlinkLabelControl linkLabel = new HyperlinkLabelControl { Dock = DockStyle.Right, AutoSize = true };
        private readonly BaseEdit numberEdit;
        private readonly TextEdit stringEdit = new TextEdit { Dock = DockStyle.Right, Width = 250, Visible = false };

        /// <summary>
        /// Both are raised when the user ticks or unticks the box; setting Selected raises neither.
        /// </summary>
        public event EventHandler SelectChanged;
        public event EventHandler<ПреференцияCheckedEventArgs> CheckedChanged;
        public event EventHandler LinkClicked;

        /// <param name="range">The values the number may take (e.g. percentages); null for any whole number.</param>
        public ПреференцияControl(int[] range)
        {
            if (range != null)
            {
                var combo = new ComboBoxEdit { Dock = DockStyle.Right, Width = 100, Visible = false };
                combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                foreach (var v in range) combo.Properties.Items.Add(v);
                numberEdit = combo;
            }
            else
            {
                numberEdit = new TextEdit { Dock = DockStyle.Right, Width = 100, Visible = false };
            }

            Height = ROW_HEIGHT;
            Controls.Add(descriptionBox);
            Controls.Add(numberEdit);
            Controls.Add(stringEdit);
            Controls.Add(linkLabel);
            Controls.Add(selectBox);

            selectBox.CheckedChanged += (s, e) =>
            {
                UpdateEditors();
                if (supressEvents > 0) return;
                SelectChanged?.Invoke(this, EventArgs.Empty);
                CheckedChanged?.Invoke(this, new ПреференцияCheckedEventArgs { Преференции = (Преференции)Tag, Checked = selectBox.Checked });
            };
            linkLabel.HyperlinkClick += (s, e) => LinkClicked?.Invoke(this, EventArgs.Empty);
            numberEdit.EditValueChanged += (s, e) => { if (supressEvents == 0) SelectChanged?.Invoke(this, EventArgs.Empty); };
            stringEdit.EditValueChanged += (s, e) => { if (supressEvents == 0) SelectChanged?.Invoke(this, EventArgs.Empty); };
            UpdateEditors();
        }

        IПреференцияControl IПреференцияControl.ValueInput(ПреференцияControlValueInput input)
        {
            ValueInput = input;
            return this;
        }

        public IПреференцияControl LinkText(string text)
        {
            linkLabel.Text = text;
            return this;
        }

        /// <summary>
        /// Which value editor the row shows.
        /// </summary>
        public ПреференцияControlValueInput ValueInput
        {
            get { return valueInput; }
            set
            {
                valueInput = value;
                UpdateEditors();
            }
        }

        /// <summary>
        /// Setting this programmatically raises no events.
        /// </summary>
        public bool Selected
        {
            get { return selectBox.Checked; }
            set
            {
                supressEvents++;
                try { selectBox.Checked = value; }
                finally { supressEvents--; }
            }
        }

        public string Description
        {
            get { return descriptionBox.Text; }
            set { descriptionBox.Text = value; }
        }

        /// <summary>
        /// The preference's number; null when none or not a whole number.
        /// </summary>
        public int? Value
        {
            get
            {
                if (numberEdit.EditValue is int i) return i;
                return int.TryParse((numberEdit.Text ?? "").Trim(), out var v) ? v : (int?)null;
            }
            set
            {
                supressEvents++;
                try { numberEdit.EditValue = value; }
                finally { supressEvents--; }
            }
        }

        /// <summary>
        /// The preference's text value.
        /// </summary>
        public string StringValue
        {
            get { return string.IsNullOrEmpty(stringEdit.Text) ? null : stringEdit.Text; }
            set
            {
                supressEvents++;
                try { stringEdit.Text = value ?? string.Empty; }
                finally { supressEvents--; }
            }
        }

        private void UpdateEditors()
        {
            numberEdit.Visible = valueInput == ПреференцияControlValueInput.Integer;
            stringEdit.Visible = valueInput == ПреференцияControlValueInput.String;
            numberEdit.Enabled = stringEdit.Enabled = selectBox.Checked;
        }
    }
}
