/*
 * Binds the tender documentation's provision terms and fee settings to the members of its view.
 * Unlike most mappers here, the constructor only stores the view, and the bindings are declared
 * later in an AddBindings override.
 */
using Costs.Domain;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class КонкурснаяДокументацияUIMapper : UIMapper<КонкурснаяДокументация>
    {
        /// <summary>
        /// Held so that AddBindings, which runs outside the constructor, can reach the view's
        /// members.
        /// </summary>
        private IКонкурснаяДокументацияView view;

        public КонкурснаяДокументацияUIMapper(IКонкурснаяДокументацияView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Every binding reads the stored view field, so this works only after the constructor has
        /// assigned it.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.ПлатежныеРеквизиты, view.ПлатежныеРеквизиты);
            Bind(x => x.ДатаИВремяНачалаПредоставления, view.ДатаИВремяНачалаПредоставления);
            Bind(x => x.ДатаИВремяОкончанияПредоставления, view.ДатаИВремяОкончанияПредоставления);
            Bind(x => x.МестоПредоставления, view.МестоПредоставления);
            Bind(x => x.СпособыПредоставления, view.СпособыПредоставления);
            Bind(x => x.ПорядокПредоставления, view.ПорядокПредоставления);
            // The fee flag and the fee amount are bound to separate view members, and nothing here
            // ties one to the other.
            Bind(x => x.ПлатаЗаПредоставлениеКонкурснойДокументации, view.ПлатаЗаПредоставлениеКонкурснойДокументации);
            Bind(x => x.РазмерПлаты, view.РазмерПлаты);
            Bind(x => x.ПорядокВнесенияДенежныхСредств, view.ПорядокВнесенияДенежныхСредств);
        }
    }
}
