/*
 * Abstract versioned-entity base for documents recording contract performance, with a date,
 * number, note, publication date and text about improper performance. Its Validate reports
 * nothing, and Copy returns the result of CloneWithoutId typed as this class.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain.Закупки;

namespace Costs.Domain.Контракты {
	public abstract class ДокументОбИсполнении: VersionedEntityImpl, IValidable {

    public virtual DateTime Дата { get; set; }

    public virtual string НомерДокумента { get; set; }

    public virtual string Примечание { get; set; }

		public virtual DateTime? ДатаПубликации { get; set; }

		public virtual string ИнформацияОНенадлежащемИсполнении { get; set; }

    [NotNull]
		protected ДокументОбИсполнении Copy()
		{
			return (ДокументОбИсполнении) CloneWithoutId();
		}

		[NotNull]
		public virtual ValidationResult Validate()
		{
			return new ValidationResult();
		}

		/// <summary>Returns a string that represents the current object.</summary>
		public override string ToString()
		{
			// A blank number or note is left out along with its separator. For example, number
			// "12" with note "акт" gives "Документ от <date> 12 (акт)".
			return $"Документ от {Дата:dd.MM.yyyy}{(string.IsNullOrWhiteSpace(НомерДокумента) ? "" : " " + НомерДокумента)}{(string.IsNullOrWhiteSpace(Примечание) ? "" : " (" + Примечание + ")")}";
		}
	}
}
