/*
 * Aggregates one penalty: its accrual, an optional refund, the payments made against it and the
 * attached files. GetActivityDates, CreateCopy and Validate walk the same parts in the same order:
 * accrual, refund with its own payment records, then this penalty's payment records. The header
 * getters read the accrual's confirming document and return null when the accrual or that document
 * is missing. Validate requires an accrual but not a refund.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Domain.Контракты.Исполнение {
	/// <summary>
	/// Неустойка
	/// </summary>
	[System.ComponentModel.Description("Неустойка")]
	public class Неустойка : VersionedEntityImpl, ICopyFactory<Неустойка>, IValidable {
		/// <summary>
		/// Файлы о неустойке, сканированные копии с электронной подписью
		/// </summary>
		private ICollection<ПрикрепленныйФайлВНеустойке> файлы = new List<ПрикрепленныйФайлВНеустойке>();

		private ICollection<ОплатаНеустойкиНачисление> _оплатаНеустойки = new Collection<ОплатаНеустойкиНачисление>();

        /// <summary>
        ///Начисление неустойки
        /// </summary>
        public virtual НачислениеНеустойки Начисление { get; set; }

		/// <summary>
		/// Возврат начисленной неустойки
		/// </summary>
		public virtual ВозвратИзлишнеУплаченнойНеустойки Возврат { get; set; }
        
        /// <summary>
		/// Файлы о неустойке, сканированные копии с электронной подписью
		/// </summary>
		public virtual ICollection<ПрикрепленныйФайлВНеустойке> Файлы {
            // A null backing list is replaced with an empty one on read, so Файлы returns a
            // collection even after null was assigned.
            get { return this.файлы ?? (this.файлы = new List<ПрикрепленныйФайлВНеустойке>()); }
            set { this.файлы = value; }
        }

        /// <summary>
        /// коллекция документов, подтверждающих оплату, с помощью которых осуществлялась оплата неустойки
        /// Данные, введенные пользователем в своей системе
        /// </summary>
        public virtual ICollection<ОплатаНеустойкиНачисление> ОплатаНеустойки {
            get {
                // Unlike Файлы there is no lazy creation, so this returns null if null was
                // assigned; Validate treats that as empty, but CreateCopy enumerates it directly.
                return _оплатаНеустойки;
            }
            set {
                _оплатаНеустойки = value;
            }
        }

        /// <summary>
        /// Deferred iterator; dates come in a fixed order: accrual document, refund document,
        /// refund payments, own payments. A part is skipped only when the chain to its document is
        /// null; DocumentDate itself is a non-nullable DateTime, so a present document always
        /// yields a date. Example: an accrual with a document and two documented payments, no
        /// refund, yields three dates.
        /// </summary>
        public virtual IEnumerable<System.DateTime> GetActivityDates() {
            var начислениеДата = Начисление?.ДокументОНеустойке?.DocumentDate;
            if (начислениеДата != null) {
                yield return начислениеДата.Value;
            }

            var возвратДата = Возврат?.ДокументОНеустойке?.DocumentDate;
            if (возвратДата != null) {
                yield return возвратДата.Value;
            }

            // Records whose document is missing are skipped without stopping the loop.
            foreach (var donnv in (Возврат?.ОплатаНеустойки).WithEnumerable()) {
                var donvДата = donnv?.ДокументОНеустойке?.DocumentDate;
                if (donvДата != null) {
                    yield return donvДата.Value;
                }
            }

            foreach (var donn in this.ОплатаНеустойки.WithEnumerable()) {
                var donДата = donn?.ДокументОНеустойке?.DocumentDate;
                if (donДата != null) {
                    yield return donДата.Value;
                }
            }
        }

        public virtual string GetТипДокументаCaption() {
            if (Начисление?.ТипНеустойки == ТипНеустойки.F) {
                return "Штраф";
            }
            if (Начисление?.ТипНеустойки == ТипНеустойки.I) {
                return "Пени";
            }
            return "Неустойка";
        }
        /// <summary>
        /// Appends to the existing files without clearing them or checking for duplicates.
        /// </summary>
        public virtual void AddFiles(IEnumerable<ПрикрепленныйФайлВНеустойке> fs) {
            foreach (var f in fs) {
                this.Файлы.Add(f);
            }
        }

        /// <summary>
		/// Создать копию
		/// </summary>
		public virtual Неустойка CreateCopy() {
	        // A new instance rather than a clone, so only the parts copied below carry over to the
	        // copy.
	        var result = new Неустойка();
		    if (Начисление != null) {
				result.Начисление = this.Начисление.CreateCopy();
		    }
			
			if (this.Возврат != null) {
				result.Возврат = this.Возврат.CreateCopy();
			}

			result.ОплатаНеустойки = new Collection<ОплатаНеустойкиНачисление>();
			foreach (var donn in this.ОплатаНеустойки) {
				// Each record's CreateCopy result is cast back to the accrual-payment type.
				result.ОплатаНеустойки.Add((ОплатаНеустойкиНачисление)donn.CreateCopy());
			}

			// The Файлы getter never returns null, so Select always has a collection to read.
			result.Файлы = this.Файлы.Select(x => x.CreateCopy()).ToList();
		    return result;
		}

		/// <summary>
        /// Провалидировать
        /// </summary>
        public virtual ValidationResult Validate() {
			var validationResult = new ValidationResult();
            if (Начисление != null)
            {
                validationResult.AddFromAnotherValidationResult(Начисление.Validate());
            }
            else
            {
                // A missing accrual is an error; a missing refund adds nothing.
                validationResult.AddError("Заполните информацию о неустойке.");
            }

            if (Возврат != null)
            {
                validationResult.AddFromAnotherValidationResult(Возврат.Validate());
            }

		    foreach (var f in ОплатаНеустойки ?? Enumerable.Empty<ОплатаНеустойкиНачисление>())
		    {
		        validationResult.AddFromAnotherValidationResult(f.Validate());
		    }

            return validationResult;
        }

		public override string ToString() {
	        // With an accrual of 100 and a refund of 30 this gives "100.00 р. (document) (возврат:
	        // 30.00)", with separators following the current culture.
	        return this.Возврат == null
	            ? $"{Начисление}"
	            : $"{Начисление} (возврат: {Возврат})";
	    }

	    public virtual System.DateTime? GetДата() {
	        return Начисление?.ДокументОНеустойке?.DocumentDate;
	    }

        public virtual string GetНазваниеДокумента() {
            return Начисление?.ДокументОНеустойке?.DocumentName;
        }


        public virtual string GetНомерДокумента() {
            return Начисление?.ДокументОНеустойке?.DocumentNum;
        }
	}
}
