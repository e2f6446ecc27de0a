/*
 * Plain data sections of a procurement procedure notice: dates, places and free-text information
 * for opening, review, auctions, prequalification, quotations and clarifications. Dates are
 * nullable, named as UTC, and null means not set. Only two classes add behaviour: clarifications
 * can report whether they are empty, and application opening keeps its two strings non-null.
 */
using System;

namespace Costs.Domain.Закупки
{
    public class ВскрытиеОкончательныхПредложений
    {
        public DateTime? ДатаUtc { get; set; }

        public string Место { get; set; }

        public string ИнформацияОВскрытии { get; set; }
    }

    public class ИнформацияПоЗапросуКотировок
    {
        public string ФормаКотировочныхЗаявок { get; set; }

        public string СрокЗаключенияКонтракта { get; set; }

        public string УсловияПризнанияПобедителяУклонившимся { get; set; }
    }

    public class ПредквалификационныйОтбор
    {
        public DateTime? ДатаUtc { get; set; }

        public string Место { get; set; }
    }

    public class РассмотрениеЗаявок
    {
        public DateTime? ДатаРассмотренияUtc { get; set; }

        public DateTime? ДатаРассмотренияВторыхЧастейUtc { get; set; }

        public DateTime? ДатаПодачиОкончательныхПредложенийUtc { get; set; }

        public string МестоРассмотрения { get; set; }

        public string ИнформацияОРассмотрении { get; set; }
    }

    public class ПроведениеАукциона
    {
        public DateTime? ДатаUtc { get; set; }

        public DateTime? ДатаПодведенияИтоговUtc { get; set; }

        public string Место { get; set; }

        public string ИнформацияОПроведении { get; set; }
    }

    public class ПредоставлениеРазъясненийДокументации
    {
        public DateTime? ДатаНачалаUtc { get; set; }

        public DateTime? ДатаОкончанияUtc { get; set; }

        public string ТекстРазъяснений { get; set; }

        /// <summary>
        /// Empty only if both dates are null and the text is null or ""; text made only of
        /// whitespace counts as filled. The method is virtual, so a subclass may redefine
        /// emptiness.
        /// </summary>
        public virtual bool IsEmpty()
        {
            return !ДатаНачалаUtc.HasValue && !ДатаОкончанияUtc.HasValue && string.IsNullOrEmpty(ТекстРазъяснений);
        }
    }

    public class ВскрытиеЗаявок
    {
        public DateTime? ДатаВскрытияUtc { get; set; }

        private string _МестоВскрытия;

        public string МестоВскрытия
        {
            // A null backing field is replaced by "" on first read, so callers never get null from
            // this property.
            get => _МестоВскрытия ?? (_МестоВскрытия = "");
            // Assigning null stores "", so writes keep the same rule; ИнформацияОВскрытии below
            // works the same way.
            set => _МестоВскрытия = value ?? "";
        }

        private string _ИнформацияОВскрытии;

        /// <summary>
        /// Информация в извещении о проведении процедуры вскрытия заявок
        /// </summary>
        public string ИнформацияОВскрытии
        {
            get => _ИнформацияОВскрытии ?? (_ИнформацияОВскрытии = "");
            set => _ИнформацияОВскрытии = value ?? "";
        }
    }
}
