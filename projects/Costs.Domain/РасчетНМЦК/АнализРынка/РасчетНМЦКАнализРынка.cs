/*
 * Holds a market-analysis price calculation: a name, purchase-object characteristics, a date, a
 * pricing method and a list of rows. The total asks each row for its value under the chosen method
 * and adds those that exist. Copying clones the entity without its id and gives the clone copies
 * of every row. Validation merges the name check with each row's own result.
 */
#region

using System.Collections.Generic;
using System.Linq;
using static Mirivex.Clr.Maybe;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain.РасчетНМЦК.АнализРынка
{
    public class РасчетНМЦКАнализРынка : VersionedEntityImpl, IValidable, ICopyFactory<РасчетНМЦКАнализРынка>, IAggregateRoot
    {
        public virtual string Название { get; set; }
        public virtual string ХарактеристикиОбъектовЗакупки { get; set; }
        public virtual System.DateTime? ДатаРасчета { get; set; }

        private ICollection<СтрокаРасчетаНМЦКАнализРынка> строкиРасчета =
            new List<СтрокаРасчетаНМЦКАнализРынка>();

        public virtual ICollection<СтрокаРасчетаНМЦКАнализРынка> СтрокиРасчета
        {
            get { return строкиРасчета; }
            set { строкиРасчета = value; }
        }

        /// <summary>
        /// Rows without a value are skipped, so the sum covers only the rows that could be
        /// calculated.
        /// </summary>
        public virtual decimal? СуммаНМЦК
            =>
                СтрокиРасчета.WithEnumerable()
                    .Where(x => x.GetНМЦК(СпособРасчетаЦены).HasValue)
                    .Sum(x => x.GetНМЦК(СпособРасчетаЦены));


        /// <summary>
        /// Every row is evaluated with this one method, so changing it changes the total.
        /// </summary>
        public virtual НМЦКАнализРынкаСпособРасчетаЦены СпособРасчетаЦены { get; set; }

        public virtual РасчетНМЦКАнализРынка CreateCopy()
        {
            var copy = (РасчетНМЦКАнализРынка) this.CloneWithoutId();

            // Each row is copied too, so editing the copy's rows leaves the original's rows
            // untouched.
            copy.СтрокиРасчета =
                new List<СтрокаРасчетаНМЦКАнализРынка>(
                    СтрокиРасчета.Select(x => x.CreateCopy()));
            return copy;
        }

        public override string ToString()
        {
            return Название;
        }


        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            if (string.IsNullOrWhiteSpace(Название))
            {
                result.AddError("Название расчета должно быть заполнено");
            }

            // Errors from all rows are gathered into one result, and no row's errors stop the
            // loop.
            foreach (var row in СтрокиРасчета)
            {
                result.AddFromAnotherValidationResult(row.Validate());
            }

            return result;
        }
    }
}
