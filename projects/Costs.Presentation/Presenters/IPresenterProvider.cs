using JetBrains.Annotations;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Сервис, управляющий активацией представлений
    /// </summary>
    public interface IPresenterProvider
    {
        /// <summary>
        /// Brings the given presenter's view to the front.
        /// </summary>
        void Activate([NotNull] IPresenter presenter);
    }

}
