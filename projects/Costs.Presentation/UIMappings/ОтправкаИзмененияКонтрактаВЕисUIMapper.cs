/*
 * Maps a contract-terms change to the view used to send it. The view is stored in a field, and the
 * bindings are declared in the AddBindings override rather than in the constructor.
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
    public class ОтправкаИзмененияКонтрактаВЕисUIMapper : UIMapper<ИзменениеУсловийКонтракта>
    {
        private readonly IОтправкаИзмененияКонтрактаВЕисView _view;
        /// <summary>
        /// Reads _view, which is set only in the constructor body after the base constructor has
        /// run. If AddBindings ran inside the base constructor, _view would still be null here.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.ВерсияИзмененияКонтракта, _view.ВерсияИзмененияКонтракта);
            // ПричинаИзмененияУсловий pairs with the view's ПричинаИзменения, so the names differ.
            Bind(x => x.ПричинаИзмененияУсловий, _view.ПричинаИзменения);
            Bind(x => x.РеквизитыДокументаОбИзмененииКонтракта, _view.РеквизитыДокументаОбИзмененииКонтракта);
            Bind(x => x.ДатаДокумента, _view.ДатаДокумента);
            Bind(x => x.ИзмененОбъектЗакупки, _view.ИзмененОбъектЗакупки);
        }

        public ОтправкаИзмененияКонтрактаВЕисUIMapper(IОтправкаИзмененияКонтрактаВЕисView view)
            : base(null)
        {
            _view = view;
        }
    }
}
