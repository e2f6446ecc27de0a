using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Документ об оплате
	/// </summary>
	[Description("Документ об оплате")]
	public class ДокументОбОплате : ДокументОбИсполнении, ICopyFactory<ДокументОбОплате> {
        /// <summary>
        /// Счет и фактура
        /// </summary>
        public virtual IList<ДокументОПоставке> ДокументыОПоставке { get; set; } = new List<ДокументОПоставке>();
        public virtual ICollection<Исполнение.ОплатаДетализация> Детали { get; set; } = new List<Исполнение.ОплатаДетализация>();

        /// <summary>
        /// Replaces the breakdown with a single row over the whole paid sum; when КБК, article,
        /// division and funding source are all empty the breakdown is left empty.
        /// </summary>
        public virtual void SetSingleДетализация(string кбк = null, string статья = null, Справочники.Подразделение подразделение = null, ИсточникФинансирования иф = null)
        {
            var детализация = new Исполнение.ОплатаДетализация { КБК = кбк, Статья = статья, Подразделение = подразделение, ИФ = иф, Сумма = ФактическиОплачено };
            Детали.Clear();
            if (!детализация.IsEmpty())
                Детали.Add(детализация);
        }


        /// <summary>
        /// Файлы
        /// </summary>
        public virtual ICollection<ПрикрепленныйФайлВОплате> Файлы {
            // The getter recreates the list when a null was assigned, so callers never see null
            // here; the backing field itself can still be null.
            get { return this.файлы ?? (this.файлы = new List<ПрикрепленныйФайлВОплате>()); }
            set { this.файлы = value; }
        }

        /// <summary>
        /// Appends without checking for duplicates; the same file added twice is stored twice. A
        /// null sequence throws when enumerated.
        /// </summary>
        public virtual void AddFiles(IEnumerable<ПрикрепленныйФайлВОплате> fs) {
            foreach (var f in fs) {
                Файлы.Add(f);
            }
        }

        /// <summary>
        /// Clears before adding, so passing the document's own Файлы collection would empty it
        /// first and add nothing.
        /// </summary>
        public virtual void SetFiles(IEnumerable<ПрикрепленныйФайлВОплате> fs) {
            Файлы.Clear();
            AddFiles(fs);
        }

		private ICollection<ПрикрепленныйФайлВОплате> файлы = new List<ПрикрепленныйФайлВОплате>();
        private НДС _НДС;

        /// <summary>
        /// Порядковый номер оплаты в рамках выбранной позиции расходов для документа основания
        /// </summary>
        public virtual long? ПорядковыйНомерВПозиции { get; set; }

        /// <summary>
        /// Фактическая сумма оплаты с учетом удержаний
        /// </summary>
		public virtual decimal ФактическиОплачено { get; set; }

        /// <summary>
        /// Название
        /// </summary>
        public virtual string НазваниеДокумента { get; set; }

        /// <summary>
        /// Объем поставленного товара
        /// </summary>
        public virtual string ОбъемПоставленногоТовара { get; set; }

        /// <summary>
        /// КБК
        /// </summary>
        public virtual КБК КБК { get; set; }

		/// <summary>
        /// Список файлов с разделением через "," в порядке по алфавиту
        /// </summary>
        public virtual string PrintFileList() {
            // Reads the backing field rather than Файлы so that printing never creates an empty
            // list as a side effect.
            if (файлы == null) {
                return string.Empty;
            }
            // Names are sorted with the default string comparer, e.g. files "b.pdf" and "a.pdf"
            // print as "a.pdf, b.pdf".
            var list = this.файлы
                .Select(x => x.Name)
                .OrderBy(x => x);
            return string.Join(", ", list);
        }

        /// <summary>
        /// Код статьи (ссылка на справочник статей вида расходов)
        /// </summary>
        public virtual Статья Статья { get; set; }

        /// <summary>
        /// Источник финансирования, вид финансирования
        /// </summary>
        public virtual ИсточникФинансирования ИсточникФинансирования { get; set; }

        /// <summary>
        /// Подразделение заказчика
        /// </summary>
        public virtual Справочники.Подразделение Подразделение { get; set; }

        /// <summary>
        /// The payment's КБК, article, division and funding source as lists (one entry at most here),
        /// for the callers that read them as a payment breakdown.
        /// </summary>
        public virtual string[] GetКБКs() => КБК?.Код == null ? new string[0] : new[] { КБК.Код };

        public virtual string[] GetСтатьяs() => Статья?.Код == null ? new string[0] : new[] { Статья.Код };

        public virtual Справочники.Подразделение[] GetПодразделениеs() => Подразделение == null ? new Справочники.Подразделение[0] : new[] { Подразделение };

        public virtual ИсточникФинансирования[] GetИсточникФинансированияs() => ИсточникФинансирования == null ? new ИсточникФинансирования[0] : new[] { ИсточникФинансирования };

        
        /// <summary>
        /// признак того, что пользователь выбрал одну из оплат в поставке, при сохранении документа создается запись и проставляется флаг
        /// </summary>
        public virtual bool ЗагруженИзПоставки { get; set; }

        /// <summary>
        /// Оплата аванса
        /// </summary>
        public virtual bool ОплатаАванса { get; set; }

        /// <summary>
        /// НДС
        /// </summary>
        public virtual НДС НДС {
            // Never returns null: a missing value is replaced by a fresh НДС both on read and on
            // assignment, so the VAT properties below can call it without checks.
            get { return _НДС ?? (_НДС = new НДС()); }
            set { _НДС = value ?? new НДС(); }
        }

        /// <summary>
        /// Значение НДС в руб.
        /// не возвращает null при частичном задании аргументов, а они поначалу введения часто задаются частично
        /// </summary>
        public virtual decimal? ЗначениеНДСВРублях =>
            НДС.ЗначениеНДСВРублях(this.ФактическиОплачено, 2);

        /// <summary>
        /// Значение НДС в процентах.
        /// не возвращает null при частичном задании аргументов, а они поначалу введения часто задаются частично
        /// </summary>
        public virtual decimal? ЗначениеНДСВПроцентах =>
            НДС.ЗначениеНДСВПроцентах(this.ФактическиОплачено);

        /// <summary>
        /// The budget year is taken from the document date, so changing Дата also moves the payment
        /// to another budget year.
        /// </summary>
        public virtual int Бюджет => this.Дата.Year; 

        public virtual ИнформацияОбИсполнении ParentИнформацияОбИсполнении { get; set; }

        /// <summary>
        /// строит ЭлементЛимита для данного документа об оплате
        /// </summary>
        public virtual ЭлементЛимита GetЭлементЛимита() {
            // The limit element carries the actual paid amount and the part of the year derived
            // from the month of Дата.
            return new ЭлементЛимита(this.ФактическиОплачено, this.Дата.Month.GetЧастьГодаМесяц());
        }
        
        public override ValidationResult Validate() {
            var baseValidationResult = base.Validate();

            // Only a warning: a year outside 1900-3000 does not block saving.
            if (this.Бюджет < 1900 || this.Бюджет > 3000)  {
                baseValidationResult.AddWarningFormat("Год, из бюджета которого производится оплата, должен входить в диапазон 1900-3000. "+
                    "(Документ об оплате на {0:N2} р. год: {1})", 
                    this.ФактическиОплачено, this.Бюджет);
            }

            if (this.КБК != null) {
                baseValidationResult.AddFromAnotherValidationResult(this.КБК.Validate());
            }

            if (this.ИсточникФинансирования != null) {
                baseValidationResult.AddFromAnotherValidationResult(this.ИсточникФинансирования.Validate());
            }

            // No rate can be derived from partly filled data, so the check is skipped rather than
            // reporting a false excess.
            if (this.ЗначениеНДСВПроцентах.HasValue) {
                // Rounded to two places before comparing, so 20.004 passes and 20.005 is reported.
                if (decimal.Round(this.ЗначениеНДСВПроцентах.Value, 2) > 20.00M) {
                    baseValidationResult.AddWarning(
                        "Ставка НДС, рассчитанная на основании указанных значений фактической оплаты и НДС, превышает 20%. "+
                        "Необходимо указать корректное значение НДС, чтобы ставка НДС не превышала 20% (в соответствии со ст.164 НК РФ).");
                }
            }

            return baseValidationResult;
        }

        public virtual ДокументОбОплате CreateFullCopy() {
            var copy = this.CreateCopy();
          
            // The full copy shares the same delivery document instances with the original; only
            // the list itself is new.
            foreach (var pe in this.ДокументыОПоставке) {
                copy.ДокументыОПоставке.Add(pe);
            }

            return copy;
        }

        public virtual ДокументОбОплате CreateCopy() {
            var copy = (ДокументОбОплате)this.Copy();
            // A plain copy starts with no delivery documents, so the copied list from Copy is
            // never kept.
            copy.ДокументыОПоставке = new List<ДокументОПоставке>();
            // Attached files are copied one by one, so the copy does not share file entities with
            // the original.
            copy.Файлы = this.Файлы.Select(x => x.CreateCopy()).ToList();
            return copy;
        }

        public override string ToString() {
            // Shows the paid amount with two decimals, e.g. 1500 prints as "1500.00" with the
            // current culture's separator.
            return $"{this.ФактическиОплачено:f2}";
        }
    }
}
