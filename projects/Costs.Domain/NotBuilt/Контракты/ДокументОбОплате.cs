/*
 * Models a payment document: the actually paid amount, VAT derived from it, attached files, linked
 * delivery documents, and a breakdown into detail rows by КБК, Статья, Подразделение and ИФ.
 * Validate checks the budget year range and the computed VAT rate. ValidateДетали then requires
 * that each breakdown attribute is filled in all rows or in none, and that row sums match the paid
 * amount. SetSingleДетализация and Denormalize keep a single-row breakdown equal to the paid
 * amount. CreateCopy duplicates files and details, while CreateFullCopy also relinks the same
 * delivery documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Domain.Контракты
{
    [Mirivex.Clr.Standard.Description("Документ об оплате")]
    public class ДокументОбОплате : ДокументОбИсполнении, ICopyFactory<ДокументОбОплате>
    {
        private ICollection<ПрикрепленныйФайлВОплате> файлы = new List<ПрикрепленныйФайлВОплате>();

        public virtual ICollection<ОплатаДетализация> Детали { get; set; } = new List<ОплатаДетализация>();

        public virtual IList<ДокументОПоставке> ДокументыОПоставке { get; set; } = new List<ДокументОПоставке>();

        public virtual ICollection<ПрикрепленныйФайлВОплате> Файлы
        {
            // A null list is replaced by an empty one on read, so AddFiles and SetFiles always
            // have a collection.
            get { return файлы ?? (файлы = new List<ПрикрепленныйФайлВОплате>()); }
            set { файлы = value; }
        }

        public virtual long? ПорядковыйНомерВПозиции { get; set; }

        public virtual decimal ФактическиОплачено { get; set; }

        public virtual string НазваниеДокумента { get; set; }

        public virtual string ОбъемПоставленногоТовара { get; set; }

        public virtual bool ЗагруженИзПоставки { get; set; }

        public virtual bool ОплатаАванса { get; set; }

        private НДС _НДС;

        public virtual НДС НДС
        {
            // Callers never see a null НДС: the getter creates an instance on first read and the
            // setter turns null into a new instance, so the two VAT value properties can call it
            // directly.
            get { return _НДС ?? (_НДС = new НДС()); }
            set { _НДС = value ?? new НДС(); }
        }

        public virtual decimal? ЗначениеНДСВРублях
        {
            // Both VAT values are computed from ФактическиОплачено on each read rather than
            // stored.
            get { return НДС.ЗначениеНДСВРублях(ФактическиОплачено, 2); }
        }

        public virtual decimal? ЗначениеНДСВПроцентах
        {
            get { return НДС.ЗначениеНДСВПроцентах(ФактическиОплачено); }
        }

        /// <summary>
        /// The budget year is the calendar year of Дата.
        /// </summary>
        public virtual int Бюджет => Дата.Year;

        public virtual string PrintFileList()
        {
            // Uses the field so a null list yields an empty string; names are sorted and joined
            // with ", ".
            if (файлы == null) return string.Empty;
            IEnumerable<string> orderedFiles = файлы.Select(x => x.Name).OrderBy(x => x);
            return string.Join(", ", orderedFiles);
        }

        public virtual void AddFiles(IEnumerable<ПрикрепленныйФайлВОплате> fs)
        {
            foreach (ПрикрепленныйФайлВОплате f in fs)
            {
                Файлы.Add(f);
            }
        }

        public virtual void SetFiles(IEnumerable<ПрикрепленныйФайлВОплате> fs)
        {
            Файлы.Clear();
            AddFiles(fs);
        }

        public virtual ИнформацияОбИсполнении ParentИнформацияОбИсполнении { get; set; }

        public virtual ЭлементЛимита GetЭлементЛимита()
        {
            // Pairs the paid amount with the part of the year that ЧастьГодаHelper derives from
            // the month of Дата.
            return new ЭлементЛимита(ФактическиОплачено, ЧастьГодаHelper.GetЧастьГодаМесяц(Дата.Month));
        }

        public override ValidationResult Validate()
        {
            ValidationResult result = base.Validate();
            // A year outside 1900–3000 is reported as a warning, not an error.
            if (Бюджет < 1900 || Бюджет > 3000)
            {
                result.AddWarningFormat(
                    "Год, из бюджета которого производится оплата, должен входить в диапазон 1900-3000. (Документ об оплате на {0:N2} р. год: {1})",
                    ФактическиОплачено, Бюджет);
            }

            if (ЗначениеНДСВПроцентах != null)
            {
                // The rate is rounded to two places with the default to-even rounding before it is
                // compared with 22, so 22.005 becomes 22.00 and passes while 22.006 becomes 22.01
                // and warns; a null rate skips the check.
                if (Math.Round(ЗначениеНДСВПроцентах.Value, 2) > 22)
                {
                    result.AddWarning(string.Format("Ставка НДС, рассчитанная на основании указанных значений фактической оплаты и НДС, превышает {0:d}%. Необходимо указать корректное значение НДС, чтобы ставка НДС не превышала {1:d}% (в соответствии со ст.164 НК РФ).", 22, 22));
                }
            }

            result.AddFromAnotherValidationResult(this.ValidateДетали());

            return result;
        }

        public virtual ДокументОбОплате CreateFullCopy()
        {
            // CreateCopy leaves ДокументыОПоставке empty, and the same delivery document instances
            // are then added back, so the full copy shares them with this document instead of
            // duplicating them.
            ДокументОбОплате target = CreateCopy();
            foreach (ДокументОПоставке x in ДокументыОПоставке)
            {
                target.ДокументыОПоставке.Add(x);
            }

            return target;
        }

        public virtual ДокументОбОплате CreateCopy()
        {
            ДокументОбОплате copy = (ДокументОбОплате) this.Copy();

            // The plain copy has no linked delivery documents, while files and detail rows are
            // duplicated item by item so the copy owns its children.
            copy.ДокументыОПоставке = new List<ДокументОПоставке>();
            copy.Файлы = Файлы.Select(x => x.CreateCopy()).ToList();
            copy.Детали = Детали.Select(x => x.CreateCopy()).ToList();

            return copy;
        }

        public override string ToString()
        {
            return $"{ФактическиОплачено:f2}";
        }

        private ValidationResult ValidateДетали()
        {
            // A null or empty breakdown is valid and returns ValidationResult.Ok with no further
            // checks.
            if (Детали?.Any() != true)
            {
                return ValidationResult.Ok;
            }

            var result = new ValidationResult();
            // Each of the four attributes follows an all-or-none rule: once any row fills it,
            // every row must fill it, otherwise an error is added.
            if (Детали.Any(x => !string.IsNullOrEmpty(x.КБК)))
            {
                if (!Детали.All(x => !string.IsNullOrEmpty(x.КБК)))
                {
                    result.AddError("Детализация оплаты по КБК включена, но заполнена не во всех строках");
                }
            }
            if (Детали.Any(x => !string.IsNullOrEmpty(x.Статья)))
            {
                if (!Детали.All(x => !string.IsNullOrEmpty(x.Статья)))
                {
                    result.AddError("Детализация оплаты по статье расходов включена, но заполнена не во всех строках");
                }
            }
            if (Детали.Any(x => x.Подразделение != null))
            {
                if (!Детали.All(x => x.Подразделение != null))
                {
                    result.AddError("Детализация оплаты по пордразделению включена, но заполнена не во всех строках");
                }
            }
            if (Детали.Any(x => x.ИФ != null))
            {
                if (!Детали.All(x => x.ИФ != null))
                {
                    result.AddError("Детализация оплаты по источнику финансирования включена, но заполнена не во всех строках");
                }
            }

            // Example: paid 100 with rows of 60 and 30 gives a sum of 90, which is an error; a
            // single row of 90 only warns, because Denormalize sets that one row to 100.
            decimal сумма = Детали.Sum(x => x.Сумма);
            if (ФактическиОплачено != сумма)
            {
                if (Детали.Count == 1)
                {
                    result.AddWarningFormat("Сумма в детализации не совпадает с фактической суммой в документе об оплате. Сумма в детализации будет приведена к фактической ({0})", ФактическиОплачено);
                }
                else
                {
                    result.AddError("Сумма в детализации не совпадает с фактической суммой в документе об оплате");
                }
            }

            // Row-level validation results are merged after the document-level checks.
            foreach (var x in Детали)
            {
                result.AddFromAnotherValidationResult(x.Validate());
            }

            return result;
        }

        public virtual void SetSingleДетализация(string кбк = null, string статья = null, Справочники.Подразделение подразделение = null, ИсточникФинансирования иф = null)
        {
            // The single row takes its amount from ФактическиОплачено, so it matches the paid sum
            // by construction.
            ОплатаДетализация детализация = new ОплатаДетализация
            {
                КБК = кбк,
                ИФ = иф,
                Подразделение = подразделение,
                Статья = статья,
                Сумма = ФактическиОплачено
            };
            // The breakdown is cleared in both branches, and only a non-empty row is added back.
            if (детализация.IsEmpty())
            {
                Детали.Clear();                
                return;
            }

            Детали.Clear();
            Детали.Add(детализация);
        }

        public virtual string[] GetКБКs()
        {
            return Детали.Select(x => x.КБК).OrderDistinct();
        }

        public virtual string[] GetСтатьяs()
        {
            return Детали.Select(x => x.Статья).OrderDistinct();
        }

        public virtual Справочники.Подразделение[] GetПодразделениеs()
        {
            // Null subdivisions are dropped and duplicates are removed with default equality.
            return Детали
                .Select(x => x.Подразделение)
                .Where(x => x != null)
                .Distinct()
                .ToArray();
        }

        public virtual ИсточникФинансирования[] GetИсточникФинансированияs()
        {
            return Детали
                .Select(x => x.ИФ)
                .Where(x => x != null)
                .Distinct()
                .ToArray();
        }

        public virtual void Denormalize()
        {
            // Only a one-row breakdown is adjusted; with several rows, any sum mismatch remains
            // for ValidateДетали to report as an error.
            if (Детали?.Count == 1)
            {
                Детали.First().Сумма = ФактическиОплачено;
            }
        }
    }
}
