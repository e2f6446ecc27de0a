/*
 * Acts as the aggregate root of a plan-schedule for one year and one customer. It owns the regular
 * positions and the special purchases. CreateCopy deep-copies both collections through each
 * element's CreateCopy, so the copied elements get empty registry numbers and fresh change
 * information. The interface-typed lists, the lazily created totals and the special-purchase
 * calculator are all derived from these two collections and Год.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using static Mirivex.Clr.EnumerableExtensions;

namespace Costs.Domain.ПГ20
{
    [Description("План-график закупок")]
    public class ПланГрафикЗакупок :
        VersionedEntityImpl,
        IValidable,
        ICopyFactory<ПланГрафикЗакупок>,
        IAggregateRoot,
        IПланГрафик
    {
        public virtual ICollection<ПозицияПланаГрафикаЗакупок> Позиции { get; set; } = new List<ПозицияПланаГрафикаЗакупок>();

        public virtual ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> ОсобыеЗакупки { get; set; } = new List<ОсобаяЗакупкаПланаГрафикаЗакупок>();

        /// <summary>
        /// Each access builds a new list, and a null collection yields an empty list. Adding to or
        /// removing from the returned list does not change Позиции.
        /// </summary>
        public virtual List<IПозицияПланГрафика> ПозицииList => Позиции?.OfType<IПозицияПланГрафика>().ToList() ?? new List<IПозицияПланГрафика>();

        public virtual List<IОсобаяПозицияПланГрафика> ОсобыеПозицииList => ОсобыеЗакупки?.OfType<IОсобаяПозицияПланГрафика>().ToList() ?? new List<IОсобаяПозицияПланГрафика>();
        public virtual long ExtId { get; set; }
        public virtual string РеестровыйНомер { get; set; }
        public virtual int ВерсияЕИС { get; set; }
        public virtual int Год { get; set; }
        public virtual DateTime? ДатаУтвержденияБазовойВерсии { get; set; }
        public virtual DateTime? ДатаУтвержденияВерсии { get; set; }
        public virtual Заказчик Заказчик { get; set; }
        public virtual ОтветственноеЛицо Утвердил { get; set; }
        public virtual bool ОтправлятьВнешниеНомераПозиций { get; set; }
        public virtual НормативноПравовойАктПланаГрафикаЗакупок НормативноПравовойАкт { get; set; }

        private ИтоговыеПоказатели _итоговыеПоказатели;
        public virtual ИтоговыеПоказатели ИтоговыеПоказатели
        {
            get
            {
                // The totals object is created on first read, so the getter never returns null.
                // Assigning null only postpones creation until the next read.
                if (this._итоговыеПоказатели == null)
                {
                    this._итоговыеПоказатели = new ИтоговыеПоказатели();
                }
                return this._итоговыеПоказатели;
            }
            set
            {
                this._итоговыеПоказатели = value;
            }
        }

        public virtual ПланГрафикЗакупок CreateCopy()
        {
            var copy = (ПланГрафикЗакупок)CloneWithoutId();
            // Both collections are replaced with new lists of element copies, so the copy shares
            // no positions with the original.
            copy.ОсобыеЗакупки = ОсобыеЗакупки.Select(x => x.CreateCopy()).ToList();
            copy.Позиции = Позиции.Select(x => x.CreateCopy()).ToList();
            return copy;
        }

        public override string ToString()
        {
            return $"План-график на {Год} для \"{Заказчик}\"";
        }

        public virtual ValidationResult Validate()
        {
            var errors = new ValidationResult();

            return errors;
        }


        public virtual ОсобыеЗакупкиCalculator ОсобыеЗакупкиCalculator()
        {
            // Each call builds a new calculator over the current ОсобыеЗакупки and Год.
            return new ОсобыеЗакупкиCalculator(ОсобыеЗакупки, Год);
        }


        public virtual bool IsEmpty()
        {
            // Both collections must be non-null here, because Enumerable.Any throws on a null
            // source.
            return !Позиции.Any() && !ОсобыеЗакупки.Any();
        }
    }
}
