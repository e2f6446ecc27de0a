/*
 * Value object describing the document behind a penalty: its name, number and date. Validate only
 * warns about a blank name or number and never checks the date. CreateCopy is a member-wise copy.
 * ToString renders the name, "№" with the number, and the date as dd.MM.yyyy.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
	public class ДокументОНеустойке : ValueObjectImpl, ICopyFactory<ДокументОНеустойке>, IValidable
	{
		#region Implementation of ICopyFactory<ДокументОНеустойке>

		public ДокументОНеустойке CreateCopy()
		{
			return (ДокументОНеустойке) this.MemberwiseClone();
		}

		#endregion

		#region Overrides of Object

		/// <summary>Returns a string that represents the current object.</summary>
		public override string ToString()
		{
			// A date that was never set renders as 01.01.0001.
			return $"{DocumentName} №{DocumentNum} от {DocumentDate:dd.MM.yyyy}";
		}

		#endregion

		#region Implementation of IValidable

		/// <inheritdoc />
		public ValidationResult Validate()
		{
			var result = new ValidationResult();
			// Whitespace-only text counts as blank. Both checks add warnings, not errors.
			if (string.IsNullOrWhiteSpace(DocumentName))
				result.AddWarning("Заполните название документа");
			if (string.IsNullOrWhiteSpace(DocumentNum))
				result.AddWarning("Заполните номер документа");

			return result;
		}

		#endregion

		public virtual string DocumentName { get; set; }

		public virtual string DocumentNum { get; set; }

		public virtual DateTime DocumentDate { get; set; }
	}
}
