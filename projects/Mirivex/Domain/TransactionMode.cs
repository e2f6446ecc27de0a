namespace Mirivex.Domain
{
    /// <summary>
    /// How a transaction is begun. ReadOnly turns off writing changes during the transaction;
    /// the other modes begin an ordinary transaction.
    /// </summary>
    public enum TransactionMode
    {
        Default,
        ReadOnly,
        ReadWrite,
        ReadCommitted,
        New,
        RequiresNew,
        Inherits,
        Ubiquitous,
        Fast
    }
}
