/*
 * Exposes the values of a ЛекарственныйПрепаратContainer in execution as data sources: a nullable
 * СрокГодности date, the Серия text, five nullable decimal sources that may be unset rather than
 * zero, and one bool.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IЛекарственныйПрепаратContainerВИсполненииMappingView
    {
        IDataSource<DateTime?> СрокГодности { get; }
        IDataSource<string> Серия { get; }
        IDataSource<decimal?> ПредельнаяОтпускнаяЦена { get; }
        IDataSource<decimal?> ФактическаяОтпускнаяЦена { get; }
        IDataSource<decimal?> СуммарнаяОптоваяНадбавкаВРублях { get; }
        IDataSource<decimal?> СуммарнаяОптоваяНадбавкаВПроцентах { get; }
        IDataSource<decimal?> КоличествоВУпаковке { get; }
        /// <summary>
        /// A bool, not a number, despite sharing its stem with КоличествоВУпаковке above; the two
        /// are separate sources.
        /// </summary>
        IDataSource<bool> КоличествоВУпаковках { get; }
    }
}
