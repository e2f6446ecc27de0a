using Costs.Domain.Закупки;

namespace Costs.Presentation.Presenters
{
    public interface IАналитикаПоЗаявкамView : IАналитикаWithEditorView
    {
        /// <summary>
        /// Appends one request row.
        /// </summary>
        void AddЗаявкаDTO(ЗаявкаDTO заявка);
    }
}
