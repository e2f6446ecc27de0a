/*
 * Request parameters: a ЗакупкаDtoFilter, the selected ЗакупкаDtoProperties columns and the
 * ТекущийГод value.
 */
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.ClientApi
{
    public class ЗакупкаDtoRequestParams
    {
        public ЗакупкаDtoFilter Filter{ get; set; }
        public ЗакупкаDtoProperties SelectedColumns { get; set; }
        public int ТекущийГод { get; set; }
    }
}
