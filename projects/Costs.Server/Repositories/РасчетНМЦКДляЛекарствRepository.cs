/*
 * Exposes medicine price calculations as DTOs over a repository of persistent records, using
 * РасчетНМЦКConverter in both directions. Writes convert the DTO to a persistent entity before
 * delegating, and reads delegate first and convert the result back. Delete reloads the entity by
 * Id instead of converting the DTO. The predicate overload of GetAll loads and converts every
 * record, then filters and pages in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using Costs.NH.Models.НмцкЛп;
using Costs.Server.BackendServices.НмцкЛп;
using Mirivex.Domain;

namespace Costs.Server.Repositories
{
    internal class РасчетНМЦКДляЛекарствRepository : IRepository<РасчетНмцкЛпDto>
    {
        private readonly IRepository<РасчетНмцкЛпPersistent> _repository;
        private readonly РасчетНМЦКConverter _расчетНМЦКdtoConverter;

        public РасчетНМЦКДляЛекарствRepository(
            IRepository<РасчетНмцкЛпPersistent> repository,
            РасчетНМЦКConverter расчетНМЦКdtoConverter)
        {
            _repository = repository;
            _расчетНМЦКdtoConverter = расчетНМЦКdtoConverter;
        }

        public void Add(IUnitOfWork uow, РасчетНмцкЛпDto расчет)
        {
            var entity = _расчетНМЦКdtoConverter.ToPersistent(расчет);
            _repository.Add(uow, entity);
        }

        public void Delete(IUnitOfWork uow, РасчетНмцкЛпDto расчет)
        {
            // Only the DTO's Id is used; the stored entity is fetched and deleted, so other DTO
            // values do not matter here.
            var entity = _repository.Get(uow, расчет.Id);
            _repository.Delete(uow, entity);
        }

        public РасчетНмцкЛпDto Get(IUnitOfWork uow, int id)
        {
            var entity = _repository.Get(uow, id);
            var dto = _расчетНМЦКdtoConverter.FromPersistent(entity);
            return dto;
        }

        public int GetCount(IUnitOfWork uow)
        {
            return _repository.GetCount(uow);
        }

        public РасчетНмцкЛпDto SaveOrUpdateDetached(IUnitOfWork uow, РасчетНмцкЛпDto расчет)
        {
            var entity = _расчетНМЦКdtoConverter.ToPersistent(расчет);
            // The inner repository's returned entity is converted back, so callers should use the
            // returned DTO rather than the one they passed in.
            entity = _repository.SaveOrUpdateDetached(uow, entity);
            var dto = _расчетНМЦКdtoConverter.FromPersistent(entity);
            return dto;
        }

        public IList<РасчетНмцкЛпDto> GetAll(IUnitOfWork uow)
        {
            var all = _repository.GetAll(uow);
            return all.Select(x => _расчетНМЦКdtoConverter.FromPersistent(x)).ToList();
        }

        public РасчетНмцкЛпDto Get(IUnitOfWork uow, Expression<Func<РасчетНмцкЛпDto, bool>> @where)
        {
            // Returns null for any predicate.
            return null;
        }

        public IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, РасчетНмцкЛпDto расчет)
        {
            return Enumerable.Empty<DependencyChain>();
        }

        public IList<РасчетНмцкЛпDto> GetAll(IUnitOfWork uow, Expression<Func<РасчетНмцкЛпDto, bool>> @where, int? limit = null, int? offset = null)
        {
            // The predicate is compiled and run against converted DTOs, so it is not translated
            // into a database query.
            IEnumerable<РасчетНмцкЛпDto> result = GetAll(uow);
            if (@where != null)
            {
                result = result.Where(@where.Compile());
            }
            // Offset is applied before limit: with 30 matching records, offset 10 and limit 5
            // yield the 11th to 15th.
            if (offset.HasValue)
            {
                result = result.Skip(offset.Value);
            }
            if (limit.HasValue)
            {
                result = result.Take(limit.Value);
            }
            return result.ToList();
        }
    }
}
