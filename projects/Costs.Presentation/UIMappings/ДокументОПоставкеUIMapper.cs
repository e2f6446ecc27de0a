/*
 * Binds the fields of a ДокументОПоставке to an IДокументОПоставкеMappingView. The constructor
 * only stores the view. The fourteen Bind calls are in the AddBindings override, which reads that
 * stored field.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class ДокументОПоставкеUIMapper : UIMapper<ДокументОПоставке>
    {
        public ДокументОПоставкеUIMapper(IДокументОПоставкеMappingView view) : base(null)
        {
            // AddBindings uses this field, not a constructor parameter, so the bindings depend on
            // the view stored here.
            this.view = view;
        }

        protected override void AddBindings()
        {
            Bind(z => z.КодТипаДокумента, view.КодТипаДокумента);
            Bind(z => z.Дата, view.Дата);
            Bind(z => z.НомерДокумента, view.НомерДокумента);
            Bind(z => z.ОбъемПоставленногоТовара, view.ОбъемПоставленногоТовара);
            // Collection-valued members, such as the per-specification volumes and the two
            // deduction lists, use the same Bind call as the scalar fields.
            Bind(z => z.ОбъемыПоСпецификациям, view.ОбъемыПоСпецификациям);
            Bind(z => z.СуммыУменьшенияНаНалог, view.СуммыУменьшенияНаНалог);
            Bind(z => z.СуммыУменьшенияНаНеустойку, view.СуммыУменьшенияНаНеустойку);
            Bind(z => z.Примечание, view.Примечание);
            Bind(z => z.ДатаПодписания, view.ДатаПодписания);
            Bind(z => z.ИнформацияОНенадлежащемИсполнении, view.ИнформацияОНенадлежащемИсполнении);
            Bind(z => z.SID, view.SID);
            Bind(z => z.ПлатежныеРеквизитыПоставщикаSid, view.ПлатежныеРеквизитыПоставщикаSid);
            Bind(z => z.ExternalSid, view.ExternalSid);
            Bind(z => z.Файлы, view.Файлы);
        }

        private readonly IДокументОПоставкеMappingView view;
    }
}
