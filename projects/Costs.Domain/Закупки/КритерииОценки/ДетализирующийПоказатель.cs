/*
 * Holds one detailing indicator of an evaluation criterion: its name, weight, evaluation order,
 * participant experience, presence rating and optional lower and upper limit values. CreateCopy
 * returns a clone through CloneWithoutId, and
 * ПоказательНестоимостногоКритерияОценкиКонкурс.CreateCopy uses it to copy its detailing list.
 * EqualsByNonSid and UpdateProps work as a pair: the first compares every value property except
 * SId, and the second copies every property, SId included. Validate accepts any state.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public class ДетализирующийПоказатель : VersionedEntityImpl, ICopyFactory<ДетализирующийПоказатель>, IValidable
    {
        public virtual ДетализирующийПоказатель CreateCopy()
        {
            // The cast throws if CloneWithoutId returns an object that is not a
            // ДетализирующийПоказатель.
            return (ДетализирующийПоказатель) this.CloneWithoutId();
        }

        /// <summary>
        /// A null other throws. Nullable fields use lifted equality: two nulls match, but null and
        /// 5m do not.
        /// </summary>
        public virtual bool EqualsByNonSid(ДетализирующийПоказатель other)
        {
            return ЗначимостьПоказателя == other.ЗначимостьПоказателя
                   && (НаименованиеПоказателя ?? string.Empty) == (other.НаименованиеПоказателя ?? string.Empty)
                   && ОпытУчастника == other.ОпытУчастника
                   && ОценкаНаличия == other.ОценкаНаличия
                   && ПорядокОценки == other.ПорядокОценки
                   && ПредельноеМаксимальноеЗначениеКритерия == other.ПредельноеМаксимальноеЗначениеКритерия
                   && ПредельноеМинимальноеЗначениеКритерия == other.ПредельноеМинимальноеЗначениеКритерия;
        }

        /// <summary>
        /// Unlike EqualsByNonSid, this also copies SId. There is no null guard, so a null src
        /// throws on the first line.
        /// </summary>
        public virtual void UpdateProps(ДетализирующийПоказатель src)
        {
            SId = src.SId;
            ЗначимостьПоказателя = src.ЗначимостьПоказателя;
            НаименованиеПоказателя = src.НаименованиеПоказателя;
            ОпытУчастника = src.ОпытУчастника;
            ОценкаНаличия = src.ОценкаНаличия;
            ПорядокОценки = src.ПорядокОценки;
            ПредельноеМаксимальноеЗначениеКритерия = src.ПредельноеМаксимальноеЗначениеКритерия;
            ПредельноеМинимальноеЗначениеКритерия = src.ПредельноеМинимальноеЗначениеКритерия;
        }
 
        #region Properties
        /// <summary>
        /// Ignored by EqualsByNonSid and overwritten by UpdateProps.
        /// </summary>
        public virtual long? SId { get; set; }
        
        public virtual ОпытУчастникаЗакупки? ОпытУчастника { get; set; }

        public virtual string НаименованиеПоказателя { get; set; }
        public virtual decimal ЗначимостьПоказателя { get; set; }
        public virtual ПорядокОценкиПоПоказателю ПорядокОценки { get; set; }
        public virtual ОценкаНаличияХарактеристикиОбъектаЗакупки? ОценкаНаличия { get; set; }
        public virtual decimal? ПредельноеМинимальноеЗначениеКритерия { get; set; }
        public virtual decimal? ПредельноеМаксимальноеЗначениеКритерия { get; set; }
        #endregion

        #region IValidable Members

        public virtual ValidationResult Validate()
        {
            return ValidationResult.Ok;
        }

        #endregion
    }
}
