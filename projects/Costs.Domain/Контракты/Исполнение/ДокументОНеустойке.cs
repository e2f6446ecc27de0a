/*
 * Describes a penalty-related document by name, number and date, and serves as the confirming
 * document for accruals, refunds and penalty payments. CreateCopy is a memberwise clone; the
 * fields are strings and a DateTime, so the copy shares nothing that can change. Validate only
 * adds warnings.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты.Исполнение {
	/// <summary>
	/// Документ о неустойке
	/// </summary>
	public class ДокументОНеустойке : ValueObjectImpl, ICopyFactory<ДокументОНеустойке>, IValidable {

        /// <summary>
        /// Название документа
        /// </summary>
        public virtual string DocumentName { get; set; }

        /// <summary>
        /// Номер документа
        /// </summary>
        public virtual string DocumentNum { get; set; }

        /// <summary>
        /// Дата документа
        /// </summary>
        public virtual System.DateTime DocumentDate { get; set; }

        /// <summary>
        /// Создать копию
        /// </summary>
        public ДокументОНеустойке CreateCopy() {
            // Strings are immutable, so a shallow copy of the three values is a full copy.
            return (ДокументОНеустойке)this.MemberwiseClone();
        }

        public override string ToString() {
            // A blank name or number still formats, leaving a gap after the leading space or after
            // "№"; the date is printed as dd.MM.yyyy.
            return $@"{this.DocumentName} №{this.DocumentNum} от {this.DocumentDate:dd.MM.yyyy}";
        }

		/// <summary>
		/// Провалидировать
		/// </summary>
		public ValidationResult Validate() {
			var validationResult = new ValidationResult();
            // DocumentDate is not checked, so a default DateTime passes.
            if (string.IsNullOrWhiteSpace(this.DocumentName)) {
                validationResult.AddWarning("Заполните название документа");
                
            }
            if (string.IsNullOrWhiteSpace(this.DocumentNum)) {
                validationResult.AddWarning("Заполните номер документа");
                
            }
            return validationResult;
		}
	}
}
