/*
 * Models a delivery document that keeps delivered volumes per contract specification, attached
 * files, and tax and penalty reduction amounts. It computes the delivered quantity and sum per
 * specification, rounding sums to two decimals away from zero. CreateCopy builds a duplicate by
 * copying each child collection item by item and clearing the publication date and both
 * identifiers, so the copy shares no child objects with the source. Validate merges the base
 * result with each volume's own result, and ToString returns the number-and-date title.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Domain.Интерфейсы;
using Costs.Domain.Интерфейсы.Payments;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
    [System.ComponentModel.Description("Документ о поставке")]
    public class ДокументОПоставке : ДокументОбИсполнении, ICopyFactory<ДокументОПоставке>
    {
        public virtual decimal VATRateSum { get; set; }

        public virtual bool IsCalculateVATTotals { get; set; }

        /// <summary>
        /// Both backing fields start as empty lists, but the Файлы setter can make the files field
        /// null, which is why PrintFileList and the Файлы getter check for it.
        /// </summary>
        private ICollection<ОбъемПоставленногоТовара> объемыПоСпецификациям = new List<ОбъемПоставленногоТовара>();
        private ICollection<ПрикрепленныйФайлВПоставке> файлы = new List<ПрикрепленныйФайлВПоставке>();


        public virtual ICollection<СуммаУменьшенияНаНалог> СуммыУменьшенияНаНалог { get; set; } = new List<СуммаУменьшенияНаНалог>();

        public virtual ICollection<СуммаУменьшенияНаНеустойку> СуммыУменьшенияНаНеустойку { get; set; } = new List<СуммаУменьшенияНаНеустойку>();



        public virtual ICollection<ОбъемПоставленногоТовара> ОбъемыПоСпецификациям
        {
            get { return объемыПоСпецификациям; }
            set { объемыПоСпецификациям = value; }
        }

        public virtual string PrintFileList()
        {
            // Reads the field rather than the property, so a null list gives an empty string
            // without creating one; names are sorted with the default string comparer, so files
            // b.pdf and a.pdf print as "a.pdf, b.pdf".
            if (файлы == null) return string.Empty;
            IEnumerable<string> orderedFiles = файлы.Select(x => x.Name).OrderBy(x => x);
            return string.Join(", ", orderedFiles);
        }

        public virtual ICollection<ПрикрепленныйФайлВПоставке> Файлы
        {
            // A null list is replaced by a new empty one on read, so AddFiles and SetFiles always
            // have a collection to add to.
            get { return файлы ?? (файлы = new List<ПрикрепленныйФайлВПоставке>()); }
            set { файлы = value; }
        }

        public virtual void AddFiles(IEnumerable<ПрикрепленныйФайлВПоставке> fs)
        {
            foreach (ПрикрепленныйФайлВПоставке f in fs)
            {
                Файлы.Add(f);
            }
        }
        public virtual void SetFiles(IEnumerable<ПрикрепленныйФайлВПоставке> fs)
        {
            // Clears before adding, so afterwards the collection holds exactly the given files.
            Файлы.Clear();
            AddFiles(fs);
        }

        public virtual long? SID { get; set; }

        public virtual long? ПлатежныеРеквизитыПоставщикаSid { get; set; }

        public virtual string ExternalSid { get; set; }

        public virtual string ОбъемПоставленногоТовара { get; set; }

        public virtual string КодТипаДокумента { get; set; }

        public virtual DateTime? ДатаПодписания { get; set; }

        /// <summary>
        /// Возвращает количество, фактически поставленное по спецификации
        /// </summary>
        /// <param name="поСпецификации">Объём считается по этой спецификации</param>
        public virtual decimal ПоставленоКоличество(СпецификацияКонтракта поСпецификации)
        {
            // Only volumes that match the specification by Guid and have ОбъемПоставки set are
            // counted; a null quantity in units counts as 0, and no matching volumes gives 0.
            return
                ОбъемыПоСпецификациям
                    .Where(z => z.СоответствуетСпецификацииПоGuid(поСпецификации))
                    .Where(z => z.ОбъемПоставки.HasValue)
                    .Sum(z => z.GetКоличествоВЕд(поСпецификации) ?? 0m);
        }

        /// <summary>
        /// Нужно для вывода округленной до копеек суммы в отчете
        /// </summary>
        public virtual decimal? RoundedПоставленоНаСумму()
        {
            // For a non-null collection the nullable Sum skips null amounts and returns 0 when
            // empty; rounding away from zero turns 10.005 into 10.01, where the default to-even
            // rounding would give 10.00.
            if (ОбъемыПоСпецификациям == null) return null;
            decimal? returnSum = ОбъемыПоСпецификациям.Sum(x => x.ПоставленоНаСумму);
            if (returnSum.HasValue == false) return null;
            returnSum = Math.Round(returnSum.Value, 2, MidpointRounding.AwayFromZero);
            return returnSum;
        }

        /// <summary>
        /// Возвращает сумму, фактически поставленную по спецификации
        /// </summary>
        /// <param name="поСпецификации">Рассчитывает сумму по этой спецификации</param>
        public virtual decimal ПоставленоНаСумму(СпецификацияКонтракта поСпецификации)
        {
            // Uses the same Guid matching as ПоставленоКоличество but sums only volumes that have
            // an amount, then rounds to two places away from zero, so 1.125 becomes 1.13.
            return
               Math.Round(
                   ОбъемыПоСпецификациям
                       .Where(z => z.СоответствуетСпецификацииПоGuid(поСпецификации))
                       .Where(z => z.ПоставленоНаСумму.HasValue)
                       .Sum(z => z.ПоставленоНаСумму.Value),
                   2,
                   MidpointRounding.AwayFromZero);
        }

        public virtual ДокументОПоставке CreateCopy()
        {
            // After Copy(), each child collection is replaced with fresh item copies, so edits to
            // the duplicate's volumes, files or reductions leave this document untouched.
            ДокументОПоставке copyDocument = (ДокументОПоставке) this.Copy();

            copyDocument.ОбъемыПоСпецификациям = new Collection<ОбъемПоставленногоТовара>();
            foreach (ОбъемПоставленногоТовара x in ОбъемыПоСпецификациям)
            {
                copyDocument.ОбъемыПоСпецификациям.Add(x.CreateCopy());
            }

            // The copy carries none of the source's publication date, SID or ExternalSid.
            copyDocument.ДатаПубликации = null;
            copyDocument.SID = null;
            copyDocument.ExternalSid = null;

            copyDocument.Файлы = Файлы.Select(x => x.CreateCopy()).ToList();

            copyDocument.СуммыУменьшенияНаНалог = СуммыУменьшенияНаНалог.Select(x => x.CreateCopy()).ToList();
            copyDocument.СуммыУменьшенияНаНеустойку = СуммыУменьшенияНаНеустойку.Select(x => x.CreateCopy()).ToList();

            return copyDocument;
        }

        public override ValidationResult Validate()
        {
            ValidationResult result = base.Validate();

            IEnumerable<ОбъемПоставленногоТовара> query = ОбъемыПоСпецификациям;

            // A null volume collection is treated as empty instead of failing.
            foreach (ОбъемПоставленногоТовара item in query ?? Enumerable.Empty<ОбъемПоставленногоТовара>())
            {
                result.AddFromAnotherValidationResult(item.Validate());
            }

            return result;
        }

        public override string ToString()
        {
            return GetTitleProps();
        }

        public virtual string GetTitleProps()
        {
            // Produces "№ " followed by the document number and the date in dd.MM.yyyy form.
            return $"№ {НомерДокумента} от {Дата:dd.MM.yyyy}";
        }
    }
}
