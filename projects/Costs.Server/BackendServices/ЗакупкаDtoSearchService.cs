/*
 * Looks up the ids of procurements whose specification description matches a text pattern for a
 * given customer. It returns them with the original request fields echoed back. A null request or
 * an empty pattern short-circuits to the shared Empty result without opening a unit of work.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
using Costs.Domain;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Server.BackendServices
{
    class ЗакупкаDtoSearchService : IЗакупкаDtoSearchService
    {
        private readonly IЗакупкаRepository _закупкаRepository;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public ЗакупкаDtoSearchService(IЗакупкаRepository закупкаRepository, IUnitOfWorkFactory unitOfWorkFactory)
        {
            _закупкаRepository = закупкаRepository;
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        public ЗакупкаDtoSearchResults Find(ЗакупкаDtoSearchRequest request)
        {
            var searchPattern = request?.SearchPattern;
            if (string.IsNullOrEmpty(searchPattern))
            {
                return ЗакупкаDtoSearchResults.Empty;
            }

            // The repository receives the trimmed, upper-cased pattern, so ' болт ' becomes
            // 'БОЛТ', while the result keeps the untouched request text; a whitespace-only pattern
            // passes the check above and arrives here as an empty string.
            searchPattern = searchPattern.Trim().ToUpperInvariant();

            using (var uow = _unitOfWorkFactory.Create())
            {
                // Distinct plus ToHashSet collapse repeated ids, so an id the repository returns
                // more than once appears once in the result.
                var закупкаIds = _закупкаRepository.FindЗакупкаIdsByСпецификацияОписание(uow, searchPattern, request.ЗаказчикId).Distinct().ToHashSet();

                var results = new ЗакупкаDtoSearchResults
                {
                    SearchPattern = request.SearchPattern,
                    ЗаказчикId = request.ЗаказчикId,
                    ЗакупкаIds = закупкаIds
                };

                return results;
            }
        }
    }
}
