/*
 * Binds a single-choice combo box, WinForms or DevExpress through an IComboBox adapter, to a
 * reference-typed value. Each item is stored wrapped in ItemWrapper, and when not-selected is
 * allowed a null entry with a fixed title is placed first. Rebuilding the items keeps the previous
 * selection where an equal value is still present and otherwise resets. The selected wrapper's
 * value becomes ValueState, and an empty selection is invalid after NotNull.
 */
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Mirivex.Controls.ControlWrappers
{
  /// <summary>
  /// Для выбора одного значения из списка можно и нужно использовать эту обертку над Контрол binding
  /// </summary>
  /// <typeparam name="TValue"></typeparam>
  public class ComboDataSource<TValue>
    : ControlDataSourceBase<TValue>
    where TValue : class
  {
    private readonly IComboBox combo;

    /// <summary>
    /// Null marks no choice; both an empty selection and the leading empty entry map to it.
    /// </summary>
    private readonly TValue NOT_SELECTED_VALUE = null;

    private bool allowNotSelected = true;

    public ComboDataSource(ComboBox combo)
      : this(new WinFormsComboBoxAdapter(combo))
    { }

    public ComboDataSource(ComboBoxEdit combo)
      : this(new DevExpressComboBoxEditAdapter(combo))
    { }

    protected ComboDataSource(IComboBox combo)
      : base(combo.GetControl())
    {
      this.combo = combo;
      combo.GetControl().KeyDown += ComboOnKeyDown;
      // OnValueChanged drops the change while the events guard reports suppression.
      combo.SelectedIndexChanged += OnValueChanged;
    }

    /// <summary>
    /// Действия перед тем как будут заданы значения 
    /// </summary>
    /// <param name="items"></param>
    protected virtual void OnBeforeSettingItems(IEnumerable<TValue> items)
    { }

    /// <summary>
    /// Метод для удаления всех элементов из Комбо-box данного контрола
    /// </summary>
    public void ClearItems()
    {
      Items = Enumerable.Empty<TValue>();
    }

    /// <summary>
    /// Возвращает все элементы выпадающего списка
    /// </summary>
    /// <returns></returns>
    public IEnumerable<TValue> Items
    {
      get
      {
        // Drops the null value, so the leading empty entry is not listed.
        return combo.Items
          .OfType<ItemWrapper>()
          .Select(x => x.Value)
          .Where(x => x != null);
      }

      set
      {
        var values = value;
        // The rebuild runs between SupressEvents and ResumeEvents, the latter guaranteed by
        // finally, so the guard OnValueChanged checks covers clearing, refilling and restoring.
        SupressEvents();
        try
        {
          OnBeforeSettingItems(values);

          // Read before Clear and ignoring the visibility callback, so a hidden combo still keeps
          // its selection.
          var selected = GetValueStateNotHidden().Value;

          combo.BeginUpdate();
          try
          {
            combo.Clear();
            // Whether the empty entry is added is decided here, so NotNull or Null must be called
            // before items are set to affect the list.
            AddEmptyValue();

            if (values != null)
              foreach (var i in values)
              {
                combo.Add(GetWrapper(i));
              }
          }
          finally
          {
            combo.EndUpdate();
          }

          if (selected != null)
          {
            // Restores by value equality through ItemWrapper.Equals, so an equal object in the new
            // list reselects the matching entry.
            Value = selected;
          }
          else
          {
            ResetControl();
          }
        }
        finally
        {
          ResumeEvents();
        }
      }

    }

    private void ComboOnKeyDown(object sender, KeyEventArgs args)
    {
      if (args.KeyCode == Keys.Delete)
      {
        // Selection is changed without suppression so subscribers see the user's change.
        if (!allowNotSelected && Items.Count() > 0)
        {
          // Index 0 is whatever entry comes first; if an empty entry was added before NotNull,
          // that is the null choice.
          combo.SelectedIndex = 0;
        }
        else
        {
          combo.SelectedIndex = -1;
        }
      }
    }

    public override void ResetControl()
    {
      NoEvents(() =>
      {
        if (!allowNotSelected && Items.Count() > 0)
        {
          combo.SelectedIndex = 0;
        }
        else
        {
          combo.SelectedIndex = -1;
        }
      });
    }

    /// <summary>
    /// Пометка контрола как обязательного для заполнения
    /// </summary>
    /// <returns></returns>
    public ComboDataSource<TValue> NotNull()
    {
      allowNotSelected = false;
      return this;
    }

    /// <summary>
    /// Пометка контрола как не обязательного для заполнения
    /// </summary>
    /// <returns></returns>
    public ComboDataSource<TValue> Null()
    {
      allowNotSelected = true;
      return this;
    }

    protected override ValueState<TValue> ValueState
    {
      get
      {

        // A hidden combo always reports a valid null, so a required but hidden field never fails
        // validation.
        if (this.isVisible?.Invoke() == false)
        {
          return ValueState<TValue>.Valid(NOT_SELECTED_VALUE);
        }

        return GetValueStateNotHidden();
      }
    }

    private ValueState<TValue> GetValueStateNotHidden()
    {

      var selectedValue = GetSelectedValue();

      if (ReferenceEquals(selectedValue, NOT_SELECTED_VALUE))
      {
        if (allowNotSelected)
        {
          return ValueState<TValue>.Valid(NOT_SELECTED_VALUE);
        }
        return ValueState<TValue>.NotValid("Значение не выбрано", NOT_SELECTED_VALUE);
      }
      return ValueState<TValue>.Valid(selectedValue);
    }

    protected override void SetValue(TValue value)
    {
      // The combo can locate the entry equal to a fresh wrapper because wrappers compare by Value;
      // null matches the empty entry when one exists.
      NoEvents(() => { combo.SelectedItem = new ItemWrapper(value); });
    }

    protected TValue GetSelectedValue()
    {
      var selectedItem = combo.SelectedItem;
      // A direct cast: the combo is expected to hold only ItemWrapper entries.
      return selectedItem == null
        ? NOT_SELECTED_VALUE
        : ((ItemWrapper)selectedItem).Value;
    }

    private CheckResult ValidateValue(TValue value)
    {
      return CheckResult.Success();
    }

    private ItemWrapper GetWrapper(TValue item)
    {
      return new ItemWrapper(item);
    }

    private void AddEmptyValue()
    {
      if (allowNotSelected)
        NoEvents(() => combo.Add(new ItemWrapper(NOT_SELECTED_VALUE, Constants.NON_APPLICABLE)));
    }


    public TValue GetInnerValue()
    {
      var innerValue = combo.SelectedItem as ItemWrapper;
      return innerValue == null ? null : innerValue.Value;
    }

    private class ItemWrapper
    {
      public TValue Value { get; private set; }

      private readonly string _title;

      public ItemWrapper(TValue value, string aTitle)
      {
        Value = value;
        _title = aTitle;
      }

      /// <summary>
      /// Titles default to the value's ToString, which the combo displays; a null value gets a null
      /// title.
      /// </summary>
      public ItemWrapper(TValue value) : this(value, value?.ToString())
      {
      }

      public override string ToString()
      {
        return _title;
      }

      public override bool Equals(object obj)
      {
        var other = obj as ItemWrapper;
        return other != null && object.Equals(other.Value, Value);
      }

      public override int GetHashCode()
      {
        // Hashes by Value to stay consistent with Equals; null hashes to 0.
        return Value?.GetHashCode() ?? 0;
      }

      public static explicit operator TValue(ItemWrapper wrapper)
      {
        return wrapper.Value;
      }
    }
  }
}
