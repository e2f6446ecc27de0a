/*
 * Checks vital-drug (ЖНВЛП) rules under the 1289 decree and reports each finding as an error with
 * code 1289. Validate runs only when the method's law maps to ЗаконEnum.ФЗ_223 and
 * ДатаПубликацииПослеПервогоЯнваря2025Года is false. It then dispatches on ПроверяемаяСущность. A
 * purchase with a contract goes to CheckКонтракт, which forbids changing a non-EAEU origin. A
 * purchase without a contract goes through CheckПланирование. A plan position goes through
 * CheckППГ. Both of those collect ЖНВЛП drugs and pass them to CheckПоЛекарствам, which checks
 * whether the restriction in КодыНПА fits the number of МНН.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;
using static Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление1289Validator : IПостановлениеValidator
    {
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var validationResult = new ValidationResult();
            // Any other law, or a publication date past the cutoff the method checks, returns an
            // empty result.
            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_223 || проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
            {
                return validationResult;
            }

            // Entity kinds other than ПозицияПг and Закупка get no check at all.
            if (проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.ПозицияПг)
            {
                CheckППГ(проверяемая, validationResult);
            }
            else if (проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.Закупка)
            {
                CheckЗакупка(проверяемая, validationResult);
            }
            return validationResult;
        }

        private void CheckЗакупка(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            if (проверяемая == null)
            {
                return;
            }

            IЗакупкаДляПостановлений закупка = проверяемая.Закупка;
            if (закупка.ЗакупкаОтменена)
                return;
            // When a contract exists, only the contract rule runs and planning data is ignored.
            if (закупка.Контракт != null)
            {
                CheckКонтракт(проверяемая, validationResult);
                return;
            }

            CheckПланирование(проверяемая, validationResult);
        }

        private void CheckКонтракт(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            IЗакупкаДляПостановлений закупка = проверяемая.Закупка;
            IПроведениеЗакупкиДляПостановлений проведениеЗакупки = закупка.ПроведениеЗакупки;
            if (проведениеЗакупки == null)
            {
                return;
            }

            IEnumerable<IЗаявкаДляПостановлений> заявкиДляПостановлений = проведениеЗакупки.GetЗаявки();
            if (заявкиДляПостановлений == null)
            {
                return;
            }

            // At least two admitted applications are needed: three applications with two admitted
            // proceed, while one admitted stops the check.
            if (заявкиДляПостановлений.Count(z => z.Допущена) < 2)
                return;

            // A null Спецификации makes the list null, and null entries give a null drug that the
            // first Where removes.
            var drugInSpfList = закупка.Контракт.Спецификации?
                .Select(x => new { ЛП = x?.ЛекарственныйПрепарат, Спецификация = x })
                .Where(x => x.ЛП != null)
                .Where(x => x.ЛП.ЯвляетсяЖНВЛП)
                .ToList();

            // This stops when no ЖНВЛП drug is found or when the drugs span more than one distinct
            // МНН. For example, МНН "A" and "B" give a count of 2 and no error.
            if (drugInSpfList?.Any() != true || drugInSpfList.Select(x => x.ЛП.НаименованиеМНН).Distinct().Count() > 1)
                return;

            // A specification counts if any of its producing countries is outside the EAEU;
            // specifications with a null country list are skipped.
            var noRussianDrugList = drugInSpfList.Where(x => x.Спецификация.СтраныПроизводителяТовара != null && x.Спецификация.СтраныПроизводителяТовара.Any(y => !y.ВходитВЕвразийскийЭкономическийСоюз())).ToList();

            if (!noRussianDrugList.Any())
                return;

            var drugNames = noRussianDrugList.Select(x => x.ЛП?.НаименованиеМНН).Distinct().Where(x => !string.IsNullOrEmpty(x));
            var МН = $"\"{string.Join("\", \"", drugNames)}\" включен{(drugNames.Distinct().Where(x => !string.IsNullOrEmpty(x)).Count() > 1 ? "ы" : "")} в ЖНВЛП," +
                "  Согласно ч.3 ПП №1289 при заключении и исполнении контракта не допускается замена страны происхождения лекарственного препарата";
            // Unlike the other decree validators, this adds an error item rather than a warning.
            validationResult.AddItem(1289, МН, ErrorType.Error);
        }

        private void CheckППГ(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            if (проверяемая == null)
            {
                return;
            }

            // A missing Позиция or Спецификации yields an empty list, so CheckПоЛекарствам returns
            // without adding anything.
            var выбранныеЛекарства = проверяемая.Позиция?.Спецификации?.Select(x => x?.ЛекарственныйПрепарат).Where(x => x != null && x.ЯвляетсяЖНВЛП).ToList() ?? Enumerable.Empty<IЛекарственныйПрепаратДляПостановлений>().ToList();

            CheckПоЛекарствам(проверяемая, выбранныеЛекарства, validationResult);
        }

        private void CheckПланирование(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            var зпеЗакупки = проверяемая.Закупка.ПланированиеЗакупки;
            if (зпеЗакупки == null)
            {
                return;
            }

            var выбранныеЛекарства = зпеЗакупки.Спецификации?.Select(x => x?.ЛекарственныйПрепарат).Where(x => x != null && x.ЯвляетсяЖНВЛП).ToList() ?? Enumerable.Empty<IЛекарственныйПрепаратДляПостановлений>().ToList();

            CheckПоЛекарствам(проверяемая, выбранныеЛекарства, validationResult);
        }

        private void CheckПоЛекарствам(IИнформацияОЗакупке проверяемая, List<IЛекарственныйПрепаратДляПостановлений> drugList, ValidationResult validationResult)
        {
            // Items are added only for the Закупка entity, whatever the caller.
            if (проверяемая.ПроверяемаяСущность != ПроверяемаяСущность.Закупка)
            {
                return;
            }
            if (!drugList.Any())
            {
                return;
            }

            // Null and empty МНН count as distinct values here, so drugs with МНН "A" and null
            // give 2 and are treated as several МНН.
            bool мнн2Записи = drugList.Select(x => x.НаименованиеМНН).Distinct().Count() > 1;
            string МН = "";

            // With no 1289 restriction in КодыНПА and a single МНН, the restriction must be set.
            // Restriction set with one МНН, or unset with several, adds nothing.
            if (!ЗапретПо14СтНпаAnalysis.УстановленЗапрет1289(проверяемая.КодыНПА) && !мнн2Записи)
            {
                МН = $"\"{string.Join("\", \"", drugList.Select(x => x.НаименованиеМНН).Distinct().Where(x => !string.IsNullOrEmpty(x)))}\" включен{(drugList.Select(x => x.НаименованиеМНН).Where(x => !string.IsNullOrEmpty(x)).Distinct().Count() > 1 ? "ы" : "")} в ЖНВЛП," +
                    $" установите ограничение по ст. 14 44-ФЗ в соответствии с ПП №1289 в извещении и документации о закупке";
                validationResult.AddItem(1289, МН, ErrorType.Error);
            }
            else if (ЗапретПо14СтНпаAnalysis.УстановленЗапрет1289(проверяемая.КодыНПА) & мнн2Записи)
            {
                // With the restriction set but several МНН in one purchase, the error asks for the
                // restriction to be removed.
                МН = $"Действие ПП №1289 распространяется только на случаи закупок по одному МНН в рамках одного контракта (п. 2 письма ФАС № ИА/10439/16). Снимите ограничение";
                validationResult.AddItem(1289, МН, ErrorType.Error);
            }
        }
    }
}
