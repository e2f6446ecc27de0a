/*
 * Links the listed properties of an application-information object to matching data sources on a
 * view, so the UIMapper base can move values between them. All six bindings are registered in the
 * constructor, and the base gets null instead of an extra-bindings callback.
 */
namespace Costs.Presentation.UIMappings
{
    public class ИнформацияОЗаявкахUIMapper : global::Mirivex.Presentation.Mapping.UIMapper<Costs.Domain.Закупки.ИнформацияОЗаявках>
    {
        public ИнформацияОЗаявкахUIMapper(Costs.Presentation.UIMappings.IИнформацияОЗаявкахMappingView view)
            : base(null)
        {
            Bind<string>(x => x.Примечание, view.Примечание);
            Bind<Costs.Domain.Закупки.СтатусЗаявки>(x => x.Статус, view.Статус);
            Bind<Costs.Domain.Закупки.ИнформацияОГруппеЗаявок>(x => x.ИнформацияОГруппеЗаявок, view.ИнформацияОГруппеЗаявок);
            Bind<Costs.Domain.Закупки.ИнформацияОЕдиничнойЗаявке>(x => x.ИнформацияОЕдиничнойЗаявке, view.ИнформацияОЕдиничнойЗаявке);
            // The domain property is a nullable enum, so the view's source has to be typed
            // System.Nullable of that enum for the types to match.
            Bind<System.Nullable<Mirivex.Domain.Standard_1_2.ПроисхождениеТРУ>>(x => x.ПроисхождениеТоваровУслуг, view.ПроисхождениеТоваровУслуг);
            Bind<Costs.Domain.СтоимостьТоваров>(x => x.СтоимостьТоваровТС, view.СтоимостьТоваровТС);
        }
    }
}
