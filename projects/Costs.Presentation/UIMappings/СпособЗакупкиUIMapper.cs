/*
 * Binds a procurement method's law, name, placement type, subtype and case, its flags, and its ЕИС
 * codes to the members of its view.
 */
using Costs.Domain;
using Mirivex.Presentation.Mapping;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Отображение способа закупки на вид
    /// </summary>
    public class СпособЗакупкиUIMapper : UIMapper<СпособЗакупки>
    {
        public СпособЗакупкиUIMapper(IСпособЗакупкиMappingView view)
        {
            Bind(x => x.Закон, view.Закон);
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.ТипРазмещения, view.ТипРазмещения);
            Bind(x => x.ПодтипРазмещения, view.ПодтипРазмещения);
            Bind(x => x.СлучайРазмещения, view.СлучайРазмещения);
            // The electronic-form, article 111, permanent and current flags are each bound to
            // their own view member.
            Bind(x => x.ВЭлектроннойФорме, view.ВЭлектроннойФорме);
            Bind(x => x.ПоСтатье111, view.ПоСтатье111);
            Bind(x => x.Перманентный, view.Перманентный);
            Bind(x => x.Актуальный, view.Актуальный);
            // The comma-separated code string and the main code are bound as two plain values, and
            // the mapper neither splits the string nor checks the main code against it.
            Bind(x => x.КодыВЕисЧерезЗапятую, view.КодыВЕисЧерезЗапятую);
            Bind(x => x.ГлавныйКодВЕис, view.ГлавныйКодВЕис);
        }
    }
}
