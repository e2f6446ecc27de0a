using Costs.Domain;
using Mirivex.Clr.Standard;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис по обновлению исполнения
    /// </summary>
    [PublicAPI]
    public interface IИсполнениеModificationService
    {

        /// <summary>
        /// Обновление документов исполнения
        /// </summary>
        ИнформацияОбИсполненииUpdateResult UpdateИнформацияОбИсполнении(ИнформацияОбИсполненииUpdateParams parameters);

    }
}
