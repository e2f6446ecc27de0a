/*
 * Hands the same caller-supplied unit of work to every Create call instead of building a new one.
 */
namespace Mirivex.Domain
{
    public class PersistentDummyUoWFactory : IUnitOfWorkFactory
    {

        public IUnitOfWork UnitOfWork { get; set; }

        public PersistentDummyUoWFactory(IUnitOfWork uow)
        {
            this.UnitOfWork = uow ;
        }

        public IUnitOfWork Create()
        {
            // Callers share this one instance, or get null if it was never set.
            return this.UnitOfWork;
        }
    }
}
