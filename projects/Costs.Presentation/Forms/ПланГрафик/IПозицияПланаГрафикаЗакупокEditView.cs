/*
 * Editor for one plan position. It adds organiser visibility, the authorised-organisation switch,
 * the ИКЗ result, the number and the public-discussion flag to the mapping view's data sources.
 */
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик
{
    public interface IПозицияПланаГрафикаЗакупокEditView : IEditorView, IEditorViewOk,
                                                            Costs.Presentation.Forms.ПланГрафик20.IПозицияПланаГрафикаЗакупокMappingView
    {
        /// <summary>
        /// Takes an observable source instead of a value, so the view can follow later changes of
        /// СовместныеТорги itself.
        /// </summary>
        void UpdateОрганизаторVisible(IObservableValueSource<СовместныеТорги> source);
        void UpdateУполномоченнаяEnabled(bool enabled);
        /// <summary>
        /// Receives the result of building an ИКЗ for display.
        /// </summary>
        void SetРезультатФормированияИКЗ(Domain.ИКЗInfo.РезультатФормированияИКЗ результатФормированияИКЗ);
        void SetНомер(int номер);
        void SetОбщественноеОбсуждениеВЕИСVisible(bool visible);
    }
}
