/*
 * Editable list presenter for ПозицияПланаГрафикаЗакупок that reports changes as events. It covers
 * single added, updated and removed items and a batch of removed items as an IList. It also raises
 * РедактироватьНесколькоClick, СкопироватьНаДругойГодClick and RefreshClick; of these three, only
 * РедактироватьНесколькоClick carries a position.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ПГ20;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.ListControls;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    public interface IПозицииПланГрафика20ListPresenter
        : IEditableListPresenter<ПозицияПланаГрафикаЗакупок>
    {
        event ObjectHandler<ПозицияПланаГрафикаЗакупок> ObjectAdded;
        event ObjectHandler<ПозицияПланаГрафикаЗакупок> ObjectUpdated;
        event ObjectHandler<ПозицияПланаГрафикаЗакупок> ObjectRemoved;
        event ObjectHandler<IList<ПозицияПланаГрафикаЗакупок>> ObjectsRemoved;
        event ObjectHandler<ПозицияПланаГрафикаЗакупок> РедактироватьНесколькоClick;
        event EventHandler СкопироватьНаДругойГодClick;
        event EventHandler RefreshClick;
    }
}
