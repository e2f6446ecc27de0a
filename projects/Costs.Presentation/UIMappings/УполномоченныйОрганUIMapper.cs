/*
 * Maps an authorized body's customer and role onto the view. ЗаказчикUIMapper uses this class as a
 * nested mapper for a customer's УполномоченныйОрган.
 */
using Costs.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Маппер для уполномоченного органа
    /// </summary>
    public class УполномоченныйОрганUIMapper : UIMapper<УполномоченныйОрган>
    {
        #region .ctor

        /// <summary>
        /// .ctor
        /// </summary>
        public УполномоченныйОрганUIMapper(IУполномоченныйОрганMappingView view)
        {
            Bind(x => x.Заказчик, view.Заказчик);
            Bind(x => x.Роль, view.Роль);
        }

        #endregion
       
    }
}
