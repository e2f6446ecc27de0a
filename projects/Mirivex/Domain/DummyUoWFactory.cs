namespace Mirivex.Domain
{
    /// <summary>
    /// It provides a new <see cref="IUnitOfWork"/> instance.
    /// </summary>
    public class DummyUoWFactory : IUnitOfWorkFactory
    {
        #region Public methods

        /// <summary>
        /// Each call returns a separate DummyUoW; nothing is shared or tracked between calls.
        /// </summary>
        public IUnitOfWork Create()
        {
            return new DummyUoW() ;
        }
        #endregion
    }
}
