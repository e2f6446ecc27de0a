/*
 * Records one penalty payment: an amount and its confirming document. ОплатаНеустойкиВозврат, used
 * for payments on a refund, differs from it only in ToString. Assign overwrites this payment's
 * values from another while keeping its own identity, whereas CreateCopy builds a new object. Both
 * give the target its own copy of the document.
 */
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Exceptions;

namespace Costs.Domain.Контракты.Исполнение {
	/// <summary>
	/// Оплата
	/// </summary>
	[System.ComponentModel.Description("Оплата неустойки")]
	public class ОплатаНеустойки : VersionedEntityImpl, ICopyFactory<ОплатаНеустойки>, IValidable {

        /// <summary>
		/// Документ, подтверждающий оплату
		/// </summary>
		public virtual ДокументОНеустойке ДокументОНеустойке { get; set; }

        /// <summary>
        /// Сумма оплаты в рублях
        /// </summary>
        public virtual decimal Amount { get; set; }

        public virtual void Assign([NotNull] ОплатаНеустойки оплатаНеустойки) {
            // NotNull only informs analysis tools, so the runtime check is still needed.
            if (оплатаНеустойки == null) {
                throw new System.ArgumentNullException(nameof(оплатаНеустойки));
            }
            this.Amount = оплатаНеустойки.Amount;
            // A source without a document clears this payment's document.
            this.ДокументОНеустойке = оплатаНеустойки.ДокументОНеустойке?.CreateCopy();
        }

	    /// <summary>
		/// Создать копию
		/// </summary>
        public ОплатаНеустойки CreateCopy() {
	        var result = (ОплатаНеустойки)this.CloneWithoutId();
			if (this.ДокументОНеустойке != null) {
				result.ДокументОНеустойке = ДокументОНеустойке.CreateCopy();
			}

		    return result;
		}

		/// <summary>
        /// Провалидировать
        /// </summary>
        public virtual ValidationResult Validate() {
            var validationResult = new ValidationResult();
            // A missing document and a negative amount are errors; zero is accepted.
            if (ДокументОНеустойке == null)
            {
                validationResult.AddError("Заполните информацию о подтверждающем документе.");
            }
            else
            {
                validationResult.AddFromAnotherValidationResult(ДокументОНеустойке.Validate());
            }

            if (Amount < 0.0M)
            {
                validationResult.AddError("Сумма оплаты должна быть неотрицательной");
            }

            return validationResult;
		}

        public override string ToString() {
            // Example: a payment of 250 prints its document text, then ": 250.00 руб.".
            return $"{ДокументОНеустойке}: {Amount:f2} руб.";
        }
	}
}

namespace Costs.Domain.Контракты.Исполнение {
	public class ОплатаНеустойкиВозврат : ОплатаНеустойки {
		public override string ToString() {
			// Wraps the base text, so the document and amount appear inside the parentheses.
			return $"Оплата возврата излишне оплаченной неустойки ({base.ToString()})";
		}
	}
}
