using JetBrains.Annotations;
using Costs.Domain.ПГ20;
using Costs.Eis.FZ44.Export.XmlGenerators.ПГ20;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IПпг20ВыборПозицийДляИзмененияPresenter
    {
        /// <summary>
        /// Выбрать транспортные позиции ППГ для формирования документов на передачу изменений. Если изменить позиции невозможно, то вернуть NULL (пользователь закрыл диалог или какая-то ошибка)
        /// </summary>
        [CanBeNull]
        РезультатПодготовкиПозицийДляФормированияИзменений ВыбратьПозицииДляОтправкиИзменения(ПланГрафикЗакупок tenderPlan);
        /// <summary>
        /// Gathers export parameters for a plan that is sent as new rather than as changes.
        /// </summary>
        ПараметрыВыгрузкиПланаГрафика2020 GetПараметрыВыгрузкиНовогоПГ(ПланГрафикЗакупок tenderPlan);
    }
}
