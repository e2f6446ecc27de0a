/*
 * Exposes the seven fields of an IКонтактноеЛицоView as one КонтактнаяИнформация value. Reading
 * Value builds a new object from the current fields. Setting it writes each field, or resets all
 * of them on null, and raises ValueSet. IsValid needs every field to be valid. ValueChanged
 * follows only the ЭлектроннаяПочта field, and FireValueChanged raises it on demand.
 */
using System;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
	public class КонтактноеЛицоDataSource : IDataSource<КонтактнаяИнформация>,
		IObservableValueSource<КонтактнаяИнформация>,
		IObservableValueProvider<КонтактнаяИнформация>
	{
		private readonly IКонтактноеЛицоView view;

		public event EventHandler ValueSet;

		public void FireValueChanged()
		{
			// Reports the current value as Valid regardless of what IsValid says.
			ValueChanged?.Invoke(this, new ValueEventArgs<КонтактнаяИнформация>(ValueState<КонтактнаяИнформация>.Valid(Value)));
		}

		public КонтактноеЛицоDataSource(IКонтактноеЛицоView view)
		{
			this.view = view;
			// Only edits to ЭлектроннаяПочта raise ValueChanged; changes to the other six fields
			// are not announced.
			view.ЭлектроннаяПочта.ValueChanged += delegate { OnValueChanged(); };
		}

		private void OnValueChanged()
		{
			ValueChanged?.Invoke(this, new ValueEventArgs<КонтактнаяИнформация>(ValueState()));
		}

		/// <summary>
		/// Wraps the current Value as Valid when every field is valid, otherwise as NotValid with
		/// an empty message.
		/// </summary>
		private ValueState<КонтактнаяИнформация> ValueState()
		{
			if (IsValid)
		        {
			    return ValueState<КонтактнаяИнформация>.Valid(Value);
		        }                
		        if (!IsValid)
		        {
			    return ValueState<КонтактнаяИнформация>.NotValid("", Value);
		        }
		        return ValueState<КонтактнаяИнформация>.Valid(Value);
		}

		public event ValueActionHandler<КонтактнаяИнформация> ValueChanged;
		public КонтактнаяИнформация Value
		{
			get
			{
				return new КонтактнаяИнформация
				{
					Имя = view.Имя.Value,
					Отчество = view.Отчество.Value,
					Фамилия = view.Фамилия.Value,
					Телефон = view.Телефон.Value,
					ЭлектроннаяПочта = view.ЭлектроннаяПочта.Value,
					Факс = view.Факс.Value,
					Дополнительно = view.Дополнительно.Value
				};
			}
			set
			{
				// A null value resets all fields instead of writing nulls, and ResetToDefault
				// raises ValueSet itself.
				if (value == null)
				{
					ResetToDefault();
					return;
				}
				view.Имя.Value = value.Имя;
				view.Отчество.Value = value.Отчество;
				view.Фамилия.Value = value.Фамилия;
				view.Телефон.Value = value.Телефон;
				view.ЭлектроннаяПочта.Value = value.ЭлектроннаяПочта;
				view.Факс.Value = value.Факс;
				view.Дополнительно.Value = value.Дополнительно;
				// Both paths raise ValueSet exactly once: here after a non-null set, or inside
				// ResetToDefault after a null one.
				ValueSet.InvokeHandler(this, null);
			}
		}
		public void ResetToDefault()
		{
			view.ЭлектроннаяПочта.ResetToDefault();
			view.Имя.ResetToDefault();
			view.Отчество.ResetToDefault();
			view.Телефон.ResetToDefault();
			view.Факс.ResetToDefault();
			view.Фамилия.ResetToDefault();
			view.Дополнительно.ResetToDefault();
			ValueSet.InvokeHandler(this, null);
		}

		public void ShowUserValidationResult()
		{
		}

		public bool IsValid
		{
			get { return view.ЭлектроннаяПочта.IsValid && view.Имя.IsValid && view.Отчество.IsValid && view.Телефон.IsValid
				&& view.Факс.IsValid && view.Фамилия.IsValid && view.Дополнительно.IsValid; }
		}
	}
}
