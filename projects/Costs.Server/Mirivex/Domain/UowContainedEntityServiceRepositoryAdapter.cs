/*
 * Exposes entity CRUD and validation through IEntityService and IEntityDictionaryService. Every
 * call opens its own unit of work and transaction and passes them to an EntityRepositoryWrapper
 * built from the repository and validator. Writes commit after the wrapper returns, while GetAll
 * and Get return without committing. The unit of work and transaction are disposed when each
 * method exits, so entities must not rely on an open session after the call.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Server;
using Mirivex.Clr.Standard;

namespace Mirivex.Domain;

public class UowContainedEntityServiceRepositoryAdapter<T> : IEntityService<T>, IEntityDictionaryService<T> where T : class, IValidable, IVersionedEntity
{
    protected readonly IUnitOfWorkFactory _uowFactory;

    private readonly EntityRepositoryWrapper<T> _nestedWrapper;

    public UowContainedEntityServiceRepositoryAdapter(IRepository<T> repository,
        IUnitOfWorkFactory uowFactory, IDomainValidator<T> domainValidator)
    {
        _uowFactory = uowFactory;
        _nestedWrapper = new EntityRepositoryWrapper<T>(repository, domainValidator);
    }

    public virtual IList<T> GetAll()
    {
#pragma warning disable IDISP004 // Don't ignore created IDisposable.
        using var uow = _uowFactory.Create();
#pragma warning restore IDISP004 // Don't ignore created IDisposable.
        using var t = uow.BeginTransaction();
        return _nestedWrapper.GetAll(uow);
    }

    public virtual void Delete(int id)
    {
        using var uow = _uowFactory.Create();
        using var t = uow.BeginTransaction();
        _nestedWrapper.Delete(uow, id);
        // Commit runs only if Delete returns normally; if it throws, the transaction is disposed
        // without a commit.
        t.Commit();
    }

    public virtual T? Get(int id)
    {
        using var uow = _uowFactory.Create();
        using var t = uow.BeginTransaction();
        return _nestedWrapper.Get(uow, id);
    }

    public virtual EntityActionResult Add(T entity, bool ignoreWarnings)
    {
        using var uow = _uowFactory.Create();
        using var t = uow.BeginTransaction();
        var result = _nestedWrapper.Add(uow, entity, ignoreWarnings);
        t.Commit();
        return result;
    }

    public virtual EntityActionResult Validate(T entity)
    {
        using var uow = _uowFactory.Create();
        using var t = uow.BeginTransaction();
        var result = _nestedWrapper.Validate(entity, uow);
        t.Commit();
        return EntityActionResult.Fail(result);
    }

    public virtual EntityActionResult Update(T entity, bool ignoreWarnings)
    {
        using var uow = _uowFactory.Create();
        using var t = uow.BeginTransaction();
        var result = _nestedWrapper.Update(uow, entity, ignoreWarnings);
        t.Commit();
        return result;
    }

    public IList<DependencyChain> GetDependencies(T entity)
    {
        using var uow = _uowFactory.Create();
        using var t = uow.BeginTransaction();
        // ToList reads the dependency sequence while the unit of work is still open, before commit
        // and disposal at method exit.
        var result = _nestedWrapper.GetDependencies(uow, entity).ToList();
        t.Commit();
        return result;
    }
}
