/*
 * Binds a list of checkable items to an IList<T> data source with validation.
 * CheckListBoxDataSource talks only to ICheckedListBoxControl<T>, implemented by one adapter over
 * a DevExpress CheckedListBoxControl and one over DXGridView, each turning its control's check or
 * selection events into CheckedChanged. Writes to Value and Fill run between BeginUpdate and
 * EndUpdate. The data source then recomputes validity from its validator list and raises
 * ValueChanged with that state, followed by ValueSet after a write. Validation messages reach the
 * UI only through OnShowValidationResult, fired on the control's Validating and, after
 * ValidateOnChange, on every change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Mirivex.Controls.DXGrid;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
    internal class DevExpressCheckedListBoxControlAdapter<T> : ICheckedListBoxControl<T>
    {
        private readonly CheckedListBoxControl _control;

        public DevExpressCheckedListBoxControlAdapter(CheckedListBoxControl control)
        {
            _control = control;
            // One click toggles an item, so each click produces an ItemCheck that is relayed as
            // CheckedChanged.
            _control.CheckOnClick = true;
            _control.ItemCheck += delegate
            {
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            };
        }

        public void BeginUpdate()
        {
            _control.Items.BeginUpdate();
        }

        public void EndUpdate()
        {
            _control.Items.EndUpdate();
        }

        public void Clear()
        {
            _control.Items.Clear();
        }

        public void Fill(IList<T> dataSource)
        {
            // Binds the list itself as DataSource, so Check reads items back by index with
            // GetItemValue.
            _control.DataSource = dataSource;
        }

        /// <summary>
        /// Checks the first item whose value equals obj and returns false when none matches, so
        /// duplicates beyond the first stay unchecked. Stored entities match by type and Id: the
        /// listed ones and obj come from separate fetches.
        /// </summary>
        public bool Check(T obj)
        {
            var n = _control.ItemCount;
            for (var i = 0; i < n; ++i)
            {
                if (Mirivex.Domain.EntityComparer<object>.Default.Equals(_control.GetItemValue(i), obj))
                {
                    _control.SetItemChecked(i, true);
                    return true;
                }
            }

            return false;
        }

        public void UnCheckAll()
        {
            _control.UnCheckAll();
        }

        public IList<T> GetChecked()
        {
            return _control.CheckedItems.Cast<T>().ToList();
        }

        public event EventHandler CheckedChanged;
    }

    internal class DXGridViewCheckedListBoxControlAdapter<T> : ICheckedListBoxControl<T>
    {
        private readonly DXGridView _control;
        /// <summary>
        /// While true, selection changes are only recorded in _raiseCheckedChanged and reported by
        /// EndUpdate.
        /// </summary>
        private bool _updating;
        private bool _raiseCheckedChanged;

        public DXGridViewCheckedListBoxControlAdapter(DXGridView control)
        {
            _control = control;
            _control.SelectionChanged += delegate
            {
                // Several selection changes during one update collapse into a single
                // CheckedChanged raised from EndUpdate.
                if (_updating)
                {
                    _raiseCheckedChanged = true;
                    return;
                }

                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            };
        }

        public void BeginUpdate()
        {
            _updating = true;
        }

        public void EndUpdate()
        {
            _updating = false;
            if (_raiseCheckedChanged && CheckedChanged != null)
            {
                _raiseCheckedChanged = false;
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            _control.ClearItems();
        }

        public void Fill(IList<T> dataSource)
        {
            _control.AddItems(dataSource);
        }

        public bool Check(T obj)
        {
            return _control.CheckRow(obj);
        }

        public void UnCheckAll()
        {
            _control.UnCheckAll();
        }

        public IList<T> GetChecked()
        {
            return _control.GetCheckedItems<T>().ToList();
        }

        public event EventHandler CheckedChanged;
    }

    public class CheckListBoxDataSource<T> : IDataSource<IList<T>>
    {
        private readonly ICheckedListBoxControl<T> _control;

        private readonly List<ValidateItem<IList<T>>> _validators = new List<ValidateItem<IList<T>>>();
        private readonly IList<T> _defaultValue;

        public event EventHandler ValueSet;

        private CheckListBoxDataSource(ICheckedListBoxControl<T> control, IList<T> defaultValue)
        {
            _control = control;
            // Every check change from the adapter becomes a validated ValueChanged through
            // InnerValueChanged.
            _control.CheckedChanged += (sender, args) =>
            {
                InnerValueChanged();
            };
            _defaultValue = defaultValue;
        }

        public CheckListBoxDataSource(CheckedListBoxControl control, IList<T> defaultValue = null)
            : this(new DevExpressCheckedListBoxControlAdapter<T>(control), defaultValue)
        {
            control.Validating += (sender, args) => { ShowUserValidationResult();};
        }

        public CheckListBoxDataSource(DXGridView control, IList<T> defaultValue = null)
            : this(new DXGridViewCheckedListBoxControlAdapter<T>(control), defaultValue)
        {
            control.Validating += (sender, args) => { ShowUserValidationResult(); };
        }

        public event EntityActionHandler<Mirivex.Clr.Standard.ValidationResult> OnShowValidationResult;

        public CheckListBoxDataSource<T> ValidateOnChange()
        {
            // Adds a handler that pushes validation messages on every change; returns this so
            // calls can be chained.
            ValueChanged += (sender, args) => ShowUserValidationResult();
            return this;
        }

        public void Fill(IList<T> values)
        {
            // Clearing and refilling inside one update bracket lets the grid adapter defer its
            // selection events until EndUpdate, which the finally block runs even if filling
            // throws.
            _control.BeginUpdate();
            try
            {
                _control.Clear();
                _control.Fill(values);
            }
            finally
            {
                _control.EndUpdate();
            }
        }

        public bool IsValid
        {
            get
            {
                var value = Value;
                // All validators must pass on the checked items; with no validators registered the
                // list counts as valid.
                return _validators.All(x => x.Validate(value).IsSuccess);
            }
        }

        public void ResetToDefault()
        {
            Value = _defaultValue;
        }

        public void ShowUserValidationResult()
        {
            if (OnShowValidationResult != null)
            {
                OnShowValidationResult(this, new EntityEventArgs<Mirivex.Clr.Standard.ValidationResult>(GetValidationResult()));
            }
        }

        private Mirivex.Clr.Standard.ValidationResult GetValidationResult()
        {
            // Unlike IsValid, every validator runs and each failure message is collected; e.g. two
            // failing rules give two errors.
            var value = Value;
            var res = new Mirivex.Clr.Standard.ValidationResult();
            foreach (var cc in _validators)
            {
                var cr = cc.Validate(value);
                if (!cr.IsSuccess)
                {
                    res.AddError(cr.FailMessage);
                }
            }

            return res;
        }

        public CheckListBoxDataSource<T> Validate(Func<IList<T>, bool> isValid, string errorMessage)
        {
            _validators.Add(new ValidateItem<IList<T>>(isValid, errorMessage));
            return this;
        }

        public CheckListBoxDataSource<T> NotNull()
        {
            // Fails with a fixed message when no item is checked.
            return Validate(x => x.Count > 0, "Нужно отметить хотя бы один элемент");
        }

        public IList<T> Value
        {
            // Reads the checked items from the control on each access; both adapters build a new
            // list every time.
            get { return _control.GetChecked(); }
            set
            {
                _control.BeginUpdate();
                try
                {
                    _control.UnCheckAll();
                    // Null is treated as an empty list, leaving everything unchecked; values
                    // absent from the list are skipped, because the return value of Check is
                    // ignored.
                    foreach (var o in value ?? Enumerable.Empty<T>())
                    {
                        _control.Check(o);
                    }
                }
                finally
                {
                    _control.EndUpdate();
                }

                // Raised after EndUpdate so listeners read the final check set; ValueSet follows.
                InnerValueChanged();

                if (ValueSet != null)
                    ValueSet(this, EventArgs.Empty);
            }
        }

        private void InnerValueChanged()
        {
            if (ValueChanged != null)
            {
                var validationResult = GetValidationResult();
                // Uses the same aggregated messages as ShowUserValidationResult; the state carries
                // the checked items in both branches.
                var state =
                    validationResult.HasErrors()
                    ? ValueState<IList<T>>.NotValid(validationResult.ErrorsToString(), Value)
                    : ValueState<IList<T>>.Valid(Value);
                    
                ValueChanged(this, new ValueEventArgs<IList<T>>(state));
            }
        }

        public event ValueActionHandler<IList<T>> ValueChanged;

        public void FireValueChanged()
        {
            // Reports the current items as valid without running the validators.
            if (ValueChanged != null)
                ValueChanged(this, new ValueEventArgs<IList<T>>(ValueState<IList<T>>.Valid(Value)));
        }
    }
}
