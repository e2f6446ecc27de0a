/*
 * Declares a presenter that runs for one limit record from the savings analytics.
 */
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    public interface IРасшифровкаЛимитаPresenter : IPresenter
    {
        void Run(АналитикаЭкономияRecordDto record);
    }
}
