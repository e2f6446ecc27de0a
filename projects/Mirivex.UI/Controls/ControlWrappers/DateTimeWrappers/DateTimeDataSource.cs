/*
 * Binds a nullable DateTime to a date editor through IDateTimeView, with one view over
 * DateTimeControl and one over a DevExpress DateEdit. Writes are shifted forward by
 * DisplayTimeOffset and reads are shifted back, clamped at DateTime.MinValue and MaxValue.
 * ValueState checks in order: a hidden field is valid with null, an empty field fails when null is
 * not allowed, and then each validator runs in turn until the first one fails. The configuration
 * methods return the same instance for chaining, and NotNull wraps it in an adapter that turns
 * null into a fixed fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;
using DXDateTimeView = Mirivex.Controls.ControlWrappers.DateTimeWrappers.DXDateTimeView;

namespace Mirivex.Controls.ControlWrappers.DateTimeWrappers
{
    public class DateTimeDataSource : ControlDataSourceBase<DateTime?>
    {
        private readonly IDateTimeView dateTimeView;
        private readonly DateTime? defaultValue;

        /// <summary>
        /// The editor shows the stored value plus this offset. With an offset of 3 hours, a stored
        /// 10:00 is shown as 13:00, and a shown 13:00 reads back as 10:00.
        /// </summary>
        public TimeSpan DisplayTimeOffset { get; set; } = TimeSpan.Zero;

        public DateTimeDataSource(DateTimeControl dateTimeControl)
            : this(new DateTimeView(dateTimeControl), null, dateTimeControl)
        {
        }

        public DateTimeDataSource(DateEdit dateEdit)
            : this(new DXDateTimeView(dateEdit), null, dateEdit)
        {
        }

        public DateTimeDataSource(DateTimeControl dateTimeControl, DateTime? defaultValue)
            : this(new DateTimeView(dateTimeControl), defaultValue, dateTimeControl)
        {
        }

        public DateTimeDataSource(DateEdit dateEdit, DateTime? defaultValue)
            : this(new DXDateTimeView(dateEdit), defaultValue, dateEdit)
        {
        }

        /// <summary>
        /// Only user-change events from the view are wired here, so validation on change follows
        /// those events. Programmatic writes go through SetValue instead.
        /// </summary>
        public DateTimeDataSource(IDateTimeView dateTimeView, DateTime? defaultValue, Control control) : base(control)
        {
            this.dateTimeView = dateTimeView;
            this.defaultValue = defaultValue;
            this.dateTimeView.DateTimeUserChanged += OnDateChanged;

        }

        /// <summary>
        /// With a null default the editor is cleared; otherwise it gets the default, shifted by the
        /// offset.
        /// </summary>
        public override void ResetControl()
        {
            SetValue(defaultValue);
        }

        /// <summary>
        /// Validators run in registration order, and the first failure's message becomes the
        /// field's error.
        /// </summary>
        public DateTimeDataSource Validate(Func<DateTime?, bool> isValid, string errorMessage)
        {
            validators.Add(new ValidateItem<DateTime?>(isValid, errorMessage));
            return this;
        }

        public DateTimeDataSource Validate(Func<DateTime?, CheckResult> getError)
        {
            validators.Add(new ValidateItem<DateTime?>(getError));
            return this;
        }

        public DateTimeDataSource OnlyDate()
        {
            dateTimeView.OnlyDate();
            return this;
        }

        public DateTimeDataSource ValidateOnChange()
        {
            validateOnChange = true;
            return this;
        }

        /// <summary>
        /// Turns off null so an empty editor reports the required-field error. Readers of the
        /// adapter get nullValue instead of null, and values written through it are wrapped back
        /// into DateTime?.
        /// </summary>
        public IDataSource<DateTime> NotNull(DateTime nullValue)
        {
            canBeNull = false;
            return new DataSourceAdapter<DateTime?, DateTime>(
                this, x => x == null ? nullValue : x.Value, 
                dateTime => new DateTime? (dateTime));
        }

        /// <summary>
        /// Same as the overload above, but with DateTime.MinValue as the fallback.
        /// </summary>
        public IDataSource<DateTime> NotNull()
        {
            canBeNull = false;
            return new DataSourceAdapter<DateTime?, DateTime>(this, x => x == null ? DateTime.MinValue : x.Value,
                                                              dateTime => new DateTime? (dateTime));
        }
        public IDataSource<DateTime?> Nullable()
        {
            canBeNull = true;
            return this;
        }

        protected override void SetValue(DateTime? value)
        {

            // Raises the value-set notification only after the editor holds the shifted value, so
            // listeners read the new value.
            SetShiftedValue(value);
            InvokeValueSet();
            
        }

        protected override ValueState<DateTime?> ValueState 
        {
            get
            {
                // Only a supplied isVisible delegate that returns false counts as hidden; with no
                // delegate the field is always checked.
                if (isVisible?.Invoke() == false)
                {
                    return ValueState<DateTime?>.Valid(default(DateTime?));
                }

                var shiftedValueState = ValidateValueFormat();
    
                if (shiftedValueState.IsValid == false)
                {
                    return shiftedValueState;
                }

                // Validators receive the value already shifted back, so they see stored time, not
                // displayed time.
                var validateValueResult = ValidateValue(shiftedValueState.Value);

                if (validateValueResult.IsSuccess == false)
                {
                    return ValueState<DateTime?>.NotValid(validateValueResult.FailMessage, shiftedValueState.Value);    
                }
    
                return shiftedValueState;
            }
        }

        private CheckResult ValidateValue(DateTime? value)
        {
            foreach (var item in validators)
            {
                var result = item.Validate(value);
                if (result.IsSuccess == false)
                {
                    return result;
                }
            }
            return CheckResult.Success();
        }

        private ValueState<DateTime?> ValidateValueFormat()
        {
            // A null read is an error only after NotNull has been called; Nullable or the default
            // allows it.
            var readOffset = GetShiftedValue();
            if (readOffset == null && !canBeNull)
            {
                return ValueState<DateTime?>.NotValid(
                    "Поле обязательно для заполнения",
                    default(DateTime?));
            }

            return ValueState<DateTime?>.Valid(readOffset);
        }

        private void OnDateChanged(object sender, EventArgs ea)
        {
            // Listeners are notified before validation is shown, and validation is shown only
            // after ValidateOnChange.
            OnValueChanged(sender, ea);

            if (validateOnChange)
            {
                ShowUserValidationResult();
            }
        }

        private DateTime? ApplyReadOffset(DateTime? v)
        {
            if (v == null || DisplayTimeOffset == TimeSpan.Zero)
            {
                return v;
            }
            
            // Clamps instead of subtracting past the minimum, which DateTime.Add would reject.
            // With an offset of 2 hours, a displayed MinValue plus 1 hour reads as MinValue.
            if (v.Value < DateTime.MinValue + DisplayTimeOffset)
            {
                return DateTime.MinValue;
            }

            return v.Value.Add(-DisplayTimeOffset);
        }

        private DateTime? ApplyWriteOffset(DateTime? v)
        {
            if (v == null || DisplayTimeOffset == TimeSpan.Zero)
            {
                return v;
            }
            
            // Clamps at the top the same way: with an offset of 2 hours, any value within 2 hours
            // of MaxValue is written as MaxValue.
            if (v.Value > DateTime.MaxValue - DisplayTimeOffset)
            {
                return DateTime.MaxValue;
            }

            return v.Value.Add(DisplayTimeOffset);
        }

        private DateTime? GetShiftedValue()
        {
            return ApplyReadOffset(dateTimeView.GetValue());
        }

        private void SetShiftedValue(DateTime? v)
        {
            // With a default set, null becomes the default, so SetValue cannot clear the editor.
            if (defaultValue != null && v == null)
            {
                v = defaultValue.Value;
            }
            dateTimeView.SetValue(ApplyWriteOffset(v));
        }

        /// <summary>
        /// Null is allowed until NotNull is called.
        /// </summary>
        private bool canBeNull = true;

        private readonly List<ValidateItem<DateTime?>> validators = new List<ValidateItem<DateTime?>>();
        private bool validateOnChange;
    }


    /// <summary>
    /// Wraps a DateTimeControl. SetValue and GetValueState pass values through timeStrategy, while
    /// GetValue, which the data source uses, returns the control's value unchanged.
    /// </summary>
    public class DateTimeView : IDateTimeView
    {
        public DateTimeView(DateTimeControl dateTimeControl)
        {
            this.dateTimeControl = dateTimeControl;
            this.dateTimeControl.UserValueChanged += (s, a) => DateTimeUserChanged.InvokeHandler(this);
            // The identity strategy is used until OnlyDate replaces it.
            timeStrategy = x => x;
        }

        public event EventHandler DateTimeUserChanged;

        public Control Control => dateTimeControl;

        public void SetValue(DateTime? value)
        {
            dateTimeControl.Value = timeStrategy(value);
        }

        public ValueState<DateTime?> GetValueState()
        {
            return ValueState<DateTime?>.Valid(timeStrategy(dateTimeControl.Value));
        }

        public DateTime? GetValue()
        {
            return dateTimeControl.Value;
        }

        public void OnlyDate()
        {
            // Non-null values are passed through TruncateTime, and null stays null.
            timeStrategy = x => x == null ? null : (DateTime?)x.Value.TruncateTime();
        }

        private readonly DateTimeControl dateTimeControl;

        private Func<DateTime?, DateTime?> timeStrategy;
    }

    public class DXDateTimeView : IDateTimeView
    {
        /// <summary>
        /// The empty handler lets the event be raised with no subscribers.
        /// </summary>
        public event EventHandler DateTimeUserChanged = (a, b) => { };

        public DXDateTimeView(DateEdit dateEdit)
        {
            this.dateEdit = dateEdit;
            this.dateEdit.DateTimeChanged += (s, a) =>
                                             {
                                                 // Changes made inside SetValue are not reported as
                                                 // user changes.
                                                 if (_supressEvents > 0)
                                                 {
                                                     return;
                                                 }
                                                 DateTimeUserChanged.InvokeHandler(this);
                                             };
        }

        public void SetValue(DateTime? value)
        {
            // Null clears the editor.
            // The counter blocks the user-change event during programmatic writes. Using a counter
            // keeps nested writes safe.
            _supressEvents++;
            try
            {
                if (value == null)
                {
                    dateEdit.EditValue = null;
                }
                else
                {
                    dateEdit.DateTime = value.Value;
                }
            }
            finally
            {
                _supressEvents--;
            }
        }

        public ValueState<DateTime?> GetValueState()
        {
            return ValueState<DateTime?>.Valid(GetValue());
        }

        public DateTime? GetValue()
        {
            // The minimum DateTime value, which equals new DateTime(1, 1, 1), is read as empty, so
            // a stored value of exactly that instant also comes back as null.
            return dateEdit.DateTime != new DateTime(1, 1, 1) ? dateEdit.DateTime : (DateTime?)null;
        }

        public void OnlyDate()
        {
        }

        private readonly DateEdit dateEdit;

        /// <summary>
        /// Above zero while SetValue is writing to the editor.
        /// </summary>
        private int _supressEvents;
    }
}
