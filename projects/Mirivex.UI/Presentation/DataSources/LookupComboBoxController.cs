/*
 * Binds a combo box to the full entity list from a service, with a "not selected" entry at index
 * 0. Combo index i maps to list item i − 1, so index 0 means null. Selection changes become
 * ValueChanged events. Validation runs when the combo validates and fails on no selection unless
 * nulls are allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public class LookupComboBoxController<T> : IDataSource<T> where T : class, IEntity
	{
		private readonly IComboBoxLookupWrapper _comboBox;
		private readonly IEntityService<T> entityService;
		private IList<T> _entityList;
		private readonly bool _allowNull;

		public event ValueActionHandler<T> ValueChanged;

		public event EventHandler ValueSet;

		public void FireValueChanged()
			=> ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(this.Value)));

		public LookupComboBoxController(IComboBoxLookupWrapper comboBox, IEntityService<T> entityService,
			bool allowNull)
		{
			_comboBox = comboBox;
			this.entityService = entityService;
			_allowNull = allowNull;
			Init();
			_comboBox.SelectedIndexChanged += OnValueChanged;
			_comboBox.ValidatingChanges += OnValidating;
		}

		private void OnValueChanged(object sender, ComboBoxSelectedEventArgs comboBoxSelectedEventArgs)
		{
			if (ValueChanged != null)
			{
				ValueState<T> valueState;
				// Example: index 3 gives _entityList[2]; index 0 is reported invalid even when
				// allowNull is true, unlike Validate.
				if (comboBoxSelectedEventArgs.SelectedIndex == 0)
					valueState = ValueState<T>.NotValid("не выбрано", null);
				else
					valueState = ValueState<T>.Valid(this._entityList[comboBoxSelectedEventArgs.SelectedIndex - 1]);

				ValueChanged(sender, new ValueEventArgs<T>(valueState));
			}
		}

		private void OnValidating(object sender, CancelEventArgs e)
		{
			ShowUserValidationResult();
		}

		private CheckResult Validate()
		{
			// A negative index, where nothing is selected, also counts as unselected.
			if (!_allowNull && _comboBox.SelectedIndex <= 0)
			{
				return CheckResult.Fail("Поле должно быть выбрано");
			}

			return CheckResult.Success();
		}

		public void ResetToDefault()
		{
			_comboBox.SelectedIndex = 0;
			ValueSet?.Invoke(this, EventArgs.Empty);
		}

		public void ShowUserValidationResult()
		{
			var result = Validate();
			_comboBox.ShowError(result.IsSuccess ? null : result.FailMessage);
		}

		public bool IsValid => Validate().IsSuccess;

		private void Init()
		{
			_comboBox.Clear();
			_comboBox.Add("Не выбрано");
			// The entity list is loaded only here, during construction.
			_entityList = entityService.GetAll();
			foreach (var entity in _entityList)
			{
				_comboBox.Add(entity.ToString());
			}

			_comboBox.SelectedIndex = 0;
		}

		public T Value
		{
			get
			{
				if (this._comboBox.SelectedIndex <= 0)
					return default(T);
				return this._entityList[this._comboBox.SelectedIndex - 1];
			}
			set
			{
				// An entity that is not in the list gives IndexOf −1, so the combo moves to index
				// 0, the "not selected" entry.
				this._comboBox.SelectedIndex = this._entityList.IndexOf(value) + 1;
				ValueSet?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
