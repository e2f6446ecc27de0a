namespace Mirivex.Domain
{
    /// <summary>
    /// Base of value objects: parts stored inside their owning entity, without an identity of
    /// their own.
    /// </summary>
    public abstract class ValueObjectImpl
    {
    }
}
