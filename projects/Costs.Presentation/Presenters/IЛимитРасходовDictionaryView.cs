/*
 * Dictionary view for ЛимитРасходов that can restore its state and exposes its year and заказчик
 * filter as a concrete control, not an interface.
 */
using Costs.Infrastructure;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Presentation.DataSources;
using Mirivex.Controls;
using Costs.Presentation.View;

namespace Costs.Presentation.Presenters
{
    public interface IЛимитРасходовDictionaryView :IDictionaryView, IRestorableObject
        {
            ГодЗаказчикFilterControl     ГодЗаказчикFilter { get;}
        }
}
