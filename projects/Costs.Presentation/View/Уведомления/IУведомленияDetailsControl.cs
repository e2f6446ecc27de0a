/*
 * Details panel raising three click events: one for a related report, one for a related
 * Уведомление, one for ПродлитьЛицензию.
 */
using Mirivex.UICommon;
using Costs.Domain.Контракты;
using System;

namespace Costs.Presentation.View.Уведомления
{
    public interface IУведомленияDetailsControl
    {
        event ObjectHandler<УведомлениеПоСрокамОтчетности> RelatedReportClick;

        event ObjectHandler<Уведомление> RelatedEntityClick;

        event EventHandler ПродлитьЛицензиюClick;
    }
}
