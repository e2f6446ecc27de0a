/*
 * Popup numeric filter with two modes, a single value or a from/to pair, chosen by two radio
 * buttons. Each text box is wrapped in a DecimalFilter and exposed as Value, From or To. The code
 * that reads the form uses IntervalChoosed to pick which of them apply. UpdateEnabled runs on
 * every CheckedChanged, so only the active mode's boxes can be edited.
 */
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls.FormFilters;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList.Filters
{
	/// <summary>
	/// Окно числового фильтра колонки: одно значение или интервал "с - по" (границы включаются).
	/// </summary>
	public class NumericColumnFilterForm : ColumnFilterFormBase, IIntervalColumnFilterForm<decimal>
	{
		private readonly RadioButton valueRadioButton;
		private readonly RadioButton intervalRadioButton;
		private readonly MirivexTextBox valueTextBox;
		private readonly MirivexTextBox fromTextBox;
		private readonly MirivexTextBox toTextBox;

		public NumericColumnFilterForm()
		{
			valueRadioButton = new RadioButton { Text = "Значение", Location = new Point(12, 12), AutoSize = true };
			valueTextBox = new MirivexTextBox { Location = new Point(100, 10), Width = 120 };
			// Both radio buttons sit in the same container, the form, so checking one unchecks the
			// other. Interval is the starting mode.
			intervalRadioButton = new RadioButton { Text = "Интервал", Location = new Point(12, 42), AutoSize = true, Checked = true };
			var fromLabel = new Label { Text = "с", Location = new Point(80, 72), AutoSize = true };
			fromTextBox = new MirivexTextBox { Location = new Point(100, 70), Width = 120 };
			var toLabel = new Label { Text = "по", Location = new Point(80, 102), AutoSize = true };
			toTextBox = new MirivexTextBox { Location = new Point(100, 100), Width = 120 };
			Controls.AddRange(new Control[] { valueRadioButton, valueTextBox, intervalRadioButton, fromLabel, fromTextBox, toLabel, toTextBox });
			ClientSize = new Size(235, 170);
			// Taken after ClientSize, so it includes the border. The base SetWidth uses it as a
			// floor: for a column 80 px wide the form keeps this full width.
			MinimumSize = Size;
			applyButton.Location = new Point(12, 135);
			cancelButton.Location = new Point(96, 135);

			Value = new DecimalFilter(valueTextBox);
			From = new DecimalFilter(fromTextBox);
			To = new DecimalFilter(toTextBox);
			valueRadioButton.CheckedChanged += (s, e) => UpdateEnabled();
			intervalRadioButton.CheckedChanged += (s, e) => UpdateEnabled();
			// The initializer sets Checked before any handler is attached, so this call sets the
			// starting state: the value box disabled, the from and to boxes enabled.
			UpdateEnabled();
		}

		public IFormFilter<decimal> From { get; private set; }
		public IFormFilter<decimal> To { get; private set; }
		public IFormFilter<decimal> Value { get; private set; }

		public bool IntervalChoosed
		{
			get { return intervalRadioButton.Checked; }
			set
			{
				// Each assignment that changes a radio button raises CheckedChanged, so
				// UpdateEnabled runs and the boxes follow.
				intervalRadioButton.Checked = value;
				valueRadioButton.Checked = !value;
			}
		}

		private void UpdateEnabled()
		{
			valueTextBox.Enabled = valueRadioButton.Checked;
			fromTextBox.Enabled = toTextBox.Enabled = intervalRadioButton.Checked;
		}
	}
}
