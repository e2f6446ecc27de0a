/*
 * Declares an analytics view that adds request DTO rows to its list.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.Forms.Аналитики.Common;

namespace Costs.Presentation.Presenters
{
    public interface IАналитикаПоЗаявкамView : IАналитикаWithEditorView
    {
        void AddЗаявкаDTO(ЗаявкаDTO заявка);
    }
}
