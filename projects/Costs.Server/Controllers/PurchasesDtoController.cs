/*
 * Serves purchase DTO lists, and purchase ids for a set of contract ids, over HTTP POST. GetAll
 * opens a unit of work and a transaction and loads the DTOs from the purchase repository. It then
 * rewrites each DTO's Статьи string so that every code is formatted by СтатьяFormatter with its
 * description from the Статья repository.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Costs.ClientApi;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Utilities;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/PurchasesDto")]
    public class PurchasesDtoController : CostsControllerBase
    {
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly IRepository<Статья> _статьяNHRepository;
        private readonly IЗакупкаRepository закупкаRepository;

        public PurchasesDtoController(IЗакупкаRepository закупкаRepository, IUnitOfWorkFactory uowFactory, IRepository<Статья> статьяNHRepository)
        {
            this.закупкаRepository = закупкаRepository;
            this.uowFactory = uowFactory;
            _статьяNHRepository = статьяNHRepository;
        }

        [HttpPost, Route("GetAll")]
        public IList<ЗакупкаDto> GetAll([FromBody] ЗакупкаDtoRequestParams param)
        {
            return GetAll(param.Filter, param.SelectedColumns, param.ТекущийГод);
        }

        [HttpPost]
        [ActionName("ZakupkaIdsByContractIds")]
        public IList<int> GetЗакупкиIdsByContractIds(IEnumerable<int> ids)
        {
            using (var uow = uowFactory.Create())
            {
                return закупкаRepository.GetЗакупкиIdsByContractIds(uow, ids);
            }
        }

        #region private methods

        private IList<ЗакупкаDto> GetAll(ЗакупкаDtoFilter filter, ЗакупкаDtoProperties закупкаDtoProperties, int текущийГод)
        {
            using (var uow = uowFactory.Create())
            using (uow.BeginTransaction())
            {
                var res = закупкаRepository.GetAllDto(uow, filter, закупкаDtoProperties, текущийГод);
                // Enrichment runs before the unit of work is disposed, because the Статья lookup
                // needs the same uow.
                EnrichDtos(res, uow);
                return res;
            }
        }

        /// <summary>
        /// Статьи values are split on semicolon plus space: "A; B" gives ["A","B"], while "A;B"
        /// stays a single entry.
        /// </summary>
        private static string[] _separator = new[] {"; "};
        private void EnrichDtos(IList<ЗакупкаDto> res, IUnitOfWork uow)
        {
            // Only Статьи with both a non-empty Код and a non-empty Описание enter the lookup.
            // ToDictionary throws if two such entries share a Код.
            var dic = _статьяNHRepository.GetAll(uow).Where(x => !string.IsNullOrEmpty(x.Код) && !string.IsNullOrEmpty(x.Описание)).ToDictionary(x => x.Код, x => x.Описание);
            foreach (var re in res)
            {
                if (!string.IsNullOrEmpty(re.Статьи))
                {
                    // Empty fragments are dropped and each code is trimmed, so "01; 02; " yields
                    // ["01","02"].
                    string[] enumerator = re.Статьи.Split(_separator, System.StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
                    re.Статьи = СтатьяFormatter.FormatСтатьяs(enumerator, код =>
                        {
                            string s;
                            // A code with no described entry maps to null, and the formatter
                            // decides how to show it.
                            return dic.TryGetValue(код, out s) ? s : null;
                        });
                }
            }
        }

        #endregion
    }
}
