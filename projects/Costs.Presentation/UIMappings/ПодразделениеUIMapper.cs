/*
 * Binds a department's name and parent department. Its constructor takes two data sources directly
 * instead of a view interface.
 */
using Costs.Domain;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Маппинг интерфейса:
    /// Подразделение
    /// </summary>
    public class ПодразделениеUIMapper : UIMapper<Подразделение>
    {
        public ПодразделениеUIMapper(IDataSource<string> названиеDataSource,
                                     IDataSource<Подразделение> главноеПодразделениеDataSource)
        {
            Bind(x => x.Название, названиеDataSource);
            // The parent is bound to a source of the same Подразделение type that this mapper
            // maps.
            Bind(x => x.ГлавноеПодразделение, главноеПодразделениеDataSource);
        }
    }
}
