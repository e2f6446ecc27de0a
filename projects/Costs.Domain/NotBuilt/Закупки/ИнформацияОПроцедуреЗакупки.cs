using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Notice details for a procedure. Every section starts out non-null, but only ВскрытиеЗаявок
    /// keeps itself non-null after null is assigned.
    /// </summary>
    public class ИнформацияОПроцедуреЗакупки : IValidable
    {
        private ВскрытиеЗаявок _ВскрытиеЗаявок = new ВскрытиеЗаявок();

        public ВскрытиеЗаявок ВскрытиеЗаявок
        {
            // This never returns null: an assigned or stored null is replaced by an empty
            // instance.
            get => _ВскрытиеЗаявок ?? (_ВскрытиеЗаявок = new ВскрытиеЗаявок());
            set => _ВскрытиеЗаявок = value ?? new ВскрытиеЗаявок();
        }

        /// <summary>
        /// Дата-время начала подачи заявок.
        /// Нужна, для задач, которых следует выполнять по указанию вручную (ТС, ДЗ, обращения).
        /// </summary>
        public DateTime? ДатаВремяНачалаПодачиЗаявокUtc { get; set; }

        /// <summary>
        /// Дата-время окончания подачи заявок. Не выставляется для способа "Запрос котировок".
        /// Нужна, для задач, которых следует выполнять по указанию вручную (ТС, ДЗ, обращения).
        /// </summary>
        public DateTime? ДатаВремяОкончанияПодачиЗаявокUtc { get; set; }

        public string МестоПодачиЗаявок { get; set; }

        public string ПорядокПодачиЗаявок { get; set; }

        /// <summary>
        /// Информация в извещениии по проводимой процедуре, например, для Иных потребностей
        /// </summary>
        public string ИнформацияОПодаче { get; set; }

        public string ИнфОВозможностиОдностороннегоОтказа { get; set; }

        public bool? КонкурсЧ19Ст48 { get; set; }

        public string ДопИнфОЗаключенииКонтракта { get; set; }

        public ValidationResult Validate()
        {
            // No checks are made, so the result is always valid.
            return new ValidationResult();
        }

        /// <summary>
        /// Раздел не пустой только если способ закупки - Аукцион.
        /// </summary>
        public ПроведениеАукциона ПроведениеАукциона { get; set; } = new ПроведениеАукциона();

        /// <summary>
        /// ПроведениеАукциона has a plain setter and can become null. This returns a non-null
        /// section, creating and storing one if needed.
        /// </summary>
        public ПроведениеАукциона EnsureПроведениеАукциона()
        {
            return ПроведениеАукциона ?? (ПроведениеАукциона = new ПроведениеАукциона());
        }

        /// <summary>
        /// Раздел не пустой только если способ закупки - Конкурс или конкурс с Ограниченным участием.
        /// </summary>
        public ПредоставлениеРазъясненийДокументации ПредоставлениеРазъясненийДокументации { get; set; } = new ПредоставлениеРазъясненийДокументации();

        /// <summary>
        /// Раздел не пустой только если способ закупки - Конкурс.
        /// </summary>
        public ВскрытиеОкончательныхПредложений ВскрытиеОкончательныхПредложений { get; set; } = new ВскрытиеОкончательныхПредложений();

        /// <summary>
        /// Раздел не пустой только если способ закупки - Запрос котировок.
        /// </summary>
        public ИнформацияПоЗапросуКотировок ИнформацияПоЗапросуКотировок { get; set; } = new ИнформацияПоЗапросуКотировок();

        /// <summary>
        /// Раздел не пустой только если способ закупки - конкурс с ограниченным участием, двухэтапный конкурс, закрытый аукцион.
        /// </summary>
        public ПредквалификационныйОтбор ПредквалификационныйОтбор { get; set; } = new ПредквалификационныйОтбор();

        /// <summary>
        /// Раздел не пустой только если способ закупки - Конкурс, Аукцион или Открытый аукцион в электронной форме.
        /// </summary>
        public РассмотрениеЗаявок РассмотрениеЗаявок { get; set; } = new РассмотрениеЗаявок();
    }
}
