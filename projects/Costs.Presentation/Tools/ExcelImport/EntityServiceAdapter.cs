/*
 * Lets an IEntityService act as an IService during import. GetAll casts the service to
 * IEntityDictionaryService, and the cast throws InvalidCastException when the service does not
 * implement it.
 */
namespace Costs.Tools.ExcelImport
{
    using System.Collections.Generic;

    using Costs.Domain;

    using Mirivex.Domain;

    public class EntityServiceAdapter<T> : IService<T> where T : class, IEntity
    {
        private readonly IEntityService<T> entityService;

        public EntityServiceAdapter(IEntityService<T> entityService)
        {
            this.entityService = entityService;
        }

        public IList<T> GetAll()
        {
            return ((IEntityDictionaryService<T>)entityService).GetAll();
        }

        public void Add(T value)
        {
            this.entityService.Add(value, true);
        }
    }
}
