/*
 * FindParametersChanged takes search text and an optional заказчикId, and FilterDto answers for
 * each ЗакупкаDto with a bool?.
 */
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.ЗакупкаList.ExtendedSearch
{
    interface IЗакупкаSearchManager
    {
        bool? FilterDto(ЗакупкаDto dto);

        void FindParametersChanged(string findText, int? заказчикId);

    }
}
