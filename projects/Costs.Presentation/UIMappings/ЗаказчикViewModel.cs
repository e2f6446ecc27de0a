using Costs.Domain;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// Заказчик вместе с его учетными данными.
	/// </summary>
	internal class ЗаказчикViewModel
	{
		/// <summary>
		/// Заказчик.
		/// </summary>
		public Заказчик Заказчик { get; set; }

		/// <summary>
		/// Учетные данные заказчика.
		/// </summary>
		public ЗаказчикCredentials Credentials { get; set; }
	}
}
