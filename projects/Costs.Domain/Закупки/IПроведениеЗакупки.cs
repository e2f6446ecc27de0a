/*
 * A conduct view that joins IValidable and IПроведениеЗакупкиДляПостановлений, adding outcome
 * flags, a protocol number, a settable ЭТП contract price, and bids as a ЗаявкиCollection.
 */
using System;
using Costs.Domain.Interfaces;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;


namespace Costs.Domain.Закупки {
	public interface IПроведениеЗакупки : IValidable, IПроведениеЗакупкиДляПостановлений {
		bool Проведена { get; }
		DateTime? ДатаПроведения { get; }
		[CanBeNull] РезультатПроведения? РезультатПроведения { get; }
		bool КонтрактТочноБудетЗаключен { get; }
		bool КонтрактТочноНеБудетЗаключен { get; }
		bool Несостоялась { get; }
		[CanBeNull] string НомерПротокола { get; }
		[CanBeNull] decimal? ЦенаКонтрактаЭТП { get; set; }
		/// <summary>
		/// Shares its name and empty parameter list with the base GetЗаявки, which returns
		/// IEnumerable, so an implementing class must implement one of them explicitly.
		/// </summary>
		[CanBeNull] ЗаявкиCollection GetЗаявки();
	}
}
