/*
 * Exposes the sources of a ЛекарственныйПрепаратContainer in an извещение: one
 * ЛекарственныйПрепарат4Закупка, a collection of ЛекарственныйПрепарат4ЗакупкаДопВариант entries,
 * a ГруппаВзаимозаменяемости, and a string and a bool source about СведенияОбУпаковке.
 */
using System.Collections.Generic;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IЛекарственныйПрепаратContainerВИзвещенииMappingView
    {
        IDataSource<Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Закупка> ЛекарственныйПрепарат { get; }

        IDataSource<ICollection<Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4ЗакупкаДопВариант>> ДополнительныеВариантыПоставки { get; }

        IDataSource<Domain.ЛекарственныеПрепараты.ГруппаВзаимозаменяемости> ГруппаВзаимозаменяемости { get; }

        IDataSource<string> ОбоснованиеСведенийОбУпаковке { get; }

        IDataSource<bool> НеобходимоУказатьСведенияОбУпаковке { get; }
    }
}
