/*
 * Binds a DevExpress CheckedComboBoxEdit to a list of TValue. InitItems fills the dropdown with
 * ItemWrapper items, each holding a value and a title made by the current toStringFunc.
 * ToStringFunction must therefore be called before InitItems for the titles to change. SetValue
 * checks exactly the items whose values are in the given list. ValueState reads back the values of
 * the checked items. Both paths cast every item back to ItemWrapper, so items must be added
 * through InitItems.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Mirivex.Clr;
using Mirivex.UICommon;
using System;

namespace Mirivex.Controls.ControlWrappers
{
  public class CheckedComboDataSource<TValue> : ControlDataSourceBase<IList<TValue>>
  {
    private readonly IEqualityComparer<TValue> comparer;
    private readonly CheckedComboBoxEdit combo;

    public CheckedComboDataSource(
      CheckedComboBoxEdit combo,
      IEqualityComparer<TValue> comparer = null)
      : base(combo)
    {
      this.combo = combo;
      this.comparer = comparer;

      // Makes the edit value a list rather than a single delimited value.
      combo.Properties.EditValueType = EditValueTypeCollection.List;
    }

    /// <summary>
    /// By default the title is the value's ToString, and null for a null value.
    /// </summary>
    private Func<TValue, string> toStringFunc = x => x?.ToString();

    public CheckedComboDataSource<TValue> ToStringFunction(Func<TValue, string> toStringFunc)
    {
      this.toStringFunc = toStringFunc;
      return this;
    }

    public CheckedComboDataSource<TValue> InitItems(IEnumerable<TValue> value)
    {
      var itemCollection = combo.Properties.Items;

      itemCollection.BeginUpdate();
      try
      {
        itemCollection.Clear();

        // Items are wrapped so the combo shows the title while keeping the original value for
        // GetItemValue.
        itemCollection.AddRange(value.WithEnumerable().Select(x => new ItemWrapper(x, toStringFunc(x))).Cast<object>().ToArray());
      }
      finally
      {
        itemCollection.EndUpdate();
      }

      // The flag stops repeated InitItems calls from attaching a second ListChanged handler.
      if (!subscribed)
      {
        combo.Properties.Items.ListChanged += OnValueChanged;
        subscribed = true;
      }

      return this;
    }

    private bool subscribed;

    public bool TryGetItemValue(object item, out TValue @out)
    {
      var wrapper = item as ItemWrapper;

      // A non-wrapper item yields default(TValue) and false, instead of throwing the cast error
      // GetItemValue would raise.
      var tmp = wrapper == null ? default(TValue) : GetItemValue(item); 
      @out = tmp;

      return wrapper != null;
    }

    private TValue GetItemValue(object item)
    {
      return ((ItemWrapper) item).Value;
    }

    protected override void SetValue(IList<TValue> values)
    {
      NoEvents(() => SetValues(values));
      InvokeValueSet();
    }

    private void SetValues(IList<TValue> values)
    {
      // Given values 2 and 5 and items 1 through 5, this loop checks items 2 and 5 and unchecks
      // the other three.
      var valueSet = values.WithEnumerable().ToSet();

      var itemCollection = combo.Properties.Items;

      itemCollection.BeginUpdate();
      try
      {
        foreach (CheckedListBoxItem item in itemCollection)
        {
          TValue tmp = GetItemValue(item.Value);
          // Without a comparer, lookup uses the set's own equality. With one, each item is matched
          // through the supplied comparer.
          if (comparer == null)
          { item.CheckState = valueSet.Contains(tmp) ? CheckState.Checked : CheckState.Unchecked; }
          else
          { item.CheckState = valueSet.Contains(tmp, comparer) ? CheckState.Checked : CheckState.Unchecked; }
        }
      }
      finally
      {
        itemCollection.EndUpdate();
      }
    }

    protected override ValueState<IList<TValue>> ValueState
    {
      get
      {
        // The result follows the order of the items in the dropdown, not the order passed to
        // SetValue.
        var newValues = combo.Properties.Items.WithEnumerable()
          .Where(x => x.CheckState == CheckState.Checked)
          .Select(x => GetItemValue(x.Value))
          .ToList();

        return newValues;
      }
    }

    /// <summary>
    /// Reset leaves the check states untouched.
    /// </summary>
    public override void ResetControl()
    {
    }

    /// <summary>
    /// Holds a value together with its display title. ToString supplies the text the combo shows.
    /// Equality and hashing use only the value, and a null value hashes to 0.
    /// </summary>
    private class ItemWrapper
    {
      private readonly string _title;

      public TValue Value { get; private set; }

      public ItemWrapper(TValue value, string title)
      {
        Value = value;
        _title = title;
      }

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
        if (other == null) { return false; }
        return Equals(other.Value, Value);
      }

      public override int GetHashCode()
      {
        return Value?.GetHashCode() ?? 0;
      }

      public static explicit operator TValue(ItemWrapper wrapper)
      {
        return wrapper.Value;
      }
    }
  }
}
