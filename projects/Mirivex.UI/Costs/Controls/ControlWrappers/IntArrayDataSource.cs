/*
 * Limits a NumericUpDown to a set of allowed integers. The spinner's range runs from the smallest
 * allowed value to the largest. Any other value snaps to a neighbouring allowed value, upward or
 * downward, following the direction of the change.
 */
namespace Costs.Controls.ControlWrappers {
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Mirivex.Controls.ControlWrappers;

	public class IntArrayDataSource : IntDataSource {
		readonly int[] Range;
		public IntArrayDataSource(NumericUpDown numberUpDown, int[] range, int? defaultValue = null)
			: base(numberUpDown, defaultValue) {
			// Duplicates are dropped and the array is sorted so the neighbour lookup below works;
			// an empty range throws at Range[0].
			Range = range.Distinct().ToArray();
			Array.Sort(Range);
			numberUpDown.Minimum = Range[0];
			numberUpDown.Maximum = Range[Range.Length - 1];
			numberUpDown.ValueChanged += (s, a) => {
				SetValue((int) numberUpDown.Value);
			};
		}

		int prevValue = Int32.MinValue;

		protected override void SetValue(int value) {
			if (Range.Contains(value)) {
				innerDataSource.SetNewValue(value);
				prevValue = value;
				return;
			}
			int result;
			// With Range {1, 5, 10}, moving from 5 to 6 finds index 2, and because prevValue is
			// lower it snaps up to 10. Moving from 10 to 9 finds the same index and snaps down to
			// 5.
			var index = Array.FindIndex(Range, x => value < x);
			if (index < 0) {
				result = Range[Range.Length - 1];
			}
			else if (index == 0) {
				result = Range[0];
			}
			else if (prevValue < value) {
				result = Range[index];
			}
			else {
				result = Range[index - 1];
			}
			prevValue = result;
			innerDataSource.SetNewValue(result);
		}
	}
}
