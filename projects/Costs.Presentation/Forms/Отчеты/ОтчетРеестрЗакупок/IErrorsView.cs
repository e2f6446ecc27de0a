/*
 * Shows a ValidationResult in a view whose title can be set.
 */
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public interface IErrorsView
    {
        void Show(ValidationResult failList);
        string Title { get; set; }
    }
}
