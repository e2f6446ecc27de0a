/*
 * Abstract base that holds a Закупка, set once by the derived constructor, and exposes its Закон,
 * read from the Закупка's СпособЗакупки through the With/WithStruct chain and ending in
 * GetValueOrDefault.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using System.Collections.Generic;

namespace Costs.Eis.FZ44.Export.Validators
{
    public abstract class ОтправкаВЕисParams
    {
        public Закупка Закупка { get; private set; }

        protected ОтправкаВЕисParams(Закупка закупка)
        {
            Закупка = закупка;
        }

        public Закон Закон => Закупка.With(x => x.СпособЗакупки).WithStruct(x => x.Закон).GetValueOrDefault();
    }
}
