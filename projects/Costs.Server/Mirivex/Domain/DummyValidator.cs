using Mirivex.Clr.Standard;

namespace Mirivex.Domain;

/// <summary>
/// The domain validator of entities that have no rules beyond their own Validate: every entity passes.
/// </summary>
public class DummyValidator<T> : IDomainValidator<T>
{
    public ValidationResult Validate(T obj, IUnitOfWork uow)
    {
        return new ValidationResult();
    }
}
