/*
 * Field sources for one 223 plan position: number, subject, specifications, НМЦК, dates, placement
 * method, flags, minimum requirements, status and payment plans.
 */
using System.Collections.Generic;
using Costs.Domain.ПЗ223;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    public interface IПозицияПланаЗакупок223MappingView
    {
        IDataSource<int> ПорядковыйНомер { get; }
        IDataSource<string> ПредметДоговора { get; }
        /// <summary>
        /// Specifications and payment plans are sets, so duplicates by equality are excluded.
        /// </summary>
        IDataSource<ISet<СпецификацияПозицииПланаЗакупок223>> Спецификации { get; }
        IDataSource<decimal?> НМЦК { get; }
        IDataSource<System.DateTime?> ПериодРазмещенияИзвещения { get; }
        IDataSource<System.DateTime?> СрокИсполненияДоговора { get; }
        /// <summary>
        /// The placement method is held both as text and as a long code in КодСпособаРазмещения.
        /// </summary>
        IDataSource<string> СпособРазмещения { get; }
        IDataSource<string> ПричинаИзменения { get; }
        IDataSource<long> КодСпособаРазмещения { get; }
        IDataSource<bool> ЗакупкаВЭлектроннойФорме { get; }
        IDataSource<bool> ДолгосрочнаяПозиция { get; }
        IDataSource<bool> ЗакупкаСМП { get; }
        IDataSource<string> МинимальныеТребования { get; }
        IDataSource<СтатусЗакупки> СтатусЗакупки { get; }
        /// <summary>
        /// A plain bool marking a position as not counted.
        /// </summary>
        IDataSource<bool> НеУчитывается { get; }
        IDataSource<ISet<ПланОплатыПЗ223>> ПланыОплат { get; }
    }
}
