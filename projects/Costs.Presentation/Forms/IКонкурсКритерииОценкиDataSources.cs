/*
 * Exposes three read-only IDataSource properties: collections of СтоимостнойКритерийОценкиКонкурс
 * and НестоимостнойКритерийОценкиКонкурс, and a flag for
 * ПредусмотреноОказаниеКонсультационныхУслуг.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms
{
    internal interface IКонкурсКритерииОценкиDataSources
    {
        IDataSource<ICollection<СтоимостнойКритерийОценкиКонкурс>> СтоимостныеКритерииОценки { get; }
        IDataSource<ICollection<НестоимостнойКритерийОценкиКонкурс>> НестоимостныеКритерииОценки { get; }
        /// <summary>
        /// The flag is bool?, so consumers must handle null as well as true and false.
        /// </summary>
        IDataSource<bool?> ПредусмотреноОказаниеКонсультационныхУслуг { get; }
    }
}
