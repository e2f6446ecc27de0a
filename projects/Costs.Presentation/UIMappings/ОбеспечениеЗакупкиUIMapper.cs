/*
 * Links the listed properties of a procurement-security object to data sources on a view. The
 * bindings are built in the AddBindings override instead of the constructor, and the base gets
 * null instead of an extra-bindings callback.
 */
namespace Costs.Presentation.UIMappings
{
    public class ОбеспечениеЗакупкиUIMapper : global::Mirivex.Presentation.Mapping.UIMapper<Costs.Domain.Закупки.ОбеспечениеЗакупки>
    {
        private readonly Costs.Presentation.UIMappings.IОбеспечениеЗакупкиMappingView view;
        public ОбеспечениеЗакупкиUIMapper(Costs.Presentation.UIMappings.IОбеспечениеЗакупкиMappingView view)
            : base(null)
        {
            // AddBindings reads this field, so the view must be stored here before the bindings
            // are built.
            this.view = view;
        }
        protected override void AddBindings()
        {
            Bind<decimal>(x => x.РазмерОбеспечения, view.РазмерОбеспечения);
            Bind<string>(x => x.ПорядокВнесенияДенежныхСредств, view.ПорядокВнесенияДенежныхСредств);
            Bind<Costs.Domain.ПлатежныеРеквизитыValue>(x => x.ПлатежныеРеквизиты, view.ПлатежныеРеквизиты);
            Bind<Costs.Domain.Закупки.ТипРазмераОбеспечения>(x => x.ТипРазмераОбеспечения, view.ТипРазмераОбеспечения);
            // The receipt code is a nullable enum, so the view's source must be typed the same
            // nullable way.
            Bind<System.Nullable<Costs.Domain.ПланыОплат.КодПоступленияСредств>>(x => x.КодПоступления, view.КодПоступления);
        }
    }
}
