using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    /// <summary>
    /// Check of an object against stored data (uniqueness, cycles, ...), read through the given
    /// unit of work.
    /// </summary>
    public interface IDomainValidator<T>
    {
        ValidationResult Validate(T obj, IUnitOfWork uow);
    }
}
