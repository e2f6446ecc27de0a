/*
 * Checks the files attached to a procurement or to execution information before export and records
 * warnings or errors in the inherited result, which every public method returns.
 * ValidateФайлыКонтракта runs two private checks in a fixed order: first the scanned contract
 * copy, then the sole-supplier approval document. The execution check filters attachments by file
 * extension. The contract-change check needs a change-basis document. Findings are only added to
 * the result, never removed.
 */
using System.IO;
using System.Linq;

using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;

using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    public class ЭкспортПрикрепленныхФайловValidator : ЭкспортValidatorBase
    {
        /// <summary>
        /// Adds nothing to the result itself and returns it as it is; being virtual, a derived
        /// validator can supply its own checks.
        /// </summary>
        public virtual ValidationFailsResult Validate(Закупка закупка)
        {
            return result;
        }

        public ValidationFailsResult ValidateФайлыКонтракта(Закупка закупка)
        {
            ValidateПрикрепленнаяКопияКонтракта(закупка);
            ValidateНаличиеПрикрепленныхДокументов(закупка);

            return result;
        }

        private void ValidateНаличиеПрикрепленныхДокументов(Закупка закупка)
        {
            if (закупка.Контракт == null)
                return;

            var ТипРазмещения = закупка.СпособЗакупки.ТипРазмещения;
            var результатПроведения = закупка.ПроведениеЗакупки.РезультатПроведения;

            // форма1 holds when the method is sole supplier, not electronic and not one of the
            // closed methods, or when it is accepting a sole participant's offer and not
            // electronic. форма2 holds when the procedure failed or the contract goes to a sole
            // supplier.
            bool форма1, форма2;
            форма1 = (ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик && !закупка.СпособЗакупки.ВЭлектроннойФорме && !закупка.СпособЗакупки.IsОдинИзЗакрытыхСпособов())
                  || (ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.АкцептованиеПредложенияЕдинственногоУчастника && !закупка.СпособЗакупки.ВЭлектроннойФорме);
            форма2 = результатПроведения == РезультатПроведения.ОзначениеТорговНеСостоялось || результатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком;

            // Both conditions must hold. For example, a non-electronic sole-supplier purchase with
            // result "procedure failed" reaches the attachment check.
            if (!форма1 || !форма2)
                return;
            
            // All is true on an empty list, so a purchase with no attachments gets the warning.
            if (закупка.ПрикрепленныеФайлы.All(x => x.Тип != ТипПрикрепленногоФайла.СогласованиеСЕдинственнымПоставщиком))
                result.AddEntityWarning(закупка, "Не прикреплен файл с типом \"Документ о согласовании заключения контракта с единственным поставщиком\" в соответствии с п. 25 ч. 1 ст. 93 закона 44-ФЗ");
        }

        public ValidationFailsResult ValidateФайлыИсполнения(ИнформацияОбИсполнении информацияОбИсполнении) {


            // A null attachment collection is treated as empty, so no errors are added.
            var файлы = информацияОбИсполнении.GetПрикрепленныеДокументы() ?? Enumerable.Empty<ПрикрепленныйФайлBase>();

            foreach (var файл in файлы)
            {
                // For "scan.PDF", GetExtension gives ".PDF", RemoveDot gives "PDF" and ToLower
                // gives "pdf", which is then looked up in the allowed list.
                var ext = RemoveDot( Path.GetExtension(файл.Name) ).ToLower();

                if (!AllowedAttachTypes.TypesДляИсполнения.Contains(ext))
                {
                    var msg = $"Файл '{файл.Name}' такого типа '{ext}' не поддерживается ЕИС. " +
                              $"Вы можете прикреплять файлы с типами: {string.Join(", ", AllowedAttachTypes.TypesДляИсполнения)}";
                    // Each disallowed file gets its own error, and the message lists every allowed
                    // type.
                    result.AddEntityError(информацияОбИсполнении, msg);
                }
            }

            return result;
        }



        public ValidationFailsResult ValidateИзменениеКонтракта(Закупка закупка)
        {
            // Gives an error rather than a warning. It fires when no attachment has the
            // change-basis type, including when there are no attachments.
            if (закупка.ПрикрепленныеФайлы.WithEnumerable().All(x => x.Тип != ТипПрикрепленногоФайла.ОснованиеИзмененийКонтракта))
                result.AddEntityError(закупка, "Для выгрузки изменения контракта необходимо прикрепить документ с типом \"Документ, являющийся основанием изменений контракта\"");

            return result;
        }

        private void ValidateПрикрепленнаяКопияКонтракта(Закупка закупка)
        {
            if (закупка.ПрикрепленныеФайлы.FirstOrDefault(d => d.Тип == ТипПрикрепленногоФайла.ОтсканированнаяКопияКонтракта) == null)
            
                result.AddEntityWarning(закупка, "Не указан документ с типом \"Отсканированная копия контракта\" на вкладке Файлы");
        }

        /// <summary>
        /// Removes only one leading dot, so ".pdf" becomes "pdf"; a string without a leading dot is
        /// returned unchanged.
        /// </summary>
        static string RemoveDot(string ext) 
        {
            if (ext.StartsWith("."))
                return ext.Remove(0, 1);

            return ext;
        }
    }
}
