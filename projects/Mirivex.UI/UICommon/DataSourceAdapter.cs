/*
 * Presents a data source of one type as a source of another type. Reads convert the source's value
 * and keep its validity; writes convert back and assign to the source. The source's change and set
 * events are forwarded unless the base class has events suppressed. Reset and validation display
 * go straight to the source.
 */
namespace Mirivex.UICommon {
	using System;
	using Mirivex.Controls.ControlWrappers;

	public class DataSourceAdapter<TFrom, TTo> : DataSourceBase<TTo> {
		public IDataSource<TFrom> SourceDataSource => from;
		IDataSource<TFrom> from;
		Func<TFrom, TTo> getValue;
		Func<TTo, TFrom> setValue;
		
		public DataSourceAdapter(IDataSource<TFrom> from, Func<TFrom, TTo> getValue, Func<TTo, TFrom> setValue) {
			this.from = from;
			this.getValue = getValue;
			this.setValue = setValue;

			if (from == null) throw new ArgumentNullException(nameof(from));
			if (getValue == null) throw new ArgumentNullException(nameof(getValue));
			if (setValue == null) throw new ArgumentNullException(nameof(setValue));

			from.ValueChanged += (s, e) => {
				if (EventsSupressed) return;
				FireValueChanged();
			};

			from.ValueSet += (s, e) => {
				if (EventsSupressed) return;
				FireValueSet();
			};
		}

		public override void ResetToDefault() {
			from.ResetToDefault();
		}

		public override void ShowUserValidationResult() {
			from.ShowUserValidationResult();
		}

		protected override void SetValue(TTo value) {
			from.Value = setValue(value);
		}

		protected override ValueState<TTo> ValueState {
			get {
				// Conversion runs before the validity check, so getValue also receives whatever an
				// invalid source holds.
				var temp = getValue(from.Value);
				if (from.IsValid) {
					return ValueState<TTo>.Valid(temp);
				}
				else {
					// No message is added; only the converted value and the invalid flag pass
					// through.
					return ValueState<TTo>.NotValid(string.Empty, temp);
				}
			}
		}
	}
}
