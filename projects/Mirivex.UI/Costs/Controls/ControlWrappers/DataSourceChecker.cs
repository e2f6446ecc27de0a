/*
 * Ties a nullable data source to a check box or check edit, so that an unchecked box means null.
 * The box's state enables or disables the wrapped source. Reading gives null while the box is
 * unchecked and the wrapped value while it is checked. A LambdaDataSource built over Get and Set
 * carries the public value and events. Set moves the box and the wrapped source together, and the
 * _noEvents flag keeps the box's own change handler from reacting while it does.
 */
namespace Costs.Controls.ControlWrappers {
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using Mirivex.UICommon;

	public class DataSourceChecker<T> : IDataSource<T?> where T : struct {
		readonly LambdaDataSource<T?> _lambdaDataSource;
		readonly IEnableDataSource _ds;
		readonly IDataSource<T?> _dsValue;
		readonly CheckBox _checkBox;
		readonly CheckEdit _checkEdit;

		public DataSourceChecker(IEnableDataSource ds, CheckBox checkBox) : this(ds) {
			_checkBox = checkBox;
			_checkBox.CheckedChanged += _checkBox_CheckedChanged;
		}


		public DataSourceChecker(IEnableDataSource ds, CheckEdit checkEdit) : this(ds) {
			_checkEdit = checkEdit;
			_checkEdit.CheckedChanged += _checkBox_CheckedChanged;
		}

		public T? Value {
			get {
				return _lambdaDataSource.Value;
			}
			set {
				_lambdaDataSource.Value = value;
			}
		}

		public bool IsValid => true;

		public event EventHandler ValueSet {
			add { _lambdaDataSource.ValueSet += value; }
			remove { _lambdaDataSource.ValueSet -= value; }
		}
		public event ValueActionHandler<T?> ValueChanged {
			add { _lambdaDataSource.ValueChanged += value; }
			remove { _lambdaDataSource.ValueChanged -= value; }
		}

		public void FireValueChanged() {
			_lambdaDataSource.FireValueChanged();
		}

		public void ResetToDefault() {
			_lambdaDataSource.ResetToDefault();
		}

		public void ShowUserValidationResult() {
			_lambdaDataSource.ShowUserValidationResult();
		}

		void _checkBox_CheckedChanged(object sender, EventArgs e) {
			// Changes made by Set are skipped here, because Set already sets Enabled and the value
			// itself.
			if (_noEvents) return;
			if (GetChecked()) {
				_ds.Enabled = true;
			}
			else {
				_ds.Enabled = false;
				// Unchecking also clears the value, through the lambda source.
				_lambdaDataSource.Value = null;
			}
		}

		bool GetChecked() {
			// The public constructors set only one of the two controls; if neither is set, the
			// result is false.
			return _checkEdit?.Checked ?? _checkBox?.Checked ?? false;
		}

		/// <summary>
		/// The single argument must also implement IDataSource&lt;T?&gt;; otherwise an
		/// ArgumentException is thrown before the lambda source is built.
		/// </summary>
		DataSourceChecker(IEnableDataSource ds) {
			_dsValue = ds as IDataSource<T?>;
			if (_dsValue == null) throw new ArgumentException("must be IDataSource<T?>", nameof(ds));
			_ds = ds;
			_lambdaDataSource = new LambdaDataSource<T?>(Get, Set);
		}

		bool _noEvents;
		void Set(T? v) {
			_noEvents = true;
			try {
				if (!v.HasValue) {
					SetChecked(false);
					_dsValue.Value = null;
					_ds.Enabled = false;
				}
				else {
					SetChecked(true);
					_ds.Enabled = true;
					_dsValue.Value = v.Value;
				}
			}
			finally {
				// Reset in finally, so that a throwing setter cannot leave the box's change
				// handler muted.
				_noEvents = false;
			}
		}

		void SetChecked(bool v) {
			if (_checkBox != null) _checkBox.Checked = v;
			else _checkEdit.Checked = v;
		}

		T? Get() {
			// While unchecked this reads as null, whatever value the wrapped source holds.
			if (!GetChecked()) return null;
			else return _dsValue.Value;
		}
	}
}
