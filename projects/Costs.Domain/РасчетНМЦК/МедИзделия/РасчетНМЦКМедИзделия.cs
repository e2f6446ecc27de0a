/*
 * Holds one medical-device price calculation as an aggregate root, with a name, characteristics, a
 * date, a price method and rows. The total follows the selected СпособРасчетаЦены, so changing the
 * method changes СуммаНМЦК. A copy gets a new identity and its own row copies. Validation needs a
 * name and merges every row's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.МедИзделия
{
    public class РасчетНМЦКМедИзделия : VersionedEntityImpl, IAggregateRoot, IValidable, ICopyFactory<РасчетНМЦКМедИзделия>
    {
        private ICollection<СтрокаРасчетаНМЦКМедИзделия> строкиРасчета = new List<СтрокаРасчетаНМЦКМедИзделия>();

        public virtual string Название { get; set; }

        public virtual string ХарактеристикиОбъектовЗакупки { get; set; }

        public virtual DateTime? ДатаРасчета { get; set; }

        public virtual ICollection<СтрокаРасчетаНМЦКМедИзделия> СтрокиРасчета
        {
            get => строкиРасчета;
            set => строкиРасчета = value;
        }

        /// <summary>
        /// Rows whose GetНМЦК gives null for the current method are skipped. With no rows left the
        /// sum is 0, not null.
        /// </summary>
        public virtual decimal? СуммаНМЦК => СтрокиРасчета
            .WithEnumerable()
            .Where(x => x.GetНМЦК(СпособРасчетаЦены) != null)
            .Sum(x => x.GetНМЦК(СпособРасчетаЦены));

        /// <summary>
        /// Способ расчета цен для расчета НМЦК
        /// </summary>
        public virtual НМЦКМедИзделияСпособРасчетаЦены СпособРасчетаЦены { get; set; }

        public virtual РасчетНМЦКМедИзделия CreateCopy()
        {
            var copy = (РасчетНМЦКМедИзделия)CloneWithoutId();

            // Replaces the cloned collection with a new list of row copies, so the copy holds its
            // own row objects rather than the source's.
            copy.СтрокиРасчета = new List<СтрокаРасчетаНМЦКМедИзделия>(СтрокиРасчета.Select(x => x.CreateCopy()));

            return copy;
        }

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            // Row results are still added when the name check fails, so one result reports every
            // problem.
            if (string.IsNullOrWhiteSpace(Название))
                result.AddError("Название расчета должно быть заполнено");

            foreach (var row in СтрокиРасчета)
                result.AddFromAnotherValidationResult(row.Validate());

            return result;
        }

        public override string ToString() => Название;
    }
}
