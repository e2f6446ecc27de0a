/*
 * Combines an aggregate-root editor for Закупка with a presenter, adding a contract on/off switch
 * and asynchronous editing driven by an IЗакупкаEntityOpener.
 */
using System.Threading.Tasks;
using Costs.Domain.Закупки;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IЗакупкаEditor : IAggregateRootEditor<Закупка>, IPresenter
    {
        void ВключитьИлиВыключитьКонтракт(bool включить);

        Task StartEditEntityAsync(IЗакупкаEntityOpener закупкаEntityOpener);
    }
}
