/*
 * Links the listed properties of a purchase payment plan to data sources on a view. The budget
 * code, article, funding source, department, year, stage code and per-period sums are all bound in
 * the constructor.
 */
namespace Costs.Presentation.UIMappings
{
    public class ПланОплатыЗакупкиUIMapper : global::Mirivex.Presentation.Mapping.UIMapper<Costs.Domain.ПланыОплат.ПланОплатыЗакупки>
    {
        public ПланОплатыЗакупкиUIMapper(Costs.Presentation.UIMappings.IПланОплатыЗакупкиMappingView view)
            : base(null)
        {
            Bind<Costs.Domain.КБК>(x => x.КБК, view.КБК);
            Bind<Costs.Domain.Статья>(x => x.Статья, view.Статья);
            Bind<Costs.Domain.ИсточникФинансирования>(x => x.ИсточникФинансирования, view.ИсточникФинансирования);
            Bind<Costs.Domain.Справочники.Подразделение>(x => x.Подразделение, view.Подразделение);
            // Год is a plain int, but ОплатаИзБюджетаНаГод on the next line is int?, so the two
            // view sources must differ in nullability.
            Bind<int>(x => x.Год, view.Год);
            Bind<int?>(x => x.ОплатаИзБюджетаНаГод, view.ОплатаИзБюджетаНаГод);
            Bind<string>(x => x.ЭтапCode, view.ЭтапCode);
            // The per-period sums are bound as one whole collection of limit elements, not element
            // by element.
            Bind<System.Collections.Generic.ICollection<Costs.Domain.ЭлементЛимита>>(x => x.СуммыПоПериодам, view.СуммыПоПериодам);
        }
    }
}
