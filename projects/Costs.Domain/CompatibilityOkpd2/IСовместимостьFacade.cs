using Costs.CompatibilityOkpd2.Models;
using System.Collections.Generic;

namespace Costs.CompatibilityOkpd2
{
    /// <summary>
    /// Entry point for splitting specifications by decree and building check sheet rows.
    /// </summary>
    public interface IСовместимостьFacade
    {
        /// <summary>
        /// Предполагается, что пользователь добавил комментарии.
        /// Здесь же происходит проверка  на совместимость спецификаций.
        /// Деление спецификаций на разделы и подстроки спецификаций по необходимости.
        /// </summary>
        /// <param name="нацпроект">Это расчёт НМЦК или расчёт в личный кабинет?</param>
        CompatibilityCheckResult<TOriginalSpec> РазделитьСпецификации<TOriginalSpec>(
            IList<CompSpec<TOriginalSpec>> спецификации,
            bool? нацпроект = null);

        /// <summary>
        /// Создаёт строки листа проверки ПП 616
        /// </summary>
        IEnumerable<СтрокаЛистаПроверки> СоздатьСтрокиЛистаПроверка<TOriginalSpec>(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults);

        /// <summary>Имена постановлений по особенностям НМР</summary>
        IEnumerable<string> ВсеИменаПостановленийПоНацРежиму();
    }
}
