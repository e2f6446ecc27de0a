namespace Costs.Server.Controllers
{
    using System.Threading;
    using System.Web.Http;
    using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
    using Costs.Server.ЗагрузкаЗакупокИзЕис;

    /// <summary>
    /// Загрузка одной закупки из ЕИС.
    /// </summary>
    [RoutePrefix("api/singleZakupkaEisImport")]
    public class SingleZakupkaEisImportController : CostsControllerBase
    {
        /// <summary>
        /// The controller itself holds no state; it delegates all loading to this service.
        /// </summary>
        private ЗагрузкаОднойЗакупкизЕисService загрузкаОднойЗакупкизЕисService;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SingleZakupkaEisImportController(ЗагрузкаОднойЗакупкизЕисService загрузкаОднойЗакупкизЕисService)
        {
            this.загрузкаОднойЗакупкизЕисService = загрузкаОднойЗакупкизЕисService;
        }

        /// <summary>
        /// Загружает одну закупку из ЕИС.
        /// </summary>
        /// <param name="pars">Данные для загрузки.</param>
        /// <param name="cancellationToken">Токен отмены.</param>
        /// <returns>Результат загрузки.</returns>
        [HttpPost]
        [Route("load")]
        public ОднаЗакупкаLoadResult LoadЗакупка(ОднаЗакупкаLoadParams pars, CancellationToken cancellationToken)
        {
            // The cancellation token supplied by Web API for the request is passed to the service,
            // so loading can stop when the request is aborted.
            return загрузкаОднойЗакупкизЕисService.LoadЗакупка(pars, cancellationToken);
        }
    }
}
