using Costs.Domain.Контракты;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Maps the grounds of a contract change sent to the EIS: a change of terms or a correction of
    /// details, each bound only while its activator is on.
    /// </summary>
    public class ОснованиеИзмененияКонтрактаUIMapper : UIMapper<ИнформацияОбИзмененииКонтракта>
    {
        public ОснованиеИзмененияКонтрактаUIMapper(IОснованиеИзмененияКонтрактаView view)
        {
            this.Bind(x => x.ВерсияИзмененияКонтракта, view.ВерсияИзмененияКонтракта);

            this.ComponentBind(x => x.ИзменениеУсловий, z =>
               {
                   z.Bind(x => x.ПричинаИзмененияУсловий, view.ПричинаИзменения);
                   z.Bind(x => x.РеквизитыДокументаОбИзмененииКонтракта, view.РеквизитыДокументаОбИзмененииКонтракта);
                   z.Bind(x => x.ДатаДокумента, view.ДатаДокумента);
               }).Activator(view.ИзменениеУсловийКонтрактаActivator);

            this.ComponentBind(x => x.ИсправлениеСведений, z =>
               {
                   z.Bind(x => x.ОснованиеДляИсправленияСведений, view.ОснованиеДляИсправленияСведений);
               }).Activator(view.ИсправлениеСведенийActivator);
        }
    }
}
