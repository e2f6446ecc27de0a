/*
 * Base class for dated execution documents. It holds the date, number, note, publication date and
 * improper-performance text, gives subclasses an identity-free copy through Copy, and by default
 * passes every instance in validation.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
	public abstract class ДокументОбИсполнении : VersionedEntityImpl, IValidable
	{
		public virtual DateTime Дата { get; set; }
		public virtual string НомерДокумента { get; set; }
		public virtual string Примечание { get; set; }
		public virtual DateTime? ДатаПубликации { get; set; }

		public virtual string ИнформацияОНенадлежащемИсполнении { get; set; }

		protected ДокументОбИсполнении Copy()
		{
			return (ДокументОбИсполнении) CloneWithoutId();
		}

		public virtual ValidationResult Validate()
		{
			return new ValidationResult();
		}

		public override string ToString()
		{
			// Blank parts add neither spaces nor brackets, e.g. date 05.03.2021, number "12" and
			// an empty note give "Документ от 05.03.2021 12".
			return $"Документ от {Дата:dd.MM.yyyy}{(string.IsNullOrWhiteSpace(НомерДокумента) ? "" : " " + НомерДокумента)}{(string.IsNullOrWhiteSpace(Примечание) ? "" : " (" + Примечание + ")")}";
		}
	}
}
