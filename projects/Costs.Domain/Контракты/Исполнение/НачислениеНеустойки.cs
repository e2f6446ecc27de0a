using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Domain.Контракты.Исполнение {
	/// <summary>
	/// Начисление неустойки
	/// </summary>
	public class НачислениеНеустойки : VersionedEntityImpl, ICopyFactory<НачислениеНеустойки>, IValidable {
		/// <summary>
		/// Сторона контракта, как источник информации об исполнении контракта - поставщик, покупатель или комиссия. (не попадает в ФГИСы)
		/// </summary>
		public virtual СторонаКонтракта СторонаКонтракта { get; set; }

		/// <summary>
		/// Тип неустойки (штраф, пеня) (попадает в ФГИСы) (код неустойки в реестрах)
		/// </summary>
		public virtual ТипНеустойки ТипНеустойки { get; set; }

        /// <summary>
		/// Документ, подтверждающий неустойку
		/// </summary>
		public virtual ДокументОНеустойке ДокументОНеустойке { get; set; }

        /// <summary>
        /// Сумма неустойки в рублях
        /// </summary>
        public virtual decimal Amount { get; set; }

        /// <summary>
        /// Наименование
        /// </summary>
		public virtual string Наименование { get; set; }

        /// <summary>
        /// Суть нарушения
        /// </summary>
        public virtual string СутьНарушения { get; set; }

		/// <summary>
		/// Примечание
		/// </summary>
		public virtual string Примечание { get; set; }

		/// <summary>
		/// Код неустойки. Заполняется в автоматическом режиме на основании значения поля Тип неустойки (попадает в ФГИСы) 
		/// </summary>
		private КодПоказателяНеустойки _penaltyReasonCode;

		/// <summary>
		/// Код неустойки. Заполняется в автоматическом режиме на основании значения поля Тип неустойки (попадает в ФГИСы) 
		/// </summary>
		public virtual КодПоказателяНеустойки PenaltyReasonCode {
			get { return _penaltyReasonCode; }
			 set { _penaltyReasonCode = value; }
		}

		/// <summary>
		/// Создать копию
		/// </summary>
	    public virtual НачислениеНеустойки CreateCopy() {
	        // The confirming document is replaced with its own copy so the two accruals never
	        // share it.
	        var result = (НачислениеНеустойки)this.CloneWithoutId();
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
            // Missing document and negative amount are only warnings for an accrual, unlike a
            // refund or payment where they are errors.
            if (ДокументОНеустойке == null)
            {
                validationResult.AddWarning("Заполните информацию о подтверждающем документе.");
            }
            else
            {
                validationResult.AddFromAnotherValidationResult(ДокументОНеустойке.Validate());
            }

            if (Amount < 0.0M)
            {
                validationResult.AddWarning("Сумма неустойки не может быть отрицательной.");
            }

            return validationResult;
        }

        public override string ToString() {
            // With no document the part in brackets is empty, e.g. "100.00 р. ()".
            return $"{Amount:f2} р. ({ДокументОНеустойке})";
        }
	}
}
