/*
 * Holds an indicator of a non-price criterion: a purchase characteristic, participant
 * qualification, weight, extra info and a list of ДетализирующийПоказатель. The indicator is
 * copied into a new object by CreateCopy, which calls ДетализирующийПоказатель.CreateCopy for each
 * detailing entry. UpdateProps and EqualsByNonSid deal only with the scalar values: UpdateProps
 * copies SId as well, EqualsByNonSid skips it, and neither touches the detailing list. Validate
 * accepts any state.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public class ПоказательНестоимостногоКритерияОценкиКонкурс : VersionedEntityImpl,
        ICopyFactory<ПоказательНестоимостногоКритерияОценкиКонкурс>, IValidable
    {
        /// <summary>
        /// A null src throws. ДетализирующиеПоказатели is not copied, so the detailing list has to
        /// be synchronised separately.
        /// </summary>
        public virtual void UpdateProps(ПоказательНестоимостногоКритерияОценкиКонкурс src)
        {
            SId = src.SId;
            ДопИнфо = src.ДопИнфо;
            ЗначимостьПоказателя = src.ЗначимостьПоказателя;
            КвалификацияУчастников = src.КвалификацияУчастников;
            ХарактеристикаОбъектаЗакупки = src.ХарактеристикаОбъектаЗакупки;
        }

        public virtual bool EqualsByNonSid(ПоказательНестоимостногоКритерияОценкиКонкурс other)
        {
            // A null other throws. For the nullable enums, two nulls match, but null and a set
            // value do not.
            return (ДопИнфо ?? string.Empty) == (other.ДопИнфо ?? string.Empty)
                   && ЗначимостьПоказателя == other.ЗначимостьПоказателя
                   && КвалификацияУчастников == other.КвалификацияУчастников
                   && ХарактеристикаОбъектаЗакупки == other.ХарактеристикаОбъектаЗакупки;
        }

        public virtual ПоказательНестоимостногоКритерияОценкиКонкурс CreateCopy()
        {
            // SId is not set here, so the copy keeps its default of null.
            var retval = new ПоказательНестоимостногоКритерияОценкиКонкурс
            {
                ДопИнфо = ДопИнфо,
                ЗначимостьПоказателя = ЗначимостьПоказателя,
                КвалификацияУчастников = КвалификацияУчастников,
                ХарактеристикаОбъектаЗакупки = ХарактеристикаОбъектаЗакупки
            };

            // A null or empty detailing collection gives an empty list on the copy, not null.
            var showCases = new List<ДетализирующийПоказатель>();
            if (ДетализирующиеПоказатели?.Any() ?? false)
                showCases.AddRange(ДетализирующиеПоказатели.Select(x => x.CreateCopy()));

            retval.ДетализирующиеПоказатели = showCases;
            return retval;
        }

        #region Properties
        public virtual long? SId { get; set; }

        public virtual ХарактеристикаОбъектаЗакупкиEisEnum? ХарактеристикаОбъектаЗакупки { get; set; }
        public virtual КвалификацияУчастниковЗакупки? КвалификацияУчастников { get; set; }
        public virtual decimal ЗначимостьПоказателя { get; set; }
        public virtual string ДопИнфо { get; set; }

        public virtual ICollection<ДетализирующийПоказатель> ДетализирующиеПоказатели { get; set; } = new System.Collections.ObjectModel.Collection<ДетализирующийПоказатель>();
        #endregion

        #region IValidable Members

        public virtual Mirivex.Clr.Standard.ValidationResult Validate()
        {
            return Mirivex.Clr.Standard.ValidationResult.Ok;
        }

        #endregion
    }
}
