/*
 * Contract for a plan-schedule position exposing payment plans, registry number, initial price
 * calculation, purchase method and cancellation and exclusion flags.
 */
using System.Collections.Generic;
using Costs.Domain.ПГ;
using Costs.Domain.Справочники;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain
{
	public interface IПозицияПланГрафика : IEntity
	{
		// ReSharper disable once AddNonNullConstraintToSpecializingImplementations
		[CanBeNull]
		ISet<ПланОплатыПГ> ПланыОплаты { get; set; }


		[CanBeNull]
		string РеестровыйНомер { get; set; }

		/// <summary>
		/// Read-only flag, so positions decide their exclusion from totals themselves.
		/// </summary>
		bool ИгнорируетсяВИтоговыхПоказателях { get; }

		[NotNull]
		Подразделение GetПодразделениеДляПланаОплаты([NotNull] ПланОплатыПГ планОплаты);

		decimal CalculateНМЦК();

		[NotNull]
		СпособЗакупки СпособЗакупки { get; }

		bool ЗакупкаОтменена { get; }
	}
}
