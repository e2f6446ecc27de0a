using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Exceptions;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Контракты.Исполнение;


namespace Costs.Domain.Контракты {

	/// <summary>
	/// Документ о поставке
	/// </summary>
	[System.ComponentModel.Description("Документ о поставке")]
	public class ДокументОПоставке : ДокументОбИсполнении, ICopyFactory<ДокументОПоставке> {
        /// <summary>
        /// Ставка НДС
        /// </summary>
        public virtual decimal? VATRate { get; set; }

        /// <summary>
        /// Only stored here; no shown code in this class reads it.
        /// </summary>
        public virtual bool IsCalculateVATTotals { get; set; }

        /// <summary>
        /// Объемы поставленного товара по спецификациям
        /// </summary>
        public virtual ICollection<ОбъемПоставленногоТовара> ОбъемыПоСпецификациям {
            // Unlike Файлы, this getter does not replace null, so callers below check for null
            // themselves where needed.
            get { return this.объемыПоСпецификациям; }
            set { this.объемыПоСпецификациям = value; }
        }

        private ICollection<ОбъемПоставленногоТовара> объемыПоСпецификациям = new List<ОбъемПоставленногоТовара>();
        private ICollection<ПрикрепленныйФайлВПоставке> файлы = new List<ПрикрепленныйФайлВПоставке>();

        /// <summary>
        /// Список файлов с разделением через "," в порядке по алфавиту
        /// </summary>
        public virtual string PrintFileList() {
            // Reads the field directly so printing does not create the file list.
            if (файлы == null) {
                return string.Empty;
            }
            var list = this.файлы
                .Select(x => x.Name)
                .OrderBy(x => x);
            return string.Join(", ", list);
        }

        /// <summary>
        /// Файлы
        /// </summary>
        public virtual ICollection<ПрикрепленныйФайлВПоставке> Файлы {
            // Never returns null; a null assignment is replaced by a new list on the next read.
            get { return this.файлы ?? (this.файлы = new List<ПрикрепленныйФайлВПоставке>()); }
            set { this.файлы = value; }
        }

        /// <summary>
        /// No duplicate check; each given file is appended as is.
        /// </summary>
        public virtual void AddFiles(IEnumerable<ПрикрепленныйФайлВПоставке> fs) {
            foreach (var f in fs) {
                Файлы.Add(f);
            }
        }

        /// <summary>
        /// Clears first, so passing this document's own Файлы would leave it empty.
        /// </summary>
        public virtual void SetFiles(IEnumerable<ПрикрепленныйФайлВПоставке> fs) {
            Файлы.Clear();
            AddFiles(fs);
        }

        /// <summary>
        /// Уникальный идентификатор в системе рассылки документов НСИ
        /// </summary>
        public virtual long? SID { get; set; }

        /// <summary>
        /// Идентификатор платежных реквизитов полученный от Поставщика в рамках интеграции с ФК
        /// </summary>
        public virtual long? ПлатежныеРеквизитыПоставщикаSid { get; set; }

        /// <summary>
        /// Идентификатор документа об исполнении, присвоенный в другой ИС, не присутствующей в системе ЦБД (документ создан в своей системе, 
        /// затем выполнена репликация в систему ЦБИ)
        /// </summary>
        public virtual string ExternalSid { get; set; }

        /// <summary>
        /// Объем поставленного товара
        /// </summary>
      public virtual string ОбъемПоставленногоТовара{ get; set; }

        /// <summary>
        /// Код типа документа
        /// </summary>
        public virtual string КодТипаДокумента { get; set; }

        /// <summary>
        /// Дата подписания документа
        /// </summary>
        public virtual DateTime? ДатаПодписания { get; set; }


        /// <summary>
        /// Поставленно количество товара
        /// </summary>
        public virtual decimal ПоставленоКоличество(СпецификацияКонтракта поСпецификации) {
            // Only volumes with a filled delivery amount count, each converted for the given
            // specification before summing; no match gives 0.
            return this.ОбъемыПоСпецификациям
                .Where(z => z.СоответствуетСпецификацииПоGuid(поСпецификации))
                .Where(z=>z.ОбъемПоставки.HasValue)
                .Sum(z => z.ОбъемПоставкиПересчитанный(поСпецификации));
        }

