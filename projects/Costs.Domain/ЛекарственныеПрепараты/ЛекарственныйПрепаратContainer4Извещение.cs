/*
 * Container for medicines at the notice level: a main ЛекарственныйПрепарат4Закупка, additional
 * variants, an interchangeability group and packaging details. The implicit conversion builds one
 * from ЛекарственныйПрепаратContainer by carrying over only the packaging fields and converting
 * each medicine. CreateCopy duplicates the medicines and the group. Validate checks only that
 * additional variants have a main variant.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ЛекарственныеПрепараты {
    public class ЛекарственныйПрепаратContainer4Извещение : IValidable, ICopyFactory<ЛекарственныйПрепаратContainer4Извещение> {
        public virtual ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант> ДополнительныеВариантыПоставки { get; set; } = new Collection<ЛекарственныйПрепарат4ЗакупкаДопВариант>();
        public virtual ЛекарственныйПрепарат4Закупка ЛекарственныйПрепарат { get; set; }
        public virtual ГруппаВзаимозаменяемости ГруппаВзаимозаменяемости { get; set; }
        public virtual string ОбоснованиеСведенийОбУпаковке { get; set; }
        public virtual bool НеобходимоУказатьСведенияОбУпаковке { get; set; }

        /// <summary>
        /// When ЛекарственныйПрепарат is null, this creates a fresh object, stores it in the
        /// property and returns it, so changes to the result are kept.
        /// </summary>
        public virtual ЛекарственныйПрепарат4Закупка EnsureЛекарственныйПрепарат() {
            return ЛекарственныйПрепарат ?? (ЛекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка());
        }

        public ЛекарственныйПрепаратContainer4Извещение CreateCopy() {
            var клон = (ЛекарственныйПрепаратContainer4Извещение)MemberwiseClone();
            // After MemberwiseClone the clone's fields still point to the original objects, so
            // copying them through клон yields new instances. A null main variant stays null.
            клон.ЛекарственныйПрепарат = клон.ЛекарственныйПрепарат?.CreateCopy();
            // Each additional variant is copied into a new List, so the clone's collection and
            // elements are independent of the original.
            клон.ДополнительныеВариантыПоставки = клон.ДополнительныеВариантыПоставки.WithEnumerable().Select(x => x.CreateCopy()).ToList();
            // The interchangeability group is copied as well; a null group stays null.
            клон.ГруппаВзаимозаменяемости = ГруппаВзаимозаменяемости?.CreateCopy();
            return клон;
        }

        /// <summary>
        /// Builds a new list on each call. OfType keeps only variants of type
        /// ЛекарственныйПрепарат4ЗакупкаBase, so variants of other types are skipped.
        /// </summary>
        public virtual List<ЛекарственныйПрепарат4ЗакупкаBase> GetВсеЛп() => ВсеВариантыПоставки.OfType<ЛекарственныйПрепарат4ЗакупкаBase>().ToList();

        public virtual IEnumerable<ЛекарственныйПрепаратBase> ВсеВариантыПоставки {
            get {
                // Same order as in ЛекарственныйПрепаратContainer: main first, then additional,
                // with nulls removed.
                return ЛекарственныйПрепарат.AsEnumerable<ЛекарственныйПрепаратBase>()
                    .Concat(ДополнительныеВариантыПоставки.WithEnumerable())
                    .Where(x => x != null);
            }
        }

        public ValidationResult Validate() {
            var проверка = new ValidationResult();
            // Unlike ЛекарственныйПрепаратContainer, there is no expiry-date warning here.
            if (ДополнительныеВариантыПоставки.WithEnumerable().Any() && ЛекарственныйПрепарат == null) {
                проверка.AddError("Не указан основной вариант поставки");
            }
            return проверка;
        }

        /// <summary>
        /// A null container converts to null.
        /// </summary>
        public static implicit operator ЛекарственныйПрепаратContainer4Извещение(ЛекарственныйПрепаратContainer container) {
            if (container == null) {
                return null;
            }

            // The expiry date, series, prices, quantity and interchangeability group are not
            // carried over and stay at their defaults. Null additional entries stay null in the
            // list, and ВсеВариантыПоставки later filters them out.
            return new ЛекарственныйПрепаратContainer4Извещение {
                ОбоснованиеСведенийОбУпаковке = container.ОбоснованиеСведенийОбУпаковке,
                НеобходимоУказатьСведенияОбУпаковке = container.НеобходимоУказатьСведенияОбУпаковке,
                ЛекарственныйПрепарат = container.ЛекарственныйПрепарат?.Convert<ЛекарственныйПрепарат4Закупка>(),
                ДополнительныеВариантыПоставки = container.ДополнительныеВариантыПоставки.WithEnumerable()
                    .SelectWith(x => x == null ? (ЛекарственныйПрепарат4ЗакупкаДопВариант)null : x.Convert<ЛекарственныйПрепарат4ЗакупкаДопВариант>())
                    .ToList()
            };
        }
    }
}
