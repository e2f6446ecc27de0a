/*
 * A runnable presenter whose GetИнформацияОбИсполнении returns pairs of Закупка and
 * ИнформацияОбИсполнении as value tuples.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    public interface IВводИсполненияLightPresenter : Mirivex.Presentation.IRunable
    {
        List<ValueTuple<Domain.Закупки.Закупка, Domain.Контракты.ИнформацияОбИсполнении>> GetИнформацияОбИсполнении();
    }
}
