/*
 * Carries the data for sending a contract change. ИнформацияОбИзмененииКонтракта holds a version
 * number, per-specification name-change flags, and references to an ИзменениеУсловийКонтракта and
 * an ИсправлениеСведенийКонтракта, either of which may be null. Each of those two classes
 * validates a single required text field and reports a missing value as an error.
 */
using Costs.Domain.Закупки;
using Mirivex.Domain;
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;

namespace Costs.Domain.Контракты
{
    /// <summary>
    /// One entry of the specification name-change list, pairing an Id with a changed flag.
    /// </summary>
    public class ПризнакИзменения
    {
        public Int32 Id { get; set; }
        public Boolean Изменено { get; set; }
    }


    public class ИнформацияОбИзмененииКонтракта
    {
        public Int32 ВерсияИзмененияКонтракта { get; set; }

        /// <summary>
        /// Номер версии изменения контракта, который выгружается в versionNumber.
        /// </summary>
        public int? GetVersion()
        {
            // The int converts implicitly to int?, so this never returns null.
            return ВерсияИзмененияКонтракта;
        }
        public ИзменениеУсловийКонтракта ИзменениеУсловий { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add entries without a null check.
        /// </summary>
        public List<ПризнакИзменения> ИзмененияИменСпецификаций { get; set; } = new List<ПризнакИзменения>();

        public ИсправлениеСведенийКонтракта ИсправлениеСведений { get; set; }
    }




    public class ИзменениеУсловийКонтракта : IValidable
    {
        /// <summary>
        /// Номер версии изменения контракта, введённый в окне отправки.
        /// </summary>
        public Int32 ВерсияИзмененияКонтракта { get; set; }
        public ПричинаИзмененияУсловийКонтракта ПричинаИзмененияУсловий { get; set; }
        public String РеквизитыДокументаОбИзмененииКонтракта { get; set; }
        public DateTime ДатаДокумента { get; set; }
        /// <summary>
        /// Изменен объект закупки: в документ изменения выгружаются изменения спецификаций.
        /// </summary>
        public bool ИзмененОбъектЗакупки { get; set; }

        public ValidationResult Validate()
        {
            var result = new ValidationResult();
            ValidateИзменениеУсловийКонтракта(result);
            return result;
        }

        private void ValidateИзменениеУсловийКонтракта(ValidationResult result)
        {
            // A whitespace-only value counts as missing. Only this field is checked, so a default
            // ДатаДокумента produces no message.
            if (String.IsNullOrWhiteSpace(РеквизитыДокументаОбИзмененииКонтракта))
                result.AddError("Не указаны реквизиты документа, являющегося основанием изменения условий контракта");
        }
    }
        

    public class ИсправлениеСведенийКонтракта : IValidable
    {
        /// <summary>
        /// Номер версии изменения контракта, введённый в окне отправки.
        /// </summary>
        public Int32 ВерсияИзмененияКонтракта { get; set; }
        public String ОснованиеДляИсправленияСведений { get; set; }
        
        public ValidationResult Validate()
        {
            var result = new ValidationResult();
            ValidateИсправлениеСведений(result);
            return result;
        }

        private void ValidateИсправлениеСведений(ValidationResult result)
        {
            // Null, empty and whitespace-only reasons all produce the same error.
            if (String.IsNullOrWhiteSpace(ОснованиеДляИсправленияСведений))
                result.AddError("Основание для внесения изменений в контракт не указано");
        }
    }
}
