using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Supplier of a contract: the supplier card plus the "branch" flag that ПоставщикВКонтрактеUIMapper
    /// binds on its own (the supplier fields go through ПоставщикUIMapper over the same view).
    /// </summary>
    public interface IПоставщикВКонтрактеMappingView : IПоставщикMappingView
    {
        IDataSource<bool> Филиал { get; }
    }
}
