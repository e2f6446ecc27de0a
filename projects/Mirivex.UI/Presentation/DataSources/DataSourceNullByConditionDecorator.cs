/*
 * Wraps another data source so that reads yield default(T) while a condition holds; writes,
 * resets, validation display and change events still go to the wrapped source. The condition is
 * evaluated on every read of Value and IsValid.
 */
using System;
using Mirivex.UICommon;


namespace Mirivex.Presentation.DataSources
{
    /// <summary>
    /// Применяется для объекта <param name="innerDataSource"/> с условием, 
    /// Если <param name="nullCondition"/> вычисляется в true, установка значения в пустое,
    /// В противном случае - реперенаправляет все события и обращения к исходному объекту
    /// </summary>
    public class DataSourceNullByConditionDecorator<T> : IDataSource<T>
    {
        private readonly IDataSource<T> innerDataSource;
        private readonly Func<bool> nullCondition;

        public event ValueActionHandler<T> ValueChanged;
        public event EventHandler ValueSet;
        public void FireValueChanged()
        {
            // Fires the inner source's event, which reaches this decorator's subscribers through
            // innerDataSource_ValueChanged.
            innerDataSource?.FireValueChanged();
        }

        public DataSourceNullByConditionDecorator(IDataSource<T> innerDataSource, Func<bool> nullCondition)
        {
            this.innerDataSource = innerDataSource;
            this.nullCondition = nullCondition;

            // Relays the inner source's changes with the original sender and arguments, so
            // subscribers see the inner value, not the conditioned one.
            innerDataSource.ValueChanged += innerDataSource_ValueChanged;
        }

        private void innerDataSource_ValueChanged(object sender, ValueEventArgs<T> e)
        {
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }

        public T Value
        {
            get
            {
                if (!nullCondition())
                    return innerDataSource.Value;
                return default(T);
            }
            set
            {
                // Writes always go to the inner source, so a value set while the condition holds
                // reappears once it turns false.
                innerDataSource.Value = value;
            }
        }

        public void ResetToDefault()
        {
            innerDataSource.ResetToDefault();
        }

        public void ShowUserValidationResult()
        {
            innerDataSource.ShowUserValidationResult();
        }

        public bool IsValid
        {
            get
            {
                // While the condition holds the source counts as valid without asking the inner
                // one, though ShowUserValidationResult still shows the inner result.
                return nullCondition() || innerDataSource.IsValid;
            }
        }
    }
}
