/*
 * Checks whether the seeds of a contract's specifications and of its execution stages are still
 * current. Each POST action takes an args object, passes its parts to the matching check service,
 * and returns that service's task for Web API to await. The two services take their arguments in
 * different orders: specifications first then registry number, and registry number first then
 * stages.
 */
namespace Costs.Server.Controllers
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using Costs.ClientApi.Interfaces;
    using Costs.Server.SidFix;

    /// <summary>
    /// Контроллер фиксация сидов.
    /// </summary>
    [RoutePrefix("api/Sidfixer")]
    public class SidfixerController : CostsControllerBase
    {
        /// <summary>
        /// Handles the checkSpecifications route.
        /// </summary>
        private readonly ПроверкаАктуальностиСидовСпецификацийКонтрактаService проверкаАктуальностиСпецификацийКонтрактаService;
        private readonly ПроверкаАктуальностиСидовИсполненияКонтрактаService проверкиАктуальностиИсполненияКонтрактаService;

        /// <summary>
        /// Handles the checkExecutionStages route.
        /// </summary>
        private readonly ПроверкаАктуальностиСидовЭтаповИсполненияКонтрактаService проверкаАктуальностиЭтаповИсполненияКонтрактаService;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="проверкаАктуальностиСпецификацийКонтрактаService">Проверка актуальности сидов спецификаций контракта.</param>
        /// <param name="проверкиАктуальностиИсполненияКонтрактаService">Проверка актуальности сидов информации об исполнении контракта.</param>
        public SidfixerController(ПроверкаАктуальностиСидовСпецификацийКонтрактаService проверкаАктуальностиСпецификацийКонтрактаService, ПроверкаАктуальностиСидовИсполненияКонтрактаService проверкиАктуальностиИсполненияКонтрактаService, ПроверкаАктуальностиСидовЭтаповИсполненияКонтрактаService проверкаАктуальностиЭтаповИсполненийКонтрактаService)
        {
            // Each service is stored as given; the constructor does no null checks.
            this.проверкаАктуальностиСпецификацийКонтрактаService = проверкаАктуальностиСпецификацийКонтрактаService;
            this.проверкиАктуальностиИсполненияКонтрактаService = проверкиАктуальностиИсполненияКонтрактаService;
            this.проверкаАктуальностиЭтаповИсполненияКонтрактаService = проверкаАктуальностиЭтаповИсполненийКонтрактаService;
        }

        /// <summary>
        /// Проверяет актуальности сидов спецификаций.
        /// </summary>
        /// <param name="args">Данные для проверки.</param>
        /// <returns>Результат проверки.</returns>
        [HttpPost]
        [Route("checkSpecifications")]
        public Task<РезультатПроверкиСидовСпецификаций> ПроверитьСпецификации(ПроверкаАктуальностиСидовСпецификацийКонтрактаArgs args)
        {
            // The specification list comes first and the contract registry number second; args is
            // used without a null check.
            return проверкаАктуальностиСпецификацийКонтрактаService.Проверить(args.Спецификации, args.ContractRegnum);
        }

        /// <summary>
        /// Проверяет актуальности сидов этапов исполнения.
        /// </summary>
        /// <param name="args">Данные для проверки.</param>
        /// <returns>Результат проверки.</returns>
        [HttpPost]
        [Route("checkExecutionStages")]
        public Task<РезультатПроверкиСидовЭтаповИсполнения> ПроверитьЭтапыИсполнения(ПроверкаАктуальностиСидовЭтаповИсполненияArgs args)
        {
            // Here the registry number comes first and the stage list second, the reverse of the
            // specification check.
            return проверкаАктуальностиЭтаповИсполненияКонтрактаService.Проверить(args.РеестровыйНомерКонтракта, args.ЭтапыИсполнения);
        }
    }
}
