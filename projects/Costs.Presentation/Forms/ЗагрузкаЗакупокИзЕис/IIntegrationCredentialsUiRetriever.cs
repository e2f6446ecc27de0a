/*
 * Asks the UI for integration credentials for one Заказчик and returns them.
 */
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис
{
	public interface IIntegrationCredentialsUiRetriever
	{
		IntegrationCredentials RetrieveIntegrationCredentialsFor(Заказчик заказчик);
	}
}
