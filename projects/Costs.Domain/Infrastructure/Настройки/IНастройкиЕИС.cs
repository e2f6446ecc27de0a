/*
 * Declares ЕИС settings: per-customer credentials that are looked up, updated and deleted by
 * customer id, three Old-suffixed login, password and certificate thumbprint strings, and a
 * consent flag.
 */
using Costs.Domain;

using JetBrains.Annotations;

namespace Costs.Infrastructure.Настройки
{
	public interface IНастройкиЕИС
	{
		[CanBeNull]
		ЗаказчикCredentials GetЗаказчикCredentials(int заказчикId);

		[CanBeNull]
		ЗаказчикCredentials GetEffectiveЗаказчикCredentials(int заказчикId);

		/// <summary>
		/// Unlike the overload that takes an id, this one is annotated never to return null.
		/// </summary>
		[NotNull]
		ЗаказчикCredentials GetEffectiveЗаказчикCredentials([NotNull] Заказчик заказчик);
		void DeleteЗаказчикCredentials(int заказчикId);
		void UpdateЗаказчикCredentials([NotNull] ЗаказчикCredentials creds);
		string OosLoginOld { get; set; }
		string OosPasswordOld { get; set; }
		string OosCertificateThumbprintOld { get; set; }

		bool ЗапретПо14СТатьеКак155Приказ_Согласен { get; set; }
	}
}
