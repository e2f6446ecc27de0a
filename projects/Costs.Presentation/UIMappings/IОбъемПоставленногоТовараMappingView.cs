/*
 * Exposes an ОбъемПоставленногоТовара row as data sources: GuidСпецификации, the volume as number
 * and text, ПоставленоНаСумму, a ЛекарственныйПрепаратContainer, contract position identifiers,
 * НДС and a Страна.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IОбъемПоставленногоТовараMappingView
    {
        IDataSource<string> GuidСпецификации { get; }
        /// <summary>
        /// ОбъемПоставки and ОбъемПоставкиТекстом are separate sources, a nullable number and a
        /// string, so neither is derived from the other here.
        /// </summary>
        IDataSource<decimal?> ОбъемПоставки { get; }
        IDataSource<string> ОбъемПоставкиТекстом { get; }
        IDataSource<decimal?> ПоставленоНаСумму { get; }
        IDataSource<ЛекарственныйПрепаратContainer> ЛекарственныйПрепаратContainer { get; }
        /// <summary>
        /// The contract position is identified by a string guid and a nullable int ordinal, either
        /// of which may be null.
        /// </summary>
        IDataSource<string> ContractPositionEisGuid { get; }
        IDataSource<int?> ContractPositionEisOrdinalNumber { get; }
        IDataSource<НДС> НДС { get; }
        IDataSource<string> ОбъектЗакупкиПоДокументу { get; }
        IDataSource<Domain.Страна> СтранаПроиcхождения { get; }
    }
}
