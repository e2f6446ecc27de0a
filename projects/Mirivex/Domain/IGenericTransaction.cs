using System;

namespace Mirivex.Domain
{
    /// <summary>
    /// Transaction of a unit of work; disposing it without Commit discards its changes.
    /// </summary>
    public interface IGenericTransaction : IDisposable
    {
        void Commit();

        void Rollback();
    }
}
