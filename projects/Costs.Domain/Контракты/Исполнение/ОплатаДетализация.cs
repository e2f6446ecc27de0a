/*
 * Payment breakdown line with КБК, article, funding source, unit and amount. IsEmpty ignores
 * Сумма, so a line that has only an amount still counts as empty. Validate returns only the first
 * failing check: amounts above 99999999999999.99 (fourteen integer digits and two decimals) fail
 * first, then amounts below zero.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты.Исполнение
{
	public class ОплатаДетализация : EntityImpl, ICopyFactory<ОплатаДетализация>
	{
		public virtual string КБК { get; set; }
		public virtual string Статья { get; set; }
		public virtual ИсточникФинансирования ИФ { get; set; }
		public virtual Подразделение Подразделение { get; set; }
		public virtual decimal Сумма { get; set; }

		public virtual ОплатаДетализация CreateCopy()
		{
			return (ОплатаДетализация)CloneWithoutId();
		}

		public virtual bool IsEmpty()
		{
			return string.IsNullOrEmpty(КБК) && string.IsNullOrEmpty(Статья) && ИФ == null && Подразделение == null;
		}

		public virtual ValidationResult Validate()
		{
			const decimal лимит = 99999999999999.99m;
			if(Сумма > лимит)
			{
				return ValidationResult.Error($"Сумма {Сумма} превышает допустимое значение");
			}
			if(Сумма < 0m)
			{
				return ValidationResult.Error($"Сумма {Сумма} не может быть меньше 0");
			}
			return ValidationResult.Ok;
		}
	}
}
