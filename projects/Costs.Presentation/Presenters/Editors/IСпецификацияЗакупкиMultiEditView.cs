/*
 * Multi-edit view over the IMultiСпецификацияЗакупкиMappingView that raises Shown. It exposes a
 * multiselect searchable data source of СтранаПроизводителяТовара and accepts the ОКПД2 and КТРУ
 * presenter factories.
 */
using System;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Presentation.UIMappings;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IСпецификацияЗакупкиMultiEditView : IEditorView, IMultiСпецификацияЗакупкиMappingView
    {
        event EventHandler Shown;

        MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара> СтраныПроизводителяControlDataSource { get; }

        void SetОКПДPresenterCreators(
            Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator,
            Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator
        );
    }
}
