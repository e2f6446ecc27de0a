using System;
using Costs.Domain.Интеграция44Main;
using Costs.Domain.Интеграция44Main.Dtos.Оператор_электронной_площадки;
using Costs.Domain.Интеграция44Main.Реестр_контрактов;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos.CommonDataSubtypes;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos.Контракт223ФЗ;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos.Контракт223ФЗ.Subtypes;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos.Контракт223ФЗ.Subtypes.Заказчик;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos.КонтрактЕП;
using Costs.Domain.Интеграция44Main.Реестр_контрактов.Dtos.КонтрактОИ;
using Costs.Domain.Интеграция44Main.ЕРУЗ.Dtos;
using Costs.Domain.Интеграция44Main.ЕИС;
using Costs.Domain.Интеграция44Main.СообщениеИзОбластиСмс.Dtos.Извещение.Типовой;
using Costs.Domain.Interfaces;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;


namespace Costs.Domain.Закупки {
	/// <summary>
	/// Joins validation with the narrower view used by rule checks.
	/// </summary>
	public interface IПроведениеЗакупки : IValidable, IПроведениеЗакупкиДляПостановлений {
		bool Проведена { get; }
		DateTime? ДатаПроведения { get; }
		[CanBeNull] РезультатПроведения? РезультатПроведения { get; }
		/// <summary>
		/// Two separate flags, not one; a false in one does not by itself imply true in the other.
		/// </summary>
		bool КонтрактТочноБудетЗаключен { get; }
		bool КонтрактТочноНеБудетЗаключен { get; }
		bool Несостоялась { get; }
		[CanBeNull] string НомерПротокола { get; }
		/// <summary>
		/// The only settable member of this interface.
		/// </summary>
		[CanBeNull] decimal? ЦенаКонтрактаЭТП { get; set; }
		/// <summary>
		/// Can return null; check before enumerating.
		/// </summary>
		[CanBeNull] ЗаявкиCollection GetЗаявки();
	}
}
