/*
 * Payment of a contract penalty: an amount plus the supporting document. Assign and CreateCopy
 * both give the target its own copy of that document, so later edits to it do not reach the
 * source. Validate requires a document, merges the document's own warnings, and rejects negative
 * amounts. The two subclasses differ only in their ToString text, one for refunding an overpaid
 * penalty and one for paying an accrued penalty.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;

namespace Costs.Domain.Контракты
{
	[System.ComponentModel.Description("Оплата неустойки")]
	public class ОплатаНеустойки : VersionedEntityImpl, ICopyFactory<ОплатаНеустойки>, IValidable
	{
		public virtual ДокументОНеустойке ДокументОНеустойке { get; set; }

		public virtual decimal Amount { get; set; }

		public virtual void Assign([NotNull] ОплатаНеустойки оплатаНеустойки)
		{
			// Throws ArgumentNullException despite the NotNull annotation, before any field is
			// changed.
			if (оплатаНеустойки == null)
				throw new ArgumentNullException("оплатаНеустойки");

			Amount = оплатаНеустойки.Amount;
			// A null source document yields a null document here.
			ДокументОНеустойке = оплатаНеустойки.ДокументОНеустойке?.CreateCopy();
		}

		#region Implementation of ICopyFactory<ОплатаНеустойки>

		public ОплатаНеустойки CreateCopy()
		{
			// Clones through CloneWithoutId, then replaces the clone's document reference with a
			// fresh copy when one exists.
			var result = (ОплатаНеустойки) CloneWithoutId();
			if (ДокументОНеустойке != null)
				result.ДокументОНеустойке = ДокументОНеустойке.CreateCopy();
			return result;
		}

		#endregion

		#region Implementation of IValidable

		/// <inheritdoc />
		[NotNull]
		public virtual ValidationResult Validate()
		{
			var result = new ValidationResult();
			if (ДокументОНеустойке == null)
				result.AddError("Заполните информацию о подтверждающем документе.");
			else
				result.AddFromAnotherValidationResult(ДокументОНеустойке.Validate());
			// Zero is accepted; only negative amounts are errors.
			if (Amount < 0.0m)
				result.AddError("Сумма оплаты должна быть неотрицательной");
			return result;
		}

		#endregion

		#region Overrides of Object

		/// <summary>Returns a string that represents the current object.</summary>
		public override string ToString()
		{
			// The amount is shown with two decimals ("f2"). A null document leaves the text before
			// the colon empty.
			return $"{ДокументОНеустойке}: {Amount:f2} руб.";
		}

		#endregion
	}

	public class ОплатаНеустойкиВозврат : ОплатаНеустойки
	{
		#region Overrides of Object

		/// <summary>Returns a string that represents the current object.</summary>
		public override string ToString()
		{
			return $"Оплата возврата излишне оплаченной неустойки ({base.ToString()})";
		}

		#endregion
	}

	public class ОплатаНеустойкиНачисление : ОплатаНеустойки
	{
		#region Overrides of ОплатаНеустойки

		/// <summary>Returns a string that represents the current object.</summary>
		public override string ToString()
		{
			return $"Оплата начисленной неустойки ({base.ToString()})";
		}

		#endregion
	}
}
