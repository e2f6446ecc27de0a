/*
 * Holds the external contract-loading service, a log and the contract-execution document type
 * reference service, all received through the constructor; no other members are shown.
 */
using Costs.Server.ExternalServices;
using Mirivex.Clr;

namespace Costs.Server.SidFix;

public class ПроверкаАктуальностиСидовИсполненияКонтрактаService
{
    private readonly ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService;
    private readonly ILog log;
    private readonly Domain.ReadonlyСправочники.ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

    public ПроверкаАктуальностиСидовИсполненияКонтрактаService(
        ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService,
        ILog log,
        Domain.ReadonlyСправочники.ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService)
    {
        this.загрузкаКонтракта44ExternalService = загрузкаКонтракта44ExternalService;
        this.log = log;
        _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
    }
}
