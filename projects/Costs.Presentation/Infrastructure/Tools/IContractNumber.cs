namespace Costs.Infrastructure.Tools
{
    /// <summary>
    /// A contract or procurement number that sorts in its numeric order (ContractNumber); nothing calls it through this type.
    /// </summary>
    public interface IContractNumber
    {
    }
}
