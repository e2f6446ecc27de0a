/*
 * Combines the three field data sources of a mapping view into one data source for a
 * ДокументОНеустойке value. Reading the value builds a new object from the fields, and writing it
 * spreads it back over them. A change in any field raises ValueChanged with the combined value and
 * a validity state taken from all three fields, while reset and validation display are passed on
 * to each field.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public class ДокументОНеустойкеViewToDataSourceAdapter : IDataSource<ДокументОНеустойке>
    {
        private readonly IДокументОНеустойкеMappingView _view;

        public ДокументОНеустойкеViewToDataSourceAdapter(IДокументОНеустойкеMappingView view)
        {
            _view = view;
            // All three subscriptions share one handler, so an edit to any field republishes the
            // whole document.
            _view.DocumentName.ValueChanged += (sender, args) => DocumentNameOnValueChanged();
            _view.DocumentNum.ValueChanged += (sender, args) => DocumentNameOnValueChanged();
            _view.DocumentDate.ValueChanged += (sender, args) => DocumentNameOnValueChanged();
        }

        private void DocumentNameOnValueChanged()
        {
            ДокументОНеустойке value = ((IObservableValueSource<ДокументОНеустойке>)this).Value;
            // An invalid state still carries the assembled value, so listeners get the entered
            // data along with the message.
            ValueChanged(this, new ValueEventArgs<ДокументОНеустойке>(IsValid ? ValueState<ДокументОНеустойке>.Valid(value) : ValueState<ДокументОНеустойке>.NotValid("Информация о документе невалидна.", value)));
        }

        ДокументОНеустойке IValueProvider<ДокументОНеустойке>.Value { get { return ((IObservableValueSource<ДокументОНеустойке>)this).Value; } }

        ДокументОНеустойке IObservableValueSource<ДокументОНеустойке>.Value
        {
            get
            {
                // Each read assembles a fresh object, so editing the returned instance does not
                // change the view.
                return new ДокументОНеустойке
                {
                    DocumentDate = _view.DocumentDate.Value,
                    DocumentName = _view.DocumentName.Value,
                    DocumentNum = _view.DocumentNum.Value,
                };
            }
            set
            {
                // A null value clears the name and number to null but sets the date to the current
                // local time, because the date source holds a non-nullable DateTime.
                _view.DocumentDate.Value = value != null ? value.DocumentDate : DateTime.Now;
                _view.DocumentName.Value = value != null ? value.DocumentName : null;
                _view.DocumentNum.Value = value != null ? value.DocumentNum : null;
                // ValueSet is raised only after all three fields are written, so its handlers read
                // the complete new value.
                ValueSet.InvokeHandler(this, null);
            }
        }
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueEventArgs<ДокументОНеустойке>(ValueState<ДокументОНеустойке>.Valid(((IObservableValueSource<ДокументОНеустойке>)this).Value)));
        }

        /// <summary>
        /// The empty initial handler keeps ValueChanged non-null, which lets
        /// DocumentNameOnValueChanged invoke it without a check.
        /// </summary>
        public event ValueActionHandler<ДокументОНеустойке> ValueChanged = (a, b) => { };

        public void ResetToDefault()
        {
            _view.DocumentDate.ResetToDefault();
            _view.DocumentName.ResetToDefault();
            _view.DocumentNum.ResetToDefault();
        }

        /// <summary>
        /// Only fields that fail their own check are asked to show their validation result.
        /// </summary>
        public void ShowUserValidationResult()
        {
            if (!_view.DocumentName.IsValid)
                _view.DocumentName.ShowUserValidationResult();

            if (!_view.DocumentNum.IsValid)
                _view.DocumentNum.ShowUserValidationResult();

            if (!_view.DocumentDate.IsValid)
                _view.DocumentDate.ShowUserValidationResult();
        }

        public bool IsValid
        {
            // Valid only when every field is valid, for example a filled name and date with a
            // failing number still gives false.
            get { return _view.DocumentName.IsValid && _view.DocumentNum.IsValid && _view.DocumentDate.IsValid; }
        }
    }
}
