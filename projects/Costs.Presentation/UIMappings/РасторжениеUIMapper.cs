/*
 * Binds nine properties of a Расторжение to the matching members of an IРасторжениеMappingView.
 * Every Bind call is made in the constructor, which passes null to the base UIMapper and does not
 * keep the view.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain.Контракты;

namespace Costs.Presentation.UIMappings
{
    public class РасторжениеUIMapper : UIMapper<Расторжение>
    {
        public РасторжениеUIMapper(IРасторжениеMappingView view) : base(null)
        {
            Bind(x => x.ФактическиОплаченоЗаказчиком, view.ФактическиОплаченоЗаказчиком);
            Bind(x => x.ДатаРасторженияКонтракта, view.ДатаРасторженияКонтракта);
            Bind(x => x.ПричинаРасторженияКонтрактаДопТекст, view.ПричинаРасторженияКонтрактаДопТекст);
            // The two …Code members are bound as separate values, alongside the free-text
            // ПричинаРасторженияКонтрактаДопТекст above.
            Bind(x => x.ПричинаРасторженияКонтрактаCode, view.ПричинаРасторженияКонтрактаCode);
            Bind(x => x.ПричинаРасторженияКонтрактаДокументCode, view.ПричинаРасторженияКонтрактаДокументCode);
            Bind(x => x.ДатаДокумента, view.ДатаДокумента);
            Bind(x => x.НомерДокумента, view.НомерДокумента);
            Bind(x => x.ДатаРешения, view.ДатаРешения);
            Bind(x => x.Файлы, view.Файлы);
        }
    }
}
