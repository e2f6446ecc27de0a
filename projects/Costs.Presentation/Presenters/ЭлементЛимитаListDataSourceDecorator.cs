/*
 * Wraps a data source that stores `ЭлементЛимита` items in aggregated form, so callers see them
 * de-aggregated. Reading `Value` de-aggregates, writing aggregates, and `ValueChanged` from the
 * inner source is re-raised with de-aggregated items. Validity, validation display and `ValueSet`
 * pass straight to the inner source. A new transformer is created for each conversion.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Лимиты;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Это временный класс, необходимый для илюзии, которая позволят на 
    /// Контракте иметь список ЭлементЛимита
    /// Необходимо переделать работу с ЭлементЛимита
    /// </summary>
    public class ЭлементЛимитаListDataSourceDecorator : IDataSource<ICollection<ЭлементЛимита>>
    {
        /// <summary>
        /// The inner source always holds the aggregated form. Write to it only through this
        /// decorator's `Value` or `ResetToDefault`.
        /// </summary>
        private IDataSource<ICollection<ЭлементЛимита>> innerDateSource;
        private readonly IЭлементЛимитаTransformerProvider
            transformerProvider;

        /// <summary>
        /// Это временный клас, необходимый для илюзии, которая позволят
        /// на контракте иметь список ЭлементЛимита
        /// Необходимо переделать работу с ЭлементЛимита.
        /// </summary>
        /// <param name="innerDateSource">Источними данные с Aggregate ЭлементЛимита</param>
        /// <param name="transformerProvider">Трансформер для работы с Подлемита</param>
        public ЭлементЛимитаListDataSourceDecorator(IDataSource<ICollection<ЭлементЛимита>> innerDateSource,
            IЭлементЛимитаTransformerProvider
                transformerProvider)
        {
            this.innerDateSource = innerDateSource ?? throw new ArgumentNullException(nameof(innerDateSource));
            this.transformerProvider =
                transformerProvider ?? throw new ArgumentNullException(nameof(transformerProvider));
            // The inner source announces its aggregated items; subscribers get them de-aggregated,
            // as Value shows them.
            this.innerDateSource.ValueChanged += (sender, args) =>
            {
                // Runs on every inner change, including changes made through this decorator's own
                // setter.
                var transformer = transformerProvider.CreateЭлементЛимитаTransformer();
                var deaggregate = new List<ЭлементЛимита>(transformer.Deaggregate(args.ValueState.Value));
                // Keeps the inner validity and error message. Only the items are replaced by the
                // de-aggregated list.
                ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<ЭлементЛимита>>(args.ValueState.IsValid
                    ? ValueState<ICollection<ЭлементЛимита>>.Valid(deaggregate)
                    : ValueState<ICollection<ЭлементЛимита>>.NotValid(args.ValueState.ErrorMessage, deaggregate)));
            };
        }

        #region Implementation of IObservableValueProvider

        /// <summary>
        /// The re-raise reaches subscribers through the inner handler set up in the constructor.
        /// </summary>
        public void FireValueChanged()
        {
            innerDateSource.FireValueChanged();
        }

        public event ValueActionHandler<ICollection<ЭлементЛимита>> ValueChanged;

        #endregion

        #region Implementation of IObservableValueSource

        /// <summary>
        /// Handlers are attached to the inner source, so they are raised with the inner source as
        /// sender.
        /// </summary>
        public event EventHandler ValueSet
        {
            add { innerDateSource.ValueSet += value; }
            remove { innerDateSource.ValueSet -= value; }
        }

        #endregion

        #region Implementation of IDataSource

        /// <summary>
        /// After the inner reset, the inner value is overwritten with the aggregation of an empty
        /// list. The stored default is therefore what the transformer makes from no items, not the
        /// inner source's own default.
        /// </summary>
        public void ResetToDefault()
        {
            innerDateSource.ResetToDefault();
            var transformer = transformerProvider.CreateЭлементЛимитаTransformer();
            innerDateSource.Value =
                new List<ЭлементЛимита>(transformer.Aggregate(new ЭлементЛимита[] {}));
        }

        public void ShowUserValidationResult()
        {
            innerDateSource.ShowUserValidationResult();
        }

        public bool IsValid
        {
            get { return innerDateSource.IsValid; }
        }

        #endregion

        #region Implementation of IObservableValueSource

        public ICollection<ЭлементЛимита> Value
        {
            get
            {
                // The result is copied into a new list each time, so changes a caller makes to it
                // do not reach the inner source. To store changes, assign `Value`.
                var aggregateListЭлементЛимита = innerDateSource.Value;
                var transformer = transformerProvider.CreateЭлементЛимитаTransformer();
                var deaggregate = transformer.Deaggregate(aggregateListЭлементЛимита);
                return new List<ЭлементЛимита>(deaggregate);
            }
            set
            {
                // The given collection is aggregated and copied, and the inner source then raises
                // its own change events.
                var transformer = transformerProvider.CreateЭлементЛимитаTransformer();
                innerDateSource.Value = new List<ЭлементЛимита>(transformer.Aggregate(value));
            }
        }

        #endregion
    }
}