        /// <summary>
        /// вычислить поставленную сумму по всем объемам
        /// </summary>
        public virtual decimal? RoundedПоставленоНаСумму() {
            // Returns null when there is no volume collection, unlike the per-specification
            // overloads which would throw.
            if (this.ОбъемыПоСпецификациям == null) {
                return null;
            }
            // Summing nullable decimals skips nulls; the result is null only when every volume is
            // null, and 0 for an empty collection.
            var summ = ОбъемыПоСпецификациям.Sum(x => x.ПоставленоНаСумму);
            if (!summ.HasValue) {
                return null;
            }
            // Away-from-zero rounding makes 10.005 become 10.01 instead of the banker's 10.00.
            summ = Math.Round(summ.Value, 2, MidpointRounding.AwayFromZero);
            return summ;
        }

        /// <summary>
        /// Поставленно на сумму
        /// </summary>
        public virtual decimal ПоставленоНаСумму(СпецификацияКонтракта поСпецификации) {
            // Unfilled sums are skipped, and the total is rounded away from zero to kopecks, e.g.
            // 3.335 gives 3.34.
            return Math.Round(this.ОбъемыПоСпецификациям
                .Where(z => z.СоответствуетСпецификацииПоGuid(поСпецификации))
                .Where(z=>z.ПоставленоНаСумму.HasValue)
                .Sum(z => z.ПоставленоНаСумму.Value), 2, MidpointRounding.AwayFromZero);
        }

        public virtual ДокументОПоставке CreateCopy() {
            var copy = (ДокументОПоставке)this.Copy();

            // A new collection is built so the copy's volumes are separate copies, not the
            // original entities.
            copy.ОбъемыПоСпецификациям = new Collection<ОбъемПоставленногоТовара>();
            foreach (var vv in this.ОбъемыПоСпецификациям) {
                copy.ОбъемыПоСпецификациям.Add(vv.CreateCopy()); 
            }

            // Publication date and outside identifiers are cleared so the copy is not taken for
            // the already published or replicated document.
            copy.ДатаПубликации = null;
            copy.SID = null;
            copy.ExternalSid = null;
            copy.Файлы = this.Файлы.Select(x => x.CreateCopy()).ToList();

            // Tax and penalty reductions are copied item by item; either list being null would
            // throw here.
            copy.СуммыУменьшенияНаНалог = this.СуммыУменьшенияНаНалог.Select(x => x.CreateCopy()).ToList();
            copy.СуммыУменьшенияНаНеустойку = this.СуммыУменьшенияНаНеустойку.Select(x => x.CreateCopy()).ToList();

            return copy;
        }

        public override ValidationResult Validate() {
            var baseValidationResult = base.Validate();
            // A null volume collection is treated as empty instead of failing validation.
            foreach (var x in this.ОбъемыПоСпецификациям ?? Enumerable.Empty<ОбъемПоставленногоТовара>()) {
                baseValidationResult.AddFromAnotherValidationResult(x.Validate());
            }

            return baseValidationResult;
        }

        public override string ToString() {
            return this.GetTitleProps();
        }

        /// <summary>
        /// Метод для отображения в выпадающих списках счет-фактур и пр.
        /// </summary>
        public virtual string GetTitleProps() {
            // Shows number and date, e.g. "№ 15 от 03.04.2023".
            return $"№ {this.НомерДокумента} от {this.Дата:dd.MM.yyyy}";
        }

        public virtual ICollection<СуммаУменьшенияНаНалог> СуммыУменьшенияНаНалог { get; set; } = new List<СуммаУменьшенияНаНалог>();
        public virtual ICollection<СуммаУменьшенияНаНеустойку> СуммыУменьшенияНаНеустойку { get; set; } = new List<СуммаУменьшенияНаНеустойку>();
    }
}
