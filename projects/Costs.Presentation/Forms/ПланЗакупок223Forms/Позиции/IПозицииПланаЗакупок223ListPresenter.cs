/*
 * Declares the presenter contract for the list of ПозицияПланаЗакупок223 items. On top of the
 * inherited editable-list behaviour, it raises events when one item is added, updated or removed,
 * when several are removed at once, and when the user asks to edit several, copy to another year
 * or refresh.
 */
using System;
using System.Collections.Generic;
using Mirivex.Presentation.ListPresenters;
using Costs.Domain.ПЗ223;
using Mirivex.UICommon;
using System.Data.SqlClient;
using Mirivex.Clr.Collections;
using Costs.Domain.ServerInteraction;
using Mirivex.Domain;
using Costs.Domain.Services.Interfaces;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
     public interface IПозицииПланаЗакупок223ListPresenter : IEditableListPresenter<ПозицияПланаЗакупок223>
    {
        event ObjectHandler<ПозицияПланаЗакупок223> ObjectAdded;
        event ObjectHandler<ПозицияПланаЗакупок223> ObjectUpdated;
        event ObjectHandler<ПозицияПланаЗакупок223> ObjectRemoved;
        event ObjectHandler<IList<ПозицияПланаЗакупок223>> ObjectsRemoved;
        event ObjectHandler<ПозицияПланаЗакупок223> РедактироватьНесколькоClick;
        event EventHandler СкопироватьНаДругойГодClick;
        event EventHandler RefreshClick;
    }
}
