/*
 * Editor and mapping view for ОсобаяЗакупкаПланаГрафикаЗакупок that raises Shown. From the
 * presenter it accepts an ИКЗ forming result, an int Номер and the Уполномоченная enabled state.
 */
using System;
using Costs.Domain.ИКЗInfo;
using Costs.Presentation.Forms.ПланГрафик20;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IОсобаяЗакупкаПланаГрафикаЗакупокEditView : IEditorView, IОсобаяЗакупкаПланаГрафикаЗакупокMappingView
    {
        event EventHandler Shown;

        void SetРезультатФормированияИКЗ(РезультатФормированияИКЗ результатФормированияИКЗ);

        void SetНомер(int номер);

        void UpdateУполномоченнаяEnabled(bool enabled);
    }
}
