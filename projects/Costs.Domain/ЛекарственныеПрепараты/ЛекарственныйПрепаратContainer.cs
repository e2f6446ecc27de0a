/*
 * Holds a main medicine, additional delivery variants, and batch, packaging and price details.
 * ВсеВариантыПоставки joins the main and additional variants. CreateCopy duplicates the medicine
 * objects as well as the container, so the copy can be edited independently. Validate reports an
 * error for additional variants without a main one, and a warning for a missing expiry date when
 * any variant exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ЛекарственныеПрепараты {
    public class ЛекарственныйПрепаратContainer : IValidable, ICopyFactory<ЛекарственныйПрепаратContainer> {
        public virtual ЛекарственныйПрепаратBase ЛекарственныйПрепарат { get; set; }
        public virtual ICollection<ЛекарственныйПрепаратBase> ДополнительныеВариантыПоставки { get; set; } = new Collection<ЛекарственныйПрепаратBase>();
        public virtual DateTime? СрокГодности { get; set; }
        public virtual string Серия { get; set; }
        public virtual string ОбоснованиеСведенийОбУпаковке { get; set; }
        public virtual bool НеобходимоУказатьСведенияОбУпаковке { get; set; }
        public virtual decimal? ПредельнаяОтпускнаяЦена { get; set; }
        public virtual decimal? ФактическаяОтпускнаяЦена { get; set; }
        public virtual decimal? СуммарнаяОптоваяНадбавкаВРублях { get; set; }
        public virtual decimal? СуммарнаяОптоваяНадбавкаВПроцентах { get; set; }
        public virtual decimal? КоличествоВУпаковке { get; set; }
        public virtual bool КоличествоВУпаковках { get; set; }

        /// <summary>
        /// The main variant comes first, then the additional ones, and null entries are dropped.
        /// The sequence is rebuilt on each enumeration, so it reflects the current property values.
        /// </summary>
        public virtual IEnumerable<ЛекарственныйПрепаратBase> ВсеВариантыПоставки {
            get {
                return ЛекарственныйПрепарат.AsEnumerable()
                    .Concat(ДополнительныеВариантыПоставки.WithEnumerable())
                    .Where(x => x != null);
            }
        }

        public virtual ЛекарственныйПрепаратContainer CreateCopy() {
            // MemberwiseClone copies the scalar fields and shares the references. The two medicine
            // references are replaced below so the copy does not share them with the original.
            var клон = (ЛекарственныйПрепаратContainer)MemberwiseClone();
            клон.ЛекарственныйПрепарат = ЛекарственныйПрепарат == null ? null : ЛекарственныйПрепарат.CreateCopy();
            // The copy gets a new List rather than a Collection, filled with a CreateCopy of each
            // element of the original.
            клон.ДополнительныеВариантыПоставки = new List<ЛекарственныйПрепаратBase>();
            foreach (ЛекарственныйПрепаратBase лп in ДополнительныеВариантыПоставки) {
                клон.ДополнительныеВариантыПоставки.Add(лп.CreateCopy());
            }
            return клон;
        }

        public ValidationResult Validate() {
            var результат = new ValidationResult();
            // For example, one additional variant with a null main variant gives this error.
            if (ДополнительныеВариантыПоставки.WithEnumerable().Any() && ЛекарственныйПрепарат == null) {
                результат.AddError("Не указан основной вариант поставки");
            }
            // This is only a warning; with no variants at all, the expiry date is not checked.
            if (ВсеВариантыПоставки.Any() && !СрокГодности.HasValue) {
                результат.AddWarning("Не указан срок годности");
            }
            return результат;
        }
    }
}
