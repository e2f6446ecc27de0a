using Costs.Infrastructure;
using Costs.Domain.RepositoriesServer;
using Costs.Domain.RepositoriesClient;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain;
using Mirivex.Clr;
using Costs.Info.Server;
using Mirivex.Presentation.DataSources;
using Mirivex.Controls;
using Mirivex.Presentation.Presenters;
using Mirivex.Validation;
using Mirivex.Validation.ValidationContextExtensions;
using Costs.Info.Global;
using Costs.Presentation.View;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Spending limits list, filtered by year and customer.
    /// </summary>
    public interface IЛимитРасходовDictionaryView :IDictionaryView, IRestorableObject
        {
            ГодЗаказчикFilterControl     ГодЗаказчикFilter { get;}
        }
}
