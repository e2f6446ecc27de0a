/*
 * Combines the editor contracts with the object mapping view and adds a КТРУ setter, a switch that
 * enables characteristics editing and a string-valued change event.
 */
using Costs.Domain.ReadonlyСправочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public interface IОбъектЗакупкиEditorView : IEditorView, IEditorViewOk, IОбъектЗакупкиMappingView
    {
        void SetDialogDataSourceViewХарактеристикиEnabled(bool enabled);

        void SetKtru(КТРУ ктру);

        event ValueActionHandler<string> SwitchControlКТРУValueChanged;
    }
}
