/*
 * Presenter contract for the specifications list of a position, built like the positions list
 * presenter. It reports single additions, updates and removals, bulk removal as one list, and a
 * refresh request, so owners can react to changes without reaching into the list.
 */
using System;
using System.Collections.Generic;
using Mirivex.Presentation.ListPresenters;
using Costs.Domain.ПЗ223;
using Mirivex.UICommon;
using System.Data.SqlClient;
using Mirivex.Clr.Collections;
using Costs.Domain.ServerInteraction;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    public interface IСпецификацииПозицииПланаЗакупок223ListPresenter : IEditableListPresenter<СпецификацияПозицииПланаЗакупок223>
    {
        event ObjectHandler<СпецификацияПозицииПланаЗакупок223> ObjectAdded;
        event ObjectHandler<СпецификацияПозицииПланаЗакупок223> ObjectUpdated;
        event ObjectHandler<СпецификацияПозицииПланаЗакупок223> ObjectRemoved;
        event ObjectHandler<IList<СпецификацияПозицииПланаЗакупок223>> ObjectsRemoved;
        event EventHandler RefreshClick;
    }

}
