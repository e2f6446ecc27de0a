/*
 * Exposes a reference value that is edited through a text box with ellipsis and clear buttons. The
 * ellipsis runs a caller-supplied editor, which returns a new value and whether it was accepted.
 * The clear button sets the value to null. After every change the text shows the value through the
 * optional formatter. Edits by the user raise ValueChanged, while assigning Value from code raises
 * ValueSet instead.
 */
namespace Costs.Controls.DataSources {
	using System;
	using Mirivex.Controls;
	using Mirivex.UICommon;

	public class TextEditButtonDataSource<T> : IDataSource<T> where T : class{
		private T value;

		TextEditButton textEditButton;
		readonly Func<T, (T, bool)> editor;
				
		public event ValueActionHandler<T> ValueChanged;

		public void FireValueChanged() {
			// Reports through the virtual Value property, whereas TriggerValueChanged uses the
			// field.
			ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
		}

		public TextEditButtonDataSource(TextEditButton textEditButton, Func<T, (T, bool)> editor, Func<T, string> formatter = null) {
			this.textEditButton = textEditButton;
			this.editor = editor;
			
			Formatter = formatter;
			this.textEditButton.EllipsisClick += TextEditButton_EllipsisClick;
			this.textEditButton.ClearClick += TextEditButton_ClearClick;
		}

		void TextEditButton_ClearClick(object sender, EventArgs e) {
			value = null;
			RefreshValueOnView();
			TriggerValueChanged();
		}

		void TriggerValueChanged() {
			ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(value)));
		}

		void TextEditButton_EllipsisClick(object sender, EventArgs e) {
			Edit();
		}

		void Edit() {
			// A rejected edit keeps the old value and raises nothing, whatever value the editor
			// returned.
			var (value, accepted) = editor(this.value);
			if (accepted) {
				this.value = value;
				RefreshValueOnView();
				TriggerValueChanged();
			}
		}

		public virtual T Value {
			get {
				return value;
			}

			set {
				this.value = value;
				RefreshValueOnView();
				ValueSet?.Invoke(this, EventArgs.Empty);
			}
		}
	
		private void RefreshValueOnView() {
			// Without a formatter, ToString is used; a null value or a null formatter result shows
			// as an empty string.
			textEditButton.Text = (Formatter ?? ((x) => x?.ToString()))(value) ?? "";
		}

		public void ResetToDefault() {
			// This goes through the setter, so a reset raises ValueSet and not ValueChanged.
			Value = null;
		}

		public void ShowUserValidationResult() {
		}

		public bool IsValid => true;

		public event EventHandler ValueSet;
		public Func<T, string> Formatter { get; }
		public void StartEdit() {
			Edit();
		}
	}
}
