/*
 * Maps one limit element, its amount and its part of the year, onto the matching view fields.
 */
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Costs.Domain;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Ui маппер для <see cref="ЭлементЛимита"/>
    /// </summary>
    public class ЭлементЛимитаUIMap : UIMapper<ЭлементЛимита>
    {
        #region .ctor

        /// <summary>
        /// .ctor
        /// </summary>
        public ЭлементЛимитаUIMap(IЭлементЛимитаMappingView view)
        {
            Bind(x => x.Сумма, view.Сумма);
            Bind(x => x.ЧастьГода, view.ЧастьГода);
        }

        #endregion

    }
}
