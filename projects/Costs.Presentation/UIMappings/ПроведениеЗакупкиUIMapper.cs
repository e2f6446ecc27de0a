/*
 * Links the outcome fields of a procurement run to a view: the result, protocol number, contract
 * price, run date and application list. Binding is deferred to AddBindings, which reads the view
 * stored by the constructor.
 */
namespace Costs.Presentation.UIMappings
{
    public class ПроведениеЗакупкиUIMapper : global::Mirivex.Presentation.Mapping.UIMapper<Costs.Domain.Закупки.ПроведениеЗакупки>
    {
        private readonly Costs.Presentation.UIMappings.IПроведениеЗакупкиMappingView view;
        public ПроведениеЗакупкиUIMapper(Costs.Presentation.UIMappings.IПроведениеЗакупкиMappingView view)
            : base(null)
        {
            this.view = view;
        }
        protected override void AddBindings()
        {
            // Result, price and date are nullable on the domain side, so each view source must
            // carry the matching nullable type.
            Bind<System.Nullable<Costs.Domain.Закупки.РезультатПроведения>>(x => x.РезультатПроведения, view.РезультатПроведения);
            Bind<string>(x => x.НомерПротокола, view.НомерПротокола);
            Bind<System.Nullable<decimal>>(x => x.ЦенаКонтрактаЭТП, view.ЦенаКонтрактаЭТП);
            Bind<System.Nullable<System.DateTime>>(x => x.ДатаПроведения, view.ДатаПроведения);
            // The applications are bound as one whole collection of ИнформацияОЗаявках items.
            Bind<System.Collections.Generic.ICollection<Costs.Domain.Закупки.ИнформацияОЗаявках>>(x => x.Заявки, view.Заявки);
        }
    }
}
