using System;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Вскрытие заявок
    /// </summary>
    public class ВскрытиеЗаявок
    {
        /// <summary>
        /// The getter and setter below turn null into "", so МестоВскрытия never returns null. The
        /// getter also writes "" back into the field.
        /// </summary>
        [CanBeNull]
        private string _МестоВскрытия;

        /// <summary>
        /// Same null-to-empty handling as _МестоВскрытия.
        /// </summary>
        [CanBeNull]
        private string _ИнформацияОВскрытии;

        /// <summary>
        /// Дата и время вскрытия (UTC)
        /// </summary>
        [CanBeNull]
        public DateTime? ДатаВскрытияUtc { get; set; }

        /// <summary>
        /// Место вскрытия заявок
        /// </summary>
        [NotNull]
        public string МестоВскрытия { get => _МестоВскрытия ?? (_МестоВскрытия = ""); set => _МестоВскрытия = value ?? ""; }

        /// <summary>
        /// Информация о процедуре вскрытия заявок
        /// </summary>
        [NotNull]
        public string ИнформацияОВскрытии { get => _ИнформацияОВскрытии ?? (_ИнформацияОВскрытии = ""); set => _ИнформацияОВскрытии = value ?? ""; }
    }

    /// <summary>
    /// Вскрытие окончательных предложений
    /// </summary>
    public class ВскрытиеОкончательныхПредложений
    {
        /// <summary>
        /// Unlike ВскрытиеЗаявок, these strings are not normalised and may be null.
        /// </summary>
        [CanBeNull]
        public DateTime? ДатаUtc { get; set; }

        [CanBeNull]
        public string Место { get; set; }

        [CanBeNull]
        public string ИнформацияОВскрытии { get; set; }
    }

    /// <summary>
    /// Информация о процедуре закупки
    /// </summary>
    public class ИнформацияОПроцедуреЗакупки : IValidable
    {
        public ИнформацияОПроцедуреЗакупки()
        {
            // ВскрытиеЗаявок is not created here and stays null until assigned. The other nested
            // objects always exist on a new instance.
            ПредоставлениеРазъясненийДокументации = new ПредоставлениеРазъясненийДокументации();
            ВскрытиеОкончательныхПредложений = new ВскрытиеОкончательныхПредложений();
            ИнформацияПоЗапросуКотировок = new ИнформацияПоЗапросуКотировок();
            ПредквалификационныйОтбор = new ПредквалификационныйОтбор();
            // These two also have property initializers, which run before this body. The instances
            // assigned here are the ones kept.
            РассмотрениеЗаявок = new РассмотрениеЗаявок();
            ПроведениеАукциона = new ПроведениеАукциона();
        }

        /// <summary>
        /// Вскрытие заявок
        /// </summary>
        [CanBeNull]
        public ВскрытиеЗаявок ВскрытиеЗаявок { get; set; }

        /// <summary>
        /// Дата и время начала срока подачи заявок
        /// </summary>
        [CanBeNull]
        public DateTime? ДатаВремяНачалаПодачиЗаявокLocal { get; set; }

        /// <summary>
        /// Дата и время окончания срока подачи заявок
        /// </summary>
        [CanBeNull]
        public DateTime? ДатаВремяОкончанияПодачиЗаявокLocal { get; set; }
        
        /// <summary>
        /// Предоставление разъяснений документации
        /// </summary>
        [CanBeNull]
        public ПредоставлениеРазъясненийДокументации ПредоставлениеРазъясненийДокументации { get; set; }

        /// <summary>
        /// Место подачи заявок
        /// </summary>
        [CanBeNull]
        public string МестоПодачиЗаявок { get; set; }

        /// <summary>
        /// Порядок подачи заявок
        /// </summary>
        [CanBeNull]
        public string ПорядокПодачиЗаявок { get; set; }

        /// <summary>
        /// Информация о подаче заявок
        /// </summary>
        [CanBeNull]
        public string ИнформацияОПодаче { get; set; }

        /// <summary>
        /// Информация о возможности одностороннего отказа от исполнения контракта
        /// </summary>
        [CanBeNull]
        public string ИнфОВозможностиОдностороннегоОтказа { get; set; }

        /// <summary>
        /// Конкурс согласно части 19 статьи 48
        /// </summary>
        [CanBeNull]
        public bool? КонкурсЧ19Ст48 { get; set; }

        /// <summary>
        /// Доп. информация о заключении контракта
        /// </summary>
        [CanBeNull]
        public string ДопИнфОЗаключенииКонтракта { get; set; }

        /// <summary>
        /// Вскрытие окончательных предложений участников
        /// </summary>
        [CanBeNull]
        public ВскрытиеОкончательныхПредложений ВскрытиеОкончательныхПредложений { get; set; }

        /// <summary>
        /// Информация запроса котировок (более детально)
        /// </summary>
        [CanBeNull]
        public ИнформацияПоЗапросуКотировок ИнформацияПоЗапросуКотировок { get; set; }

        /// <summary>
        /// Предквалификационный отбор
        /// </summary>
        [CanBeNull]
        public ПредквалификационныйОтбор ПредквалификационныйОтбор { get; set; }

        /// <summary>
        /// Информация о рассмотрении заявок на участие
        /// </summary>
        [NotNull]
        public РассмотрениеЗаявок РассмотрениеЗаявок { get; set; } = new РассмотрениеЗаявок();

        /// <summary>
        /// Информация о проведении электронного аукциона
        /// </summary>
        [NotNull]
        public ПроведениеАукциона ПроведениеАукциона { get; set; } = new ПроведениеАукциона();

        /// <summary>
        /// Always returns an empty result with no errors.
        /// </summary>
        [NotNull]
        public Mirivex.Clr.Standard.ValidationResult Validate()
        {
            var res = new Mirivex.Clr.Standard.ValidationResult();
            return res;
        }

        /// <summary>
        /// Recreates ПроведениеАукциона if it was set to null, then returns it, so callers always
        /// get an instance.
        /// </summary>
        public ПроведениеАукциона EnsureПроведениеАукциона()
        {
            return ПроведениеАукциона ?? (ПроведениеАукциона = new ПроведениеАукциона());
        }
    }

    /// <summary>
    /// Информация запроса котировок (более детально)
    /// </summary>
    public class ИнформацияПоЗапросуКотировок
    {
        /// <summary>
        /// Форма подачи котировочных заявок
        /// </summary>
        [CanBeNull]
        public string ФормаКотировочныхЗаявок { get; set; }

        /// <summary>
        /// Срок заключения контракта по результатам процедуры определения поставщика
        /// </summary>
        [CanBeNull]
        public string СрокЗаключенияКонтракта { get; set; }

        /// <summary>
        /// Условия признания победителя уклонившимся от заключения Контракта
        /// </summary>
        [CanBeNull]
        public string УсловияПризнанияПобедителяУклонившимся { get; set; }
    }

    /// <summary>
    /// Prequalification selection. Both fields may be null.
    /// </summary>
    public class ПредквалификационныйОтбор
    {
        [CanBeNull]
        public DateTime? ДатаUtc { get; set; }

        [CanBeNull]
        public string Место { get; set; }
    }
}
