using JetBrains.Annotations;
using Mirivex.Clr;
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Decree;
using Costs.Domain;

namespace Costs.Presentation.Forms
{
    /// <summary>
    /// Builds a purchase from planning data in two steps. InitProvider must be called before
    /// CreateЗакупку, because the handler always calls them in that order, and the result tells
    /// whether the user cancelled the choice.
    /// </summary>
    public interface IЗакупкаИзПланированияЗакупкиCreator
    {
        /// <summary>
        /// Инициализация провайдеров необходимых для создания закупки из ППГ
        /// </summary>
        /// <param name="procurementPreparationFullModel">Модель ППГ из которого создаются закупки</param>
        /// <param name="calculation">Модель НМЦК для загрузки</param>
        void InitProvider(ProcurementPreparationFullModel procurementPreparationFullModel, NMCKCalculation calculation);

        /// <summary>
        /// Создание закупки с предварительным выбором ППГ из которых будет создаваться закупка
        /// </summary>
        /// <returns>
        /// Закупка с заполненными полями
        /// РезультатСозданияЗакупки - результат диалога выбора ППГ из которого будет создаваться закупка, используется для того чтобы понять отменил ли пользователь диалог
        /// </returns>
        (Закупка, РезультатСозданияЗакупки) CreateЗакупку();
    }
}
