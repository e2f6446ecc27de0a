/*
 * Binds a checked list box to an enum T: Init fills the box with one entry per description from
 * EnumHelper<T>, and Value converts between T and the box's integer ItemsChecked. Item-check
 * events are re-raised as ValueChanged, and validation fails only when nulls are not allowed and
 * nothing is checked.
 */
using System;
using Mirivex.UICommon;
using Mirivex.Clr;
using Mirivex.Clr.Standard;


namespace Mirivex.Presentation.DataSources
{
	public class CheckedListBoxController<T> : IDataSource<T> where T : struct
	{
		private readonly ICheckedListBoxWrapper<T> checkedListBox;
		private readonly bool allowNull;

		public event ValueActionHandler<T> ValueChanged;
		public event EventHandler ValueSet;


		public void FireValueChanged()
		{
			ValueChanged?.Invoke(this, Value);
		}

		public CheckedListBoxController(ICheckedListBoxWrapper<T> checkedListBox, bool allowNull)
		{
			this.checkedListBox = checkedListBox;
			this.allowNull = allowNull;

			// The items are cleared and added before OnValueChanged is attached to ItemCheck.
			Init();
			this.checkedListBox.ItemCheck += OnValueChanged;
		}

		private void OnValueChanged(object sender, CheckedListBoxEventArgs checkedListBoxEventArgs)
		{
			if (ValueChanged != null)
			{
				// The value is built from the event's own ItemsChecked rather than the wrapper's,
				// and is always reported as valid.
				ValueState<T> value = ValueState<T>.Valid((T)Enum.ToObject(typeof(T), checkedListBoxEventArgs.ItemsChecked));
				ValueChanged(sender, new ValueEventArgs<T>(value));
			}
		}

		private void Init()
		{
			checkedListBox.Clear();

			var itemsDescSource = EnumHelper<T>.GetDescriptionList();
			foreach (string itemDesc in itemsDescSource)
			{
				checkedListBox.Add(itemDesc);
			}
		}

		public T Value
		{
			get
			{
				return (T)Enum.ToObject(typeof(T), checkedListBox.ItemsChecked);
			}
			set
			{
				checkedListBox.ItemsChecked = Convert.ToInt32(value);
			}
		}

		private CheckResult Validate()
		{
			// An ItemsChecked of 0 means nothing is checked; with allowNull false this fails, and
			// ShowUserValidationResult passes the message to ShowError, or null on success.
			if (!allowNull && checkedListBox.ItemsChecked == 0)
				return CheckResult.Fail("Должна быть выбрана хотя бы одна позиция");

			return CheckResult.Success();
		}

		public void ResetToDefault()
		{
			checkedListBox.ItemsChecked = 0;
		}

		public void ShowUserValidationResult()
		{
			var result = Validate();
			checkedListBox.ShowError(result.IsSuccess ? null : result.FailMessage);
		}

		public bool IsValid
		{
			get
			{
				var result = Validate();
				return result.IsSuccess;
			}
		}
	}
}
