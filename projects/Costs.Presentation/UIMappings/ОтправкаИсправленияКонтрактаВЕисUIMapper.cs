/*
 * Maps a correction of contract details, made up of its change version and the ground for
 * correcting, to the view used to send it. It uses the same stored-view and AddBindings pattern as
 * the contract-change mapper.
 */
using Costs.Domain;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Presentation.View;
using Mirivex.Domain;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Контракты;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.UIMappings
{
    public class ОтправкаИсправленияКонтрактаВЕисUIMapper : UIMapper<ИсправлениеСведенийКонтракта>
    {
        private readonly IОтправкаИсправленияКонтрактаВЕисView _view;
        /// <summary>
        /// Relies on _view having been assigned in the constructor before these bindings are built.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.ВерсияИзмененияКонтракта, _view.ВерсияИзмененияКонтракта);
            Bind(x => x.ОснованиеДляИсправленияСведений, _view.ОснованиеДляИсправленияСведений);
        }

        public ОтправкаИсправленияКонтрактаВЕисUIMapper(IОтправкаИсправленияКонтрактаВЕисView view)
            : base(null)
        {
            _view = view;
        }
    }
}
