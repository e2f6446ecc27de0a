/*
 * Binds a reference to a ДокументОНеустойке, a non-nullable decimal Amount, and a collection of
 * ОплатаНеустойкиВозврат entries. Because Amount is not nullable, it always holds a number.
 */
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IВозвратИзлишнеУплаченнойНеустойкиMappingView
    {
        IDataSource<ДокументОНеустойке> ДокументОНеустойке { get; }
        IDataSource<decimal> Amount { get; }
        IDataSource<ICollection<ОплатаНеустойкиВозврат>> ОплатаНеустойки { get; }
    }
}
