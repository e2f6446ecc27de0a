using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IExternalConfigsRemoteService
    {
        /// <summary>
        /// ссылки на сайте закупки.гов.ру по фз 44
        /// </summary>
        ExternalConfig GetFZ44LinksConfig();

        ExternalConfig GetPenaltiesCalculationConfig();
    }
}
