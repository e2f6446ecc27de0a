/*
 * Binds a nullable enum value to a combo box, where each enum member and an optional null entry
 * appears as an EnumElementWrapper item. Two DevExpress ComboBoxEdit wrappers expose the editor
 * through small combo interfaces; EnumDataSource works only through IComboView. EnumDataSource
 * fills the list once when it is built and again on FillList or FilterList. It writes values by
 * selecting a wrapper and reads them back from the selected index and item. Validation first
 * checks the null rule set by NotNull and then runs the validators added with Validate, in the
 * order they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.UICommon;
using System.Collections;
using Mirivex.Clr.Standard;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Mirivex.Controls.ControlWrappers
{
  /// <summary>
  /// Maps IComboBox onto a DevExpress ComboBoxEdit. Members pass straight through to the editor and
  /// its Items collection.
  /// </summary>
  public class DevExpressComboBoxEditAdapter : IComboBox
  {
    private readonly ComboBoxEdit _combo;

    public DevExpressComboBoxEditAdapter(ComboBoxEdit combo)
    {
      _combo = combo;
      // Hiding the text editor means the user can only pick from the list and cannot type free
      // text.
      _combo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
    }

    public System.Windows.Forms.Control GetControl() => _combo;

    public event EventHandler SelectedIndexChanged
    {
      add => _combo.SelectedIndexChanged += value;
      remove => _combo.SelectedIndexChanged -= value;
    }

    public int SelectedIndex
    {
      get => _combo.SelectedIndex;
      set => _combo.SelectedIndex = value;
    }

    /// <summary>
    /// The getter reads EditValue, so it returns whatever the editor holds, even a value that is
    /// not one of the items.
    /// </summary>
    public object SelectedItem 
    {
      get => _combo.EditValue;
      set
      {
        // With items present, the value is picked from the list. With an empty list it is stored
        // as EditValue, so a value can be set before the list is filled.
        if (_combo.Properties.Items.Count > 0)
        {
          _combo.SelectedItem = value;
        }
        else
        {
          _combo.EditValue = value;
        }
      } 
    }

    public System.Collections.IEnumerable Items => _combo.Properties.Items;

    public void BeginUpdate() => _combo.Properties.Items.BeginUpdate();
    public void EndUpdate() => _combo.Properties.Items.EndUpdate();
    public void Clear() => _combo.Properties.Items.Clear();
    public void Add(object item) => _combo.Properties.Items.Add(item);
  }

  /// <summary>
  /// The IComboView that EnumDataSource uses for DevExpress editors. It re-raises the editor's
  /// selection event and adds removal and scroll blocking on top of the item operations.
  /// </summary>
  internal class DXComboView : IComboView
  {
    private readonly ComboBoxEdit comboBox;

    public DXComboView(ComboBoxEdit comboBox)
    {
        comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

        this.comboBox = comboBox;
        // Forwards the editor's event with the editor as sender. Subscribers added later to
        // SelectedIndexChanged are reached through this single handler.
        comboBox.SelectedIndexChanged += (object sender, EventArgs args) =>
        {
            if (this.SelectedIndexChanged != null)
                this.SelectedIndexChanged(sender, args);
        };
    }

    public event EventHandler SelectedIndexChanged;

    public int SelectedIndex
    {
        get { return comboBox.SelectedIndex; }
        set { comboBox.SelectedIndex = value; }
    }

    public object SelectedItem
    {
        get { return comboBox.SelectedItem; }
        set { comboBox.SelectedItem = value; }
    }

    public void Clear()
    {
        comboBox.Properties.Items.Clear();
    }

    public void Add(object value)
    {
        comboBox.Properties.Items.Add(value);
    }

    public void Remove(object value)
    {
        // A value that is not in the list is ignored instead of being passed to Remove.
        if (comboBox.Properties.Items.Contains(value))
        {
            comboBox.Properties.Items.Remove(value);
        }
    }

    public void Remove(IEnumerable<object> values)
    {
        foreach (var val in values)
        {
            Remove(val);
        }
    }

    public System.Windows.Forms.Control Control
    {
        get { return comboBox; }
    }

    public void BeginUpdate()
    {
        comboBox.Properties.Items.BeginUpdate();
    }

    public void EndUpdate()
    {
        comboBox.Properties.Items.EndUpdate();
    }

    /// <summary>
    /// Marks every Spin event as handled, so the mouse wheel or spin keys cannot step through the
    /// items. Each call adds one more handler.
    /// </summary>
    public void DisableScroll()
    {
      comboBox.Spin += (object sender, SpinEventArgs args) =>
      {
        args.Handled = true;
      };
    }
  }

    /// <summary>
    /// Presents the members of enum T, plus an optional null entry, as combo items and exposes the
    /// selection as T?. All constructors end in the IComboView constructor below. Overloads without
    /// a filter show every member, and overloads that take a defaultValue also show the null entry.
    /// </summary>
    public class EnumDataSource<T> :  ControlDataSourceBase<T?> where T : struct, IComparable
  {
    private readonly IComboView comboView;
    private readonly T? defaultValue;
    /// <summary>
    /// Orders items when neither sort flag is set. If the constructor receives null, it falls back
    /// to Comparer&lt;T?&gt;.Default, which places null before any value.
    /// </summary>
    public IComparer<T?> Comparer;

    /// <summary> Показать пустой элемент</summary>
    public bool DisplayNullElement { get; private set; }
    /// <summary> Сортировать по представлению</summary>
    public bool SortByCaption { get; set; }
    /// <summary> Сортировать по порядку объявления</summary>
    public bool SortByElementOrderAttribute { get; set; }

    #region Конструкторы
    public EnumDataSource(System.Windows.Forms.ComboBox comboBox)
      : this(comboBox, null)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox)
      : this(comboBox, null)
    {
    }

    public EnumDataSource(System.Windows.Forms.ComboBox comboBox, bool displayNullElement)
      : this(comboBox, null, displayNullElement)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox, bool displayNullElement)
      : this(comboBox, null, displayNullElement)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox, bool displayNullElement, Func<T, bool> visibleItemFilter)
      : this(comboBox, null, displayNullElement, null, visibleItemFilter)
    {
    }

    public EnumDataSource(System.Windows.Forms.ComboBox comboBox, T? defaultValue)
      : this(comboBox, defaultValue, true, null)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox, T? defaultValue)
      : this(comboBox, defaultValue, true, null)
    {
    }

    public EnumDataSource(System.Windows.Forms.ComboBox comboBox, T? defaultValue, bool displayNullElement, IComparer<T?> comparer)
      : this(new ComboView(comboBox), defaultValue, displayNullElement, comparer, _ => true)
    {
    }

    public EnumDataSource(System.Windows.Forms.ComboBox comboBox, T? defaultValue, bool displayNullElement)
      : this(comboBox, defaultValue, displayNullElement, null)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox, T? defaultValue, bool displayNullElement)
      : this(new DXComboView(comboBox), defaultValue, displayNullElement, null, _ => true)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox, T? defaultValue, bool displayNullElement, IComparer<T?> comparer)
      : this(new DXComboView(comboBox), defaultValue, displayNullElement, comparer, _ => true)
    {
    }

    public EnumDataSource(ComboBoxEdit comboBox, T? defaultValue, bool displayNullElement, IComparer<T?> comparer, Func<T, bool> visibleItemFilter)
      : this(new DXComboView(comboBox), defaultValue, displayNullElement, comparer, visibleItemFilter)
    {
    }

    public EnumDataSource(IComboView comboView, T? defaultValue, bool displayNullElement, IComparer<T?> comparer)
      : this(comboView, defaultValue, displayNullElement, comparer, _ => true)
    {
    }

    /// <summary>
    /// Cleared by NotNull. While it is false, an empty selection fails format validation.
    /// </summary>
    private bool canBeNull = true;
    private List<ValidateItem<T?>> validators = new List<ValidateItem<T?>>();

    /// <summary>
    /// Order matters here. DisplayNullElement is set before FillList so that the first fill already
    /// includes the null entry. The sort flags are read inside FillList, but the constructor has
    /// already filled the list before a caller can set them, so changing them only takes effect on
    /// the next FillList or FilterList.
    /// </summary>
    public EnumDataSource(IComboView comboView, T? defaultValue, bool displayNullElement, IComparer<T?> comparer, Func<T, bool> visibleItemFilter)
      : base(comboView.Control, null)
    {
      this.comboView = comboView;
      this.defaultValue = defaultValue;
      this.Comparer = comparer ?? Comparer<T?>.Default;

      this.comboView.DisableScroll();
      this.comboView.SelectedIndexChanged += OnValueChanged;
      DisplayNullElement = displayNullElement;
      FillList(visibleItemFilter);
    }

    #endregion

    /// <summary> Нет null-элемента в выборке</summary>
    public IDataSource<T> NotNull()
    {
      canBeNull = false;
      return new DataSourceAdapter<T?, T>(this, x => x == null ? default(T) : x.Value, x => x);
    }

    /// <summary> Исключить из списка выбора <paramref name="excludedItem" /></summary>
    public EnumDataSource<T> Except(T excludedItem)
    {
      comboView.BeginUpdate();
      try
      {
        comboView.Remove(new EnumElementWrapper<T>(excludedItem));
      }
      finally
      {
        comboView.EndUpdate();
      }
      return this;
    }

    /// <summary> Исключить из списка выбора <paramref name="excludedItems" /></summary>
    public EnumDataSource<T> Except(IEnumerable<T> excludedItems)
    {
      comboView.BeginUpdate();
      try
      {
        comboView.Remove(excludedItems.Select(x => new EnumElementWrapper<T>(x)));
      }
      finally
      {
        comboView.EndUpdate();
      }
      return this;
    }

    public override void ResetControl()
    {
      NoEvents(() =>
      {
        SetValue(defaultValue);
      });
    }

    /// <summary>
    /// Selects the item that equals a new wrapper for the value. If no item matches, the selection
    /// depends on how the editor handles an unknown item.
    /// </summary>
    protected override void SetValue(T? value)
    {
      NoEvents(() =>
      {
        comboView.SelectedItem = new EnumElementWrapper<T>(value);
      });
    }

    public void FillList()
    {
      NoEvents(() =>
      {
        FillList(x => true);
      });
    }

    /// <summary>
    /// This is the only public way to apply a filter. FillList() shows every member again.
    /// </summary>
    public void FilterList(Func<T, bool> visibleItemFilter)
    {
      FillList(visibleItemFilter);
    }

    /// <summary>
    /// Rebuilds the list from the filtered enum values, adds the null entry if enabled, sorts, and
    /// then selects index 0 with change events suppressed. Example: with the default comparer and a
    /// null entry, null sorts first, so the reset selection is the empty entry.
    /// </summary>
    private void FillList(Func<T, bool> visibleItemFilter)
    {
      NoEvents(() =>
      {
        comboView.BeginUpdate();
        try
        {
          comboView.Clear();

          var wrappers = EnumHelper<T>
            .GetValues()
            .Where(visibleItemFilter)
            .Select(x => new EnumElementWrapper<T>(x, null, SortByCaption, SortByElementOrderAttribute))
            .ToList();

          if (DisplayNullElement)
          {
            wrappers.Add(new EnumElementWrapper<T>(null, null, SortByCaption, SortByElementOrderAttribute));
          }

          // When either flag is set, the wrappers' own ordering is used, built from the flags
          // passed to each wrapper. Otherwise Comparer orders the underlying values.
          if (SortByCaption || SortByElementOrderAttribute)
          {
            wrappers.Sort();
          }
          else
          {
            wrappers.Sort((x, y) => Comparer.Compare(x.Element, y.Element));
          }

          foreach (var wrapper in wrappers)
          {
            comboView.Add(wrapper);
          }

          comboView.SelectedIndex = 0;
        }
        finally
        {
          comboView.EndUpdate();
        }
      });
    }

    /// <summary> Добавляем условия для валидации </summary>
    /// <param name="isValid">Условие корректности</param>
    /// <param name="errorMessage">Сообщение об ошибке. Возможно использование форматирующих аргументов {0} и {1}</param>
    public EnumDataSource<T> Validate(Func<T?, bool> isValid, string errorMessage)
    {
      validators.Add(new ValidateItem<T?>(isValid, errorMessage));
      return this;
    }

    /// <summary>
    /// A hidden control passes validation. Otherwise the first failing validator decides the result
    /// and the rest are skipped.
    /// </summary>
    private CheckResult ValidateValue(T? value)
    {
      if (isVisible?.Invoke() == false)
      {
        return CheckResult.Success();
      }

      foreach (var predicate in validators)
      {
        var result = predicate.Validate(value);

        if (!result.IsSuccess)
        {
          return result;
        }
      }

      return CheckResult.Success();
    }

    /// <summary>
    /// Runs two steps in order: the format step, which reads the selection and applies the null
    /// rule, then the custom validators. A failure keeps the value that was read, so callers can
    /// still see it.
    /// </summary>
    protected override ValueState<T?> ValueState
    {
      get
      {
        if (isVisible?.Invoke() == false)
        {
          return ValueState<T?>.Valid(null);
        }

        var validateResult = ValidateValueFormat();
        if (!validateResult.IsValid) return validateResult;

        var result = ValidateValue(validateResult.Value);

        if (!result.IsSuccess)
        {
          return ValueState<T?>.NotValid(result.FailMessage, validateResult.Value);
        }

        return validateResult;
      }
    }

    private ValueState<T?> ValidateValueFormat()
    {
      // When nothing is selected (index below 0) the value is null. Otherwise the selected item is
      // expected to be an EnumElementWrapper, and its Element is the value; for the null entry
      // that Element is null.
      var value = comboView.SelectedIndex < 0 ? null : ((EnumElementWrapper<T>)comboView.SelectedItem).Element;

      if (value == null && !canBeNull)
      {
        return ValueState<T?>.NotValid("Поле обязательно для заполнения", value);
      }

      return ValueState<T?>.Valid(value);
    }
  }
}
