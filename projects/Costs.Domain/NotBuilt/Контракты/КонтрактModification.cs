/*
 * Plain data holder for a change to a contract: the document date, the reason, a description, a
 * number, an amount and a second description field.
 */
using System;
using JetBrains.Annotations;
using Costs.Domain.Закупки;

namespace Costs.Domain.Контракты {
	public class КонтрактModification {
		public DateTime? ДатаДокумента;
		public ПричинаИзмененияУсловийКонтракта ПричинаИзмененияКонтракта;
		[CanBeNull]
		public string Описание;
		[CanBeNull]
		public string Номер;
		public decimal? Сумма;
		[CanBeNull]
		public string ModificationDescription;
	}
}
