/*
 * Binds a DevExpress ComboBoxEdit to a typed value of T. Each list entry is a private wrapper
 * holding the item and a display function, and when nullable is set, an extra "не выбрано"
 * sentinel entry comes first. InitValues fills the list, the Value getter unwraps the selected
 * entry, and the setter finds the matching entry by wrapper equality and selects it. Programmatic
 * selection runs inside NoEvents, so it raises ValueSet but not ValueChanged; only user index
 * changes or FireValueChanged raise ValueChanged. The fluent option methods should run before
 * InitValues or Value, because those read the options.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Presenters.DataSources
{
    /// <summary>
    /// Источник данных для политового элемента с кнопкой. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Obsolete("Use ComboDataSource")]
    public class ComboBoxEditDataSource<T> : IDataSource<T>
    {
        private readonly ComboBoxEdit comboBox;
        /// <summary>
        /// Read by InitValues and TrySelectSingleValue. Changing it with Null or NotNull after
        /// InitValues does not add or remove the sentinel entry that is already in the list.
        /// </summary>
        private bool nullable;
        private Func<T, string> toString;
        /// <summary>
        /// When set, SetComboBoxValue appends a value missing from the list instead of falling back
        /// to index 0.
        /// </summary>
        private bool allowAbsentValue;
        /// <summary>
        /// Stored by SetDefault and applied by ResetToDefault through the Value setter.
        /// </summary>
        private T defaultValue;

        /// <summary>
        /// Событие, вызываемое при изменении значения.
        /// </summary>
        public event ValueActionHandler<T> ValueChanged;

        /// <summary>
        /// Событие, вызывается при установке значения программным путем.
        /// </summary>
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
        }

        /// <summary>
        /// Текущее значение.
        /// </summary>
        public T Value
        {
            get
            {
                object comboboxСelectedItem = comboBox.SelectedItem;
                // With no selection, for example on an empty list, the result is default(T).
                if(comboboxСelectedItem == null)
                {
                    return default(T);
                }

                // The cast holds because every entry this class adds is a ComboBoxItem<T>.
                var comboBoxItem = ToComboBoxItem(comboboxСelectedItem);
                if (comboBoxItem.IsNullItem)
                    return default(T);

                return comboBoxItem.Item;
            }
            set
            {
                // The selection is made with events suppressed, so listeners get ValueSet below
                // rather than ValueChanged.
                SetComboBoxValue(value);
                ValueSet.InvokeHandler(this);
            }
        }

        /// <summary>
        /// Допустимость втекущего значения.
        /// </summary>
        public bool IsValid => true;

        public void TrySelectSingleValue()
        {
            // The sentinel adds one entry, so a single real item means a count of two when
            // nullable. For example, {sentinel, A} selects index 1, which is A.
            if (comboBox.Properties.Items.Count == (nullable ? 2 : 1))
                comboBox.SelectedIndex = nullable ? 1 : 0;
        }

        public ComboBoxEditDataSource(ComboBoxEdit comboBox, bool nullable = false)
        {
            this.comboBox = comboBox;
            // Hiding the text editor means the user can only pick from the list. The mouse wheel
            // is off so that scrolling over the control does not change the value.
            comboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            comboBox.Properties.AllowMouseWheel = false;
            this.nullable = nullable;
            comboBox.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        /// <summary>
        /// Разрешить устанавливать пользовательские значения, которые не вошли в список элементов. Данные значения будут отображаться со скобками.
        /// </summary>
        /// <returns></returns>
        public ComboBoxEditDataSource<T> AllowAbsentValue()
        {
            allowAbsentValue = true;
            return this;
        }

        public ComboBoxEditDataSource<T> ToStringFunction(Func<T, string> toStringFunc)
        {
            toString = toStringFunc;
            return this;
        }

        public void InitValues(params T[] allItems)
        {
            // A null array leaves the current list untouched, whereas the enumerable overload
            // always clears it first.
            if (allItems == null) 
                return;

            InitValues(allItems.ToList());
        }

        public void InitValues(IEnumerable<T> allItems)
        {
            comboBox.Properties.Items.Clear();
            if (nullable)
            {
                comboBox.Properties.Items.Add(ComboBoxEditDataSource<T>.ComboBoxItem<T>.Null);
            }

            // Items get the ItemToString method rather than the current toString delegate, so a
            // later ToStringFunction call also changes how existing items display.
            comboBox.Properties.Items.AddRange(allItems.Select(z => new ComboBoxItem<T>(z, ItemToString)).ToList());            
        }

        public ComboBoxEditDataSource<T> NotNull()
        {
            nullable = false;
            return this;
        }

        public ComboBoxEditDataSource<T> Null()
        {
            nullable = true;
            return this;
        }
        
        private string ItemToString(T item)
        {
            if (toString != null)
            {
                return toString(item);
            }
            // Without a custom formatter, the item's own ToString is used; a null item formats as
            // an empty string.
            return string.Format("{0}", item);
        }

        public ComboBoxEditDataSource<T> SetDefault(T value)
        {
            defaultValue = value;
            return this;
        }

        public void ResetToDefault()
        {
            // This goes through the Value setter, so it raises ValueSet, not ValueChanged.
            Value = defaultValue;
        }

        public void ShowUserValidationResult()
        {
        }


        private ComboBoxItem<T> ToComboBoxItem(object val)
        {
            return (ComboBoxItem<T>) val;
        }

        /// <summary>
        /// Класс для представления одного элемента комбо-бокса.
        /// </summary>
        /// <typeparam name="T1">Тип обёрнутого элемента</typeparam>
        private class ComboBoxItem<T1>
        {
            /// <summary>
            /// A shared sentinel for the empty choice. It displays "не выбрано" and equals only
            /// other sentinel entries.
            /// </summary>
            public static ComboBoxItem<T1> Null = new ComboBoxItem<T1>();
            public readonly bool IsNullItem;
            public readonly T1 Item;
            public readonly Func<T1, string> ToStringFunc;

            public ComboBoxItem(T1 item, Func<T1, string> toStringFunc)
            {
                Item = item;
                ToStringFunc = toStringFunc;
            }

            private ComboBoxItem()
                : this(default(T1), z => "не выбрано")
            {
                IsNullItem = true;
            }

            public override string ToString()
            {
                return ToStringFunc(Item);
            }

            /// <summary>
            /// Used by the IndexOf lookup in SetComboBoxValue. A sentinel matches only a sentinel,
            /// and a wrapper around a null item matches nothing. Otherwise the wrapped items are
            /// compared with T.Equals, so the display function plays no part.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is ComboBoxItem<T1>))
                {
                    return false;
                }

                var item1 = obj as ComboBoxItem<T1>;
                if (IsNullItem)
                {
                    return item1.IsNullItem;
                }

                if (ReferenceEquals(Item, null) || ReferenceEquals(item1.Item, null))
                {
                    return false;
                }

                return Item.Equals(item1.Item);
            }
        }

        private void NoEvents(Action a)
        {
            // A counter rather than a flag, so nested NoEvents calls keep events off until the
            // outermost call finishes. The finally block restores the count even when the action
            // throws.
            supressEvents++;
            try
            {
                a();
            }
            finally
            {
                supressEvents--;
            }
        }

        private void SetComboBoxValue(T value)
        {
            NoEvents(() =>
            {
                // The probe wrapper needs no display function because it only serves equality. For
                // a value-type T, ReferenceEquals is never true, so the sentinel is probed only
                // for null references.
                var index = comboBox.Properties.Items.IndexOf(ReferenceEquals(value, null)
                    ? ComboBoxItem<T>.Null
                    : new ComboBoxItem<T>(value, null));

                if ((index < 0) && allowAbsentValue)
                {
                    // Add returns the new index. The entry shows the value wrapped in angle marks,
                    // for example << 42 >> for the int 42 with no custom formatter.
                    index = comboBox.Properties.Items.Add(new ComboBoxItem<T>(value,
                        x => $"<< {ItemToString(x)} >>"));
                }

                // An unmatched value falls back to the first entry. That is the sentinel when
                // nullable and the first real item otherwise.
                if (index == -1)
                    index = 0;

                comboBox.SelectedIndex = index;
            });
        }

        byte supressEvents;

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made by SetComboBoxValue, so only user selections reach ValueChanged.
            if (supressEvents > 0)            
                return;
        
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
            }
        }
    }
}
