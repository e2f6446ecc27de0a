/*
 * Lookup data source that holds its value in memory and lets the user pick it through a dictionary
 * dialog rather than a combo box. Choose builds a dictionary presenter, runs RunChoose with the
 * current value preselected and takes any non-null result. Delete clears the value. Every
 * assignment to Value first rewrites the view's description text and then raises ValueChanged. The
 * constructor subscribes the view to that event. Validation only checks that a value is present
 * when allowNull is false.
 */
using System;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
    /// <summary>
    /// Источник данных типа лукап без выполнения запросов (асинхронных, или блокирующих)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class LookupWithoutComboDataSource<T> : IDataSource<T> where T : class
    {
        private readonly ILookupWithoutComboView lookupView;
        private readonly Func<IDictionaryPresenter<T>> dictionaryProvider;
        public event ValueActionHandler<T> ValueChanged;
        public event EventHandler ValueSet;
        public IValueProvider<T> DefaultValueProvider { get; set; }


        public void FireValueChanged()
        {
            // Re-raises ValueChanged for the current value without changing it; the state is
            // always reported as Valid.
            ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
        }

        public LookupWithoutComboDataSource(ILookupWithoutComboView lookupView, Func<IDictionaryPresenter<T>> dictionaryProvider, bool allowNull)
        {
            this.lookupView = lookupView;
            this.dictionaryProvider = dictionaryProvider;
            this.lookupView.ChooseClicked += lookupControl_ChooseClicked;
            this.lookupView.DeleteClicked += lookupView_DeleteClicked;
            this.allowNull = allowNull;
            // The view subscribes to this source's own change notifications, so any assignment to
            // Value also reaches it.
            ValueChanged += lookupView.ValueChanged;
        }

        private void lookupView_DeleteClicked(object sender, EventArgs e)
        {
            Value = null;
        }

        private T value;
        private readonly bool allowNull;

        /// <summary>
        /// Получить или задать значение
        /// </summary>
        public virtual T Value
        {
            get { return value; }
            set
            {
                // The field is stored first because RefreshValueOnView and OnValueChanged both
                // read it; the view text is updated before subscribers are notified.
                this.value = value;
                RefreshValueOnView();
                OnValueChanged();
            }
        }

        private void RefreshValueOnView()
        {
            // A null value shows as empty text; otherwise the entity's ToString() is displayed.
            lookupView.Description = value == null ? string.Empty : value.ToString();
        }

        private void OnValueChanged()
        {
            ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
        }

        private void lookupControl_ChooseClicked(object sender, EventArgs e)
        {
            // Each click creates a fresh presenter, and the using block disposes it once the modal
            // choice returns.
            using (var dictionary = dictionaryProvider())
            {
                var existValue = dictionary.RunChoose(Value);
                // RunChoose returns null on cancel or with no selection, and then the current
                // value is kept.
                if (existValue != null)
                {
                    Value = existValue;
                    OnValueChanged();
                }
            }
        }

        public void ResetToDefault()
        {
            // Without a DefaultValueProvider the value resets to null, which fails validation when
            // allowNull is false.
            Value = DefaultValueProvider != null ? DefaultValueProvider.Value : null;
        }

        public void ShowUserValidationResult()
        {
            var validateResult = Validate();
            // Passing null clears any error shown earlier; otherwise the failure text is
            // displayed.
            lookupView.SetErrorMessage(validateResult.IsSuccess ? null : validateResult.FailMessage);
        }

        public bool IsValid => Validate().IsSuccess;

        private CheckResult Validate()
        {
            if (!allowNull && Value == null)
            {
                return CheckResult.Fail("Поле обязательно для заполнения");
            }
            return CheckResult.Success();
        }
    }
}
