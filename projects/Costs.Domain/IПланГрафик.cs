/*
 * Contract for a plan-schedule: its year, a required customer, and non-null lists of ordinary and
 * special positions.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain
{
	public interface IПланГрафик : IEntity
	{
		int Год { get; set; }

		[NotNull]
		// ReSharper disable once AddNonNullConstraintToSpecializingImplementations
		Заказчик Заказчик { get; set; }

		[NotNull]
		List<IПозицияПланГрафика> ПозицииList { get; }

		[NotNull]
		List<IОсобаяПозицияПланГрафика> ОсобыеПозицииList { get; }
	}
}
