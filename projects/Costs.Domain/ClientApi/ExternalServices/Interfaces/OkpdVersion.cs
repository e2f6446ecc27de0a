using JetBrains.Annotations;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Версии справочников ОКПД
    /// </summary>
    [UsedImplicitly]
    public enum OkpdVersion
    {
        /// <summary>
        /// Окпд1 is 0 and Окпд2 is 1. Reordering the members changes these numeric values.
        /// </summary>
        Окпд1,

        Окпд2
    }
}
