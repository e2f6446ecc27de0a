/*
 * A transaction whose Dispose, Commit and Rollback all do nothing.
 */
namespace Mirivex.Domain
{
    public class DummyTransaction : IGenericTransaction
    {
        public void Dispose() {}
        public void Commit() {}
        public void Rollback() {}
    }
}
