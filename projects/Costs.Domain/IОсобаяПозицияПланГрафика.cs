/*
 * Contract for a special plan-schedule position: an optional set of payment plans, an optional
 * single-supplier basis, and the division each special payment plan belongs to.
 */
using System.Collections.Generic;
using Costs.Domain.ПГ;
using Costs.Domain.Справочники;
using JetBrains.Annotations;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain;

namespace Costs.Domain
{
	public interface IОсобаяПозицияПланГрафика : IEntity
	{
		// ReSharper disable once AddNonNullConstraintToSpecializingImplementations
		[CanBeNull]
		ISet<ПланОплатыОсобойППГ> ПланыОплаты { get; set; }


		/// <summary>
		/// Returns null when no basis applies.
		/// </summary>
		[CanBeNull]
		ОснованиеЗаключенияКонтрактаЕП? GetОснованиеЗаключенияКонтрактаЕП();

		[NotNull]
		Подразделение GetПодразделениеДляПланаОплатыОсобой([NotNull] ПланОплатыОсобойППГ планОплаты);
	}
}
