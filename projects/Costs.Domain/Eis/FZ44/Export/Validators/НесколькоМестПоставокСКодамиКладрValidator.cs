/*
 * Checks an entity's delivery places for export and adds warnings and errors to a result supplied
 * by the caller; neither method returns anything. ValidateМестаПоставок checks the text of each
 * place and, when useГар is set, also the foreign country code and GALLAVOGuid of the entries. The
 * second method checks only that the first entry has a КодКладр.
 */
using System.Linq;
using JetBrains.Annotations;
using Costs.Domain.Interfaces;
using Mirivex.Domain;
using Mirivex.Clr;
using Mirivex.Clr.Collections;

namespace Costs.Eis.FZ44.Export.Validators
{
    /// <summary>
    /// Валидатор для интерфейса <see cref="IНесколькоМестПоставокСКодамиКладр"/>
    /// </summary>
    public class НесколькоМестПоставокСКодамиКладрValidator
    {
        /// <summary>
        /// Обновленная версия валидации мест поставки
        /// </summary>
        /// <param name="useГар">Использовать ли новый классификатор ГАР</param>
        public void ValidateМестаПоставок([NotNull] IEntity entity, [NotNull] IНесколькоМестПоставокСКодамиКладр несколькоМестПоставокСКодамиКладр, [NotNull] ValidationFailsResult result,
            bool useГар)
        {
            // A null or empty list gives a single warning and stops, because there are no entries
            // to check.
            if (несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр.IsNullOrEmpty())
            {
                result.AddEntityWarning(entity, "Укажите место поставки");
                return;
            }

            foreach (var место in несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр)
            {
                // Each empty place adds its own warning, so three empty entries give three
                // identical warnings.
                if (место.МестоПоставки.IsNullOrEmpty())
                {
                    result.AddEntityWarning(entity, "Укажите место поставки");
                }
                else if (место.МестоПоставки.Length > 2000)
                {
                    result.AddEntityError(entity, "Длина места поставки не должна превышать 2000 символов");
                }

                // Without the ГАР mode only the place text is checked; foreign-country and GALLAVO
                // checks are skipped for every entry.
                if (useГар == false)
                    continue;

                if (!string.IsNullOrEmpty(место.КодСтраныНеРФ))
                    return;

                if (string.IsNullOrEmpty(место.GALLAVOGuid))
                {
                    result.AddEntityWarning(entity, "Не указан уникальный номер ГАР");
                }
            }
        }
        /// <summary>
        /// Уточнение места поставки для "Единственного поставщика" ПП № 93
        /// </summary>
        public void ValidateМестаПоставокДляЕдинственныйПоставщикПоСт93([NotNull] IEntity entity, [NotNull] IНесколькоМестПоставокСКодамиКладр несколькоМестПоставокСКодамиКладр,
            [NotNull] ValidationFailsResult result)
        {
            // Only the first entry is checked. If the list is non-empty but its first element is
            // null, ?. yields null and the error is still added.
            if (несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр.IsNullOrEmpty() ||
                string.IsNullOrEmpty(несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр.FirstOrDefault()?.КодКладр))
                result.AddEntityError(entity, "Укажите код октмо");
        }
    }
}
