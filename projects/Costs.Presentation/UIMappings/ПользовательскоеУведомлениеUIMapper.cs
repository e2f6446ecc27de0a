/*
 * Links a user notification's date and text to the view's two data sources, registering both in
 * the constructor with no extra-bindings callback.
 */
namespace Costs.Presentation.UIMappings
{
    public class ПользовательскоеУведомлениеUIMapper : global::Mirivex.Presentation.Mapping.UIMapper<Costs.Domain.Закупки.ПользовательскоеУведомление>
    {
        public ПользовательскоеУведомлениеUIMapper(Costs.Presentation.UIMappings.IПользовательскоеУведомлениеMappingView view)
            : base(null)
        {
            Bind<System.DateTime>(x => x.Дата, view.Дата);
            Bind<string>(x => x.Текст, view.Текст);
        }
    }
}
