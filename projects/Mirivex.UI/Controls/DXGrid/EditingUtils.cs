/*
 * Provides the value sources used for grid editing: a non-generic base that exposes EditedValue
 * and Validate, and a generic ColumnDataSource<T> that stores a typed value. ColumnDataSource<T>
 * raises ValueChanged only when the value really changes and raises ValueSet on every assignment.
 * Its validation runs the subclass check first and then the registered validators. A separate
 * character mapper converts text between two keyboard layouts by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.DXGrid
{
	/// <summary>
	/// Characters are paired by index across the two key strings, so both strings must have the
	/// same length and no repeated characters, or building a dictionary throws.
	/// </summary>
	internal class СменаРаскладки
	{
		private const string RusKeys = @"Ё!""№;%:?*()_+ЙЦУКЕНГШЩЗХЪ/ФЫВАПРОЛДЖЭЯЧСМИТЬБЮ,ё1234567890-=йцукенгшщзхъ\фывапролджэячсмитьбю. ";
		public const string EngKeys = "~!@#$%^&*()_+QWERTYUIOP{}|ASDFGHJKL:\"ZXCVBNM<>?`1234567890-=qwertyuiop[]\\asdfghjkl;'zxcvbnm,./ ";

		private readonly IDictionary<char, char> rusToEn = RusKeys.Select((x, i) => new { x, i }).ToDictionary(x => x.x, x => EngKeys[x.i]);
		private readonly IDictionary<char, char> enToRus = EngKeys.Select((x, i) => new { x, i }).ToDictionary(x => x.x, x => RusKeys[x.i]);

		public string RusToEng(string str)
		{
			return Switch(str, rusToEn);
		}

		public string EngToRus(string str)
		{
			return Switch(str, enToRus);
		}

		private string Switch(string str, IDictionary<char, char> dict)
		{
			// Null or empty input is returned as is, and characters with no mapping are copied
			// unchanged; for example, EngToRus("q1") gives "й1".
			if(str.IsNullOrEmpty()) return str;
			var chars = new char[str.Length];
			int i = 0;
			foreach(char c in str)
			{
				chars[i] = dict.ContainsKey(c) ? dict[c] : c;
				i++;
			}
			return new string(chars);
		}
	}

	public abstract class ColumnDataSourceBase
	{
		/// <summary>
		/// Both directions go through the abstract hooks, so a subclass decides how incoming
		/// objects become its value.
		/// </summary>
		public object EditedValue
		{
			get { return GetEditedValue(); }
			set { SetEditedValue(value); }
		}

		protected abstract void SetEditedValue(object value);

		protected abstract object GetEditedValue();

		public abstract CheckResult Validate();
	}

	abstract class ColumnDataSource<T> : ColumnDataSourceBase, IColumn<T>
	{
		private T value;
		private T defaultValue;
		/// <summary>
		/// Run in the order they were added, and only after InternalValidate succeeds.
		/// </summary>
		private readonly List<ValidateItem<T>> validators = new List<ValidateItem<T>>();

		public event ValueActionHandler<T> ValueChanged;
		public event EventHandler ValueSet;

		public void FireValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
		}

		public T Value
		{
			get
			{
				return value;
			}
			set
			{
				// For example, assigning 5 twice raises ValueChanged once and ValueSet twice.
				if (!Equals(this.value, value))
				{
					this.value = value;
					if (ValueChanged != null)
						ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(this.value)));
				}
				if (ValueSet != null)
					ValueSet(this, EventArgs.Empty);
			}
		}

		public void ResetToDefault()
		{
			// Resets to default(T) unless Default was called earlier.
			Value = defaultValue;
		}

		public void ShowUserValidationResult()
		{
		}

		public bool IsValid
		{
			// Runs the full validation again on every read.
			get { return Validate().IsSuccess; }
		}

		protected override void SetEditedValue(object aValue)
		{
			// For a value type T, passing null or a boxed value of another type makes this cast
			// throw; DecimalColumnDataSource overrides this step to parse text instead.
			Value = (T)aValue;
		}

		protected override object GetEditedValue()
		{
			return Value;
		}

		public IColumn<T> Default(T defValue)
		{
			defaultValue = defValue;
			// Returns this so that calls to Default and Validate can be chained.
			return this;
		}

		public IColumn<T> Validate(Func<T, bool> isValid, string errorMessage)
		{
			validators.Add(new ValidateItem<T>(isValid, errorMessage));
			return this;
		}

		public sealed override CheckResult Validate()
		{
			// The subclass check runs first, and the first failure, from it or from a validator,
			// is returned; later validators are not run.
			var checkResult = InternalValidate();
			if (!checkResult.IsSuccess)
				return checkResult;
			foreach (ValidateItem<T> bindedValidator in validators)
			{
				var validationResult = bindedValidator.Validate(Value);
				if (!validationResult.IsSuccess)
					return validationResult;
			}
			return CheckResult.Success();
		}

		protected virtual CheckResult InternalValidate()
		{
			return CheckResult.Success();
		}
	}
}
