/*
 * Holds a named ПВХ price calculation as a versioned aggregate root. The total adds up each row's
 * НМЦК, which the row derives from its own price and quantity. A copy gets a new identity and
 * copied rows. Validation requires a name and gathers every row's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.ПВХ
{
    public class РасчетНМЦКПвх : VersionedEntityImpl, IAggregateRoot, IValidable, ICopyFactory<РасчетНМЦКПвх>
    {
        private ICollection<СтрокаРасчетаНМЦКПвх> строкиРасчета = new List<СтрокаРасчетаНМЦКПвх>();

        public virtual string Название { get; set; }

        public virtual DateTime? ДатаРасчета { get; set; }

        public virtual ICollection<СтрокаРасчетаНМЦКПвх> СтрокиРасчета
        {
            get => строкиРасчета;
            set => строкиРасчета = value;
        }

        /// <summary>
        /// Rows without an НМЦК are left out, and an empty collection gives 0 rather than null.
        /// </summary>
        public virtual decimal? СуммаНМЦК => СтрокиРасчета
            .Where(x => x.НМЦК != null)
            .Sum(x => x.НМЦК.Value);

        public virtual РасчетНМЦКПвх CreateCopy()
        {
            var copy = (РасчетНМЦКПвх) CloneWithoutId();

            // Row copies come from СтрокаРасчетаНМЦКПвх.CreateCopy, which resets each copy's
            // inflation coefficient to the default.
            copy.СтрокиРасчета = new List<СтрокаРасчетаНМЦКПвх>(СтрокиРасчета.Select(x => x.CreateCopy()));

            return copy;
        }

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            if (string.IsNullOrWhiteSpace(Название))
                result.AddError("Название расчета должно быть заполнено");

            foreach (var row in СтрокиРасчета)
                result.AddFromAnotherValidationResult(row.Validate());


            return result;
        }

        public override string ToString() => Название;
    }


}
