/*
 * Presents purchases of several special types as one collection. Each type, keyed by
 * ТипОсобойЗакупки, is held by its own inner data source. Reading Value concatenates every inner
 * value. Writing splits the incoming collection by Тип and gives each inner source its part. Inner
 * ValueChanged events are forwarded with this object as the sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ20;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ОсобыеЗакупкиDataSource: IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>
    {
        private readonly Dictionary<ТипОсобойЗакупки, IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>> суммыПоКБКDataSources;
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this,
                new ValueEventArgs<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>(ValueState<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>.Valid(Value)));
        }

        public ОсобыеЗакупкиDataSource(Dictionary<ТипОсобойЗакупки, IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>>> суммыПоКБКDataSources)
        {
            this.суммыПоКБКDataSources = суммыПоКБКDataSources;
            foreach (var keyValuePair in this.суммыПоКБКDataSources)
            {
                // The subscription lasts for the life of the inner sources, and this class has no
                // unsubscribe step.
                keyValuePair.Value.ValueChanged += InnerDataSource_ValueChanged;
            }
        }

        private void InnerDataSource_ValueChanged(object sender, ValueEventArgs<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>> e)
        {
            if (ValueChanged != null)
            {
                // The inner event's arguments are passed through unchanged, so the state they
                // carry is that inner source's subset, not the combined collection.
                ValueChanged(this, e);
            }
        }
      
        public event ValueActionHandler<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>> ValueChanged;
        

        public ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> Value
        {
            get { return суммыПоКБКDataSources.Values.SelectMany(z => z.Value).ToList(); }
            set
            {
                // Items whose Тип is not a key of the dictionary are dropped. A type that is
                // absent from the input gets an empty list. The setter raises ValueSet but not
                // ValueChanged.
                foreach (var суммыПоКbкDataSource in суммыПоКБКDataSources)
                {
                    суммыПоКbкDataSource.Value.Value = value.Where(x => x.Тип == суммыПоКbкDataSource.Key).ToList();
                }
                ValueSet.InvokeHandler(this);
            }
        }

        public void ResetToDefault()
        {
            foreach (var суммыПоКbкDataSource in суммыПоКБКDataSources.Values)
            {
                суммыПоКbкDataSource.ResetToDefault();
            }
        }

        public void ShowUserValidationResult()
        {
        }

        public bool IsValid
        {
            // With an empty dictionary, All returns true.
            get { return суммыПоКБКDataSources.Values.All(z => z.IsValid); }
        }
    }
}
