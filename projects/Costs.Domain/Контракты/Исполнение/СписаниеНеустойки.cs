/*
 * A penalty write-off: basis, write-off date, amount, and document number and date. Copies go
 * through CloneWithoutId. Validation lists each missing value with a severity that depends on the
 * purpose.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты.Исполнение
{
	[Description("Списание неустойки")]
	public class СписаниеНеустойки : VersionedEntityImpl, ICopyFactory<СписаниеНеустойки>, IValidable
	{
		public virtual ОснованияСписанияНеустойкиШтрафаПени? ОснованиеСписания { get; set; }

		public virtual DateTime? ДатаСписания { get; set; }

		public virtual decimal Сумма { get; set; }

		public virtual string НомерДокумента { get; set; }

		public virtual DateTime? ДатаДокумента { get; set; }

		public virtual СписаниеНеустойки CreateCopy()
		{
			return (СписаниеНеустойки)CloneWithoutId();
		}

		public override string ToString()
		{
			// Two decimals, using the current culture's separators.
			return $"{Сумма:N2}";
		}

		public virtual ValidationResult Validate()
		{
			// With purpose Unknown, every finding is a warning.
			return Validate(ValidationPurpose.Unknown);
		}

		public virtual ValidationResult Validate(ValidationPurpose purpose)
		{
			ValidationResult validationResult = new ValidationResult();
			// Only export to EIS turns the findings into errors; every other purpose gives
			// warnings.
			ValidationResult.ErrorType val = ((purpose != ValidationPurpose.ExportToEis) ? ValidationResult.ErrorType.Warning : ValidationResult.ErrorType.Error);
			if (!ОснованиеСписания.HasValue)
			{
				validationResult.AddItem("Укажите основание списания неустойки (штрафа, пени)", val);
			}
			if (!ДатаСписания.HasValue)
			{
				validationResult.AddItem("Не заполнена дата осуществления списания начисленных сумм неустойки (штрафа, пеней)", val);
			}
			if (!ДатаДокумента.HasValue)
			{
				validationResult.AddItem("Не заполнена дата документа списания неустойки (штрафа, пеней)", val);
			}
			// A zero amount fails as well as a negative one.
			if (Сумма <= 0m)
			{
				validationResult.AddItem("Сумма неустойки (штрафа, пеней) должна быть положительной", val);
			}
			return validationResult;
		}
	}
}
