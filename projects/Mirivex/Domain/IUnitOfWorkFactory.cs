namespace Mirivex.Domain
{
    /// <summary>
    /// Opens units of work; the caller disposes each one it creates.
    /// </summary>
    public interface IUnitOfWorkFactory
    {
        IUnitOfWork Create();
    }
}
