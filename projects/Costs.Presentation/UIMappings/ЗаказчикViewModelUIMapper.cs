/*
 * Joins the customer mapper and the credentials mapper into one mapper for the view model that
 * pairs a customer with its credentials. Each part is bound as a component from its own view.
 */
using Costs.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// UI-маппер для <see cref="ЗаказчикViewModel"/>.
	/// </summary>
	internal class ЗаказчикViewModelUIMapper : UIMapper<ЗаказчикViewModel>
	{
		#region .ctor

		/// <summary>
		/// .ctor
		/// </summary>
		public ЗаказчикViewModelUIMapper(IЗаказчикMappingView заказчикMappingView,
			IЗаказчикCredentialsMappingView заказчикCredentialsMapping)
		{
			// The customer mapper is kept in a property so it can still be reached after
			// construction. The credentials mapper is created inline and not kept.
			ЗаказчикMapper = new ЗаказчикUIMapper(заказчикMappingView);
			ComponentBind(x => x.Заказчик, ЗаказчикMapper);
			ComponentBind(x => x.Credentials, new ЗаказчикCredentialsUIMapper(заказчикCredentialsMapping));
		}

		#endregion

		/// <summary>
		/// UI-маппер для <see cref="Заказчик"/>.
		/// </summary>
		public ЗаказчикUIMapper ЗаказчикMapper { get; private set; }
	}
}
