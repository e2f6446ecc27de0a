/*
 * Binds a ДокументОбОплате to an IДокументОбОплатеMappingView. The constructor stores the view,
 * and the AddBindings override makes every Bind call.
 */
using System;
using Costs.Domain.Контракты;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Контракты.Исполнение;

namespace Costs.Presentation.UIMappings
{
    public class ДокументОбОплатеUIMapper : UIMapper<ДокументОбОплате>
    {
        public ДокументОбОплатеUIMapper(IДокументОбОплатеMappingView view) : base(null)
        {
            // A null view fails at construction with ArgumentNullException rather than later, when
            // AddBindings dereferences the field.
            this.view = view ?? throw new ArgumentNullException(nameof(view));
        }

        protected override void AddBindings()
        {
            Bind(z => z.ПорядковыйНомерВПозиции, view.ПорядковыйНомерВПозиции);
            Bind(z => z.Дата, view.Дата);
            Bind(z => z.НазваниеДокумента, view.НазваниеДокумента);
            Bind(z => z.Примечание, view.Примечание);
            Bind(z => z.НомерДокумента, view.НомерДокумента);
            Bind(z => z.ФактическиОплачено, view.ФактическиОплачено);

            Bind(z => z.НДС, view.НДС);
            Bind(z => z.ИнформацияОНенадлежащемИсполнении, view.ИнформацияОНенадлежащемИсполнении);
            Bind(z => z.ОплатаАванса, view.ОплатаАванса);
            // The arguments set the pairing, not the names: the entity's ДокументыОПоставке is
            // bound to the view's ОплатаПоставок.
            Bind(z => z.ДокументыОПоставке, view.ОплатаПоставок);
            Bind(z => z.Файлы, view.Файлы);
            Bind(z => z.Детали, view.Детали);
        }

        private readonly IДокументОбОплатеMappingView view;
    }
}
