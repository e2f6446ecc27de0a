/*
 * Models the refund of an overpaid penalty: a non-negative amount, one confirming document and a
 * collection of payment records for the refund. CreateCopy and Validate walk the same parts, first
 * the confirming document and then each payment record. A copy therefore gets its own document and
 * payment objects, and validation gathers every part's result into one ValidationResult.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Domain.Контракты.Исполнение {
	/// <summary>
	/// Возврат излишне уплаченной неустойки
	/// </summary>
	public class ВозвратИзлишнеУплаченнойНеустойки : VersionedEntityImpl, ICopyFactory<ВозвратИзлишнеУплаченнойНеустойки>, IValidable {
		/// <summary>
		/// Документы о возврате излишне уплаченной неустойки
		/// </summary>
		private ICollection<ОплатаНеустойкиВозврат> _оплатаНеустойки = new Collection<ОплатаНеустойкиВозврат>();

        /// <summary>
		/// Документ, подтверждающий возврат
		/// </summary>
		public virtual ДокументОНеустойке ДокументОНеустойке { get; set; }

        /// <summary>
        /// Сумма возврата излишне уплаченной неустойки
        /// </summary>
        public virtual decimal Amount { get; set; }

        /// <summary>
        /// N2 gives two decimals with group separators under the current culture.
        /// </summary>
        public override string ToString() {
            return $"{this.Amount:N2}";
        }

        /// <summary>
        /// коллекция документов, подтверждающих оплату, с помощью которых осуществлялась оплата неустойки
        /// Данные, введенные пользователем в своей системе
        /// </summary>
        public virtual ICollection<ОплатаНеустойкиВозврат> ОплатаНеустойки {
            get {
                return _оплатаНеустойки;
            }
            set {
                // Any value is accepted, including null; Validate reads a null collection as
                // empty, while CreateCopy enumerates it without a null check.
                _оплатаНеустойки = value;
            }
        }

		/// <summary>
		/// Создать копию
		/// </summary>
		public virtual ВозвратИзлишнеУплаченнойНеустойки CreateCopy() {
			// The copy starts from CloneWithoutId, then its reference-typed parts are replaced so
			// it shares no document or payment object with the source.
			var result = (ВозвратИзлишнеУплаченнойНеустойки)this.CloneWithoutId();
			if (this.ДокументОНеустойке != null) {
				result.ДокументОНеустойке = ДокументОНеустойке.CreateCopy();
			}

			// A fresh collection keeps additions to the copy out of the source's list; each
			// record's CreateCopy result is cast back to the refund-payment type.
			result.ОплатаНеустойки = new Collection<ОплатаНеустойкиВозврат>();
			foreach (var donn in this.ОплатаНеустойки) {
				result.ОплатаНеустойки.Add((ОплатаНеустойкиВозврат)donn.CreateCopy());
			}

		    return result;
		}

		/// <summary>
        /// Провалидировать
        /// </summary>
        public virtual ValidationResult Validate() {
			var validationResult = new ValidationResult();

            // A missing document is an error here, while a present one adds its own warnings for a
            // blank name or number.
            if (ДокументОНеустойке == null)
            {
                validationResult.AddError("Заполните информацию о подтверждающем документе.");
            }
            else
            {
                validationResult.AddFromAnotherValidationResult(ДокументОНеустойке.Validate());
            }

            // Zero is accepted; only negative amounts fail.
            if (Amount < 0.0M)
            {
                validationResult.AddError("Сумма возврата излишне уплаченной неустойки должна быть неотрицательной");
            }

            foreach (var f in ОплатаНеустойки ?? Enumerable.Empty<ОплатаНеустойкиВозврат>())
            {
                validationResult.AddFromAnotherValidationResult(f.Validate());
            }

            return validationResult;
		}
    }
}
