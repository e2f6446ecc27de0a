/*
 * Binds five ДопСоглашение properties to the matching members of an IДопСоглашениеMappingView,
 * with every Bind call in the constructor and the view not kept afterwards.
 */
using Mirivex.Presentation.Mapping;

using Costs.Domain.Контракты;

namespace Costs.Presentation.UIMappings
{
    public class ДопСоглашениеUIMapper : UIMapper<ДопСоглашение>
    {
        public ДопСоглашениеUIMapper(IДопСоглашениеMappingView view) : base(null)
        {
            Bind(x => x.ДатаЗаключения, view.ДатаЗаключения);
            Bind(x => x.Номер, view.Номер);
            Bind(x => x.Описание, view.Описание);
            Bind(x => x.Сумма, view.Сумма);
            Bind(x => x.ПричинаИзмененияКонтракта, view.ПричинаИзмененияКонтракта);
        }
    }
}
