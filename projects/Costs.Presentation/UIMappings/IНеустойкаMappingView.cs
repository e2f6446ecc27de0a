/*
 * Combines two nested views, for НачислениеНеустойки and ВозвратИзлишнеУплаченнойНеустойки, with
 * collection sources for payments and files. ВозвратActivator is an IObservableValueSource rather
 * than an IDataSource, the only such member in these interfaces.
 */
using Mirivex.UICommon;
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Presentation.UIMappings
{
    public interface IНеустойкаMappingView
    {
        IНачислениеНеустойкиMappingView НачислениеView { get; }
        IВозвратИзлишнеУплаченнойНеустойкиMappingView ВозвратView { get; }

        IObservableValueSource<bool> ВозвратActivator { get; }
        IDataSource<ICollection<ОплатаНеустойкиНачисление>> ОплатаНеустойкиНачисление { get; }
        IDataSource<ICollection<ПрикрепленныйФайлВНеустойке>> Файлы { get; }
    }
}
