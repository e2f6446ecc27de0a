/*
 * Declares a presenter provider that also hands out the limit breakdown presenter.
 */
namespace Costs.Presentation.Presenters
{
    public interface IРасшифровкаЛимитаPresenterProvider : IPresenterProvider
    {
        IРасшифровкаЛимитаPresenter GetPresenter();
    }
}
