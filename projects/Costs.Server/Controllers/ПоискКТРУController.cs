/*
 * Passes КТРУ catalogue lookups through to an injected search service under api/ПоискКТРУ. Every
 * action except the async OKPD-relations one runs its call through WrapExternalError, which
 * forwards to the base helper together with the logger and a fixed message for external-service
 * errors. FindChildren and FindКТРУByОКПДExact return an empty list on empty input without calling
 * the service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ПоискКТРУ")]
    public class ПоискКТРУController : CostsControllerBase
    {
        private readonly IПоискКТРУService _поискКТРУService;
        private readonly ILog log;
        /// <summary>
        /// Fixed message handed to the base wrapper whenever an external-service call fails.
        /// </summary>
        private const string externalErrorMsg = "Ошибка обращения к внешнему сервису КТРУ";

        public ПоискКТРУController(IПоискКТРУService поискКТРУService, ILog log)
        {
            _поискКТРУService = поискКТРУService;
            this.log = log;
        }

        [HttpGet, Route("search")]
        public IList<Domain.ReadonlyСправочники.КТРУ> Search(string query, bool matchPhrase, bool includeChars, bool sortByCode, int limit, int page, bool? isTemplate = null)
        {
			// Mind the argument order: isTemplate moves ahead of limit and page when the call is
			// forwarded to the service.
			return WrapExternalError(() =>
			    _поискКТРУService.Search(query, matchPhrase, includeChars, sortByCode, isTemplate,  limit, page));
		}

		[HttpPost, Route("GetCharacterFiltersForGetKtruExtRequest")]
		public IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest([FromBody] ПоискХарактеристикArgs args)
        {
            return WrapExternalError(() => _поискКТРУService.GetCharacterFiltersForGetKtruExtRequest(args));
        }

        [HttpGet, Route("findByCode")]
        public Domain.ReadonlyСправочники.КТРУ FindByCode(string code)
        {
			return WrapExternalError(() => _поискКТРУService.FindFullКтру(code));
		}

	    [HttpGet, Route("lookupКтруWoChars")]
	    public Domain.ReadonlyСправочники.КТРУ lookupКтруWoChars(string code)
	    {
		    return WrapExternalError(() => _поискКТРУService.LookupКтруWoChars(code));
		}

        [HttpGet, Route("findChildren")]
        public IList<Domain.ReadonlyСправочники.КТРУ> FindChildren(string code, bool includeChars)
        {
            if (string.IsNullOrEmpty(code))
            {
                // A null or empty code returns an empty list without contacting the service.
                return new List<Domain.ReadonlyСправочники.КТРУ>();
            }

			return WrapExternalError(() => _поискКТРУService.FindChildren(code, includeChars));
		}

        [HttpGet]
        [Route("ktrubyokpds")]
        public IList<Domain.ReadonlyСправочники.КТРУ> FindКТРУByОКПДExact(string okpds)
        {
            // Whitespace-only input also counts as empty here, unlike the check in FindChildren.
            if (string.IsNullOrWhiteSpace(okpds))
            {
                return new List<Domain.ReadonlyСправочники.КТРУ>();
            }

            // Comma-separated codes are split without trimming, so "01.1, 01.2" sends " 01.2" with
            // a leading space.
            var okpdList = okpds.Split(',');
			return WrapExternalError(() => _поискКТРУService.FindКТРУByОКПДExact(okpdList));
		}

	    [HttpGet, Route("GetOkpdsLinkedWithKtruCodes")]
	    public IList<string> GetOkpdsLinkedWithKtruCodes()
	    {
			return WrapExternalError(() => _поискКТРУService.GetOkpdsLinkedWithKtruCodes());
		}
		
	    [HttpGet, Route("GetNkmiCode")]
	    public string GetNkmiCode(string ktruCode)
	    {
			return WrapExternalError(() => _поискКТРУService.GetNkmiCode(ktruCode));
		}

		[HttpPost]
	    [Route("getOkpdKtruRelations")]
	    public async Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync([FromBody] IList<string> ktrus)
	    {
		    // The call is awaited directly, so exceptions from the service do not go through
		    // WrapExternalError.
		    return await _поискКТРУService.GetOkpdKtruRelationsAsync(ktrus);
	    }

        #region Private methods

        /// <summary>
        /// Binds the controller's logger and error message so that each action passes only its
        /// service call. T is whatever that call returns.
        /// </summary>
        private T WrapExternalError<T>(Func<T> action)
        {
            return WrapExternalError(action, log, externalErrorMsg);
        }

        #endregion
    }



}
