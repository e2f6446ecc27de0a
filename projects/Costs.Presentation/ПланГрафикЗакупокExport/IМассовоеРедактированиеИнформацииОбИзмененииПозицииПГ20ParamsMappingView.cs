/*
 * Bindable fields for mass-editing plan positions; ВыбранныеПозиции holds the chosen pairs.
 */
using System.Collections.Generic;
using Mirivex.UICommon;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    interface IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsMappingView
    {
        /// <summary>
        /// ВключитьВИзменения, ПричинаИзменения and Комментарий each have an Assign-prefixed bool
        /// companion; ТипИзменения has none.
        /// </summary>
        IDataSource<bool> AssignВключитьВИзменения { get; }
        IDataSource<bool> ВключитьВИзменения { get; }

        IDataSource<bool> AssignПричинаИзменения { get; }
        IDataSource<ПричинаВнесенияИзменений?> ПричинаИзменения { get; }

        IDataSource<ТипИзмененияПпг?> ТипИзменения { get; }

        IDataSource<bool> AssignКомментарий { get; }
        IDataSource<string> Комментарий { get; }

        IDataSource<IList<ПозицияПланаГрафикаЗакупокPair>> ВыбранныеПозиции { get; }
    }
}
