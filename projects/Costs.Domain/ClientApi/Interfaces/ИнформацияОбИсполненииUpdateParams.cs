using System;

namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Request to update one execution record within a purchase.
	/// </summary>
	public class ИнформацияОбИсполненииUpdateParams
	{
		/// <summary>
		/// Закупка
		/// </summary>
		public int ЗакупкаId { get; set; }

		/// <summary>
		/// Исполнение
		/// </summary>
		public int ИнформацияОбИсполненииId { get; set; }

		public bool ИсполнениеЗавершено { get; set; }

		/// <summary>
		/// Номер в рамках этапа
		/// </summary>
		public int НомерВРамкахЭтапа { get; set; }

		/// <summary>
		/// Когда последний раз ставили в очередь
		/// </summary>
		public DateTime? ВремяПостановкиВОчередьUtc { get; set; }
	}
}
