namespace Mirivex.Skp.Standard
{
    public interface IЭтапСкп
    {
        /// <summary>
        /// Порядковый номер этапа, 0 базовый
        /// </summary>
        int Id { get; }
        /// <summary>
        /// Дата по которой идет расчет по нему считают другие этапы или пользователь
        /// </summary>
        IДатаРасчетаРедактируемая ВыбраннаяДата { get; }
        /// <summary>
        /// The setter replaces the whole bound object, while ВыбраннаяДата has no setter and is
        /// edited through its own type.
        /// </summary>
        IДатаРасчетаТолькоДляЧтения ДатаС { get; set; }
        IДатаРасчетаТолькоДляЧтения ДатаДо { get; set; }
        /// <summary>
        /// Проверяем существует ли сейчас выбранная дата.
        /// </summary>
        bool ВыбраннаяДатаСуществует { get; }
        /// <summary>
        /// Проверяем не меньше ли выбранная дата, начала диапазона
        /// </summary>
        bool ВыбраннаяДатаМеньшеДатыС { get; }
        /// <summary>
        /// Проверяем не больше ли выбранная дата, конца диапазона
        /// </summary>
        bool ВыбраннаяДатаБольшеДатыДо { get; }
        /// <summary>
        /// Проверяем не больше ли дата С конца диапазона
        /// </summary>
        bool ДатаСБольшеДатыДо { get; }
        string ДатаСБольшеДатыДоТекстОшибки { get; }
        /// <summary>
        /// Отображаемое имя этапа
        /// </summary>
        string Наименование { get; }
        /// <summary>
        /// Будет этот этап показан на форме или нет.
        /// </summary>
        System.Func<bool> Видимый { get; set; }
        /// <summary>
        /// Текст ошибки если она произойдет
        /// </summary>
        string ТекстОшибки { get; }
        /// <summary>
        /// Произошла ли ошибка при расчете?
        /// </summary>
        bool ФактОшибки { get; }
        /// <summary>
        /// Обоснование расчета. Ссылка на статью из закона или иной обосновывающий документ.
        /// </summary>
        string ЦитатаИзЗакона { get; }
        string СообщениеЕслиДиапазонДатПуст { get; set; }
        bool СбрасыватьДатуПриРасчете { get; set; }
        /// <summary>
        /// The visited-stages list defaults to null, so callers may omit it and an implementation
        /// has to accept null as well as a list.
        /// </summary>
        void Расчитать(IЭтапСкп измененныйЭтап, System.Collections.Generic.List<IЭтапСкп> пройденныеЭтапы = null);
        void ЗадатьАлгоритмРасчета(System.Action<ЭтапBuilder> builder);
        bool СкрыватьПодсказку { get; set; }
    }

    /// <summary>
    /// ВыбраннаяДата is 0 and is therefore the default. The three members match a stage's
    /// ВыбраннаяДата, ДатаС and ДатаДо.
    /// </summary>
    public enum ДатаОтКоторойРасчитываем
    {
        ВыбраннаяДата,
        ДатаНачала,
        ДатаКонца
    }

    public interface IЗависимостьДатыРасчета
    {
        ДатаОтКоторойРасчитываем ДатаОтКоторойРасчитываем { get; }
        ВидыОбновленияДат ВидОбновленияДаты { get; }
        /// <summary>
        /// Рабочие is 0, so an unset day type means working days.
        /// </summary>
        ТипДней ТипДней { get; }
        /// <summary>
        /// Переносить ли к ближайшему рабочему дню?
        /// </summary>
        bool ПеренестиНаБлижайшийРабочий { get; }
        int КоличествоДней { get; }
        /// <summary>
        /// Обоснование для расчета. Может указываться ссылка на источник.
        /// </summary>
        string ЦитатаИзЗакона { get; }
        string ТекстДляЗависимогоЭтапа { get; }
        IЭтапСкп ВходнойЭтап { get; }
        /// <summary>
        /// This is a delegate rather than a flag, so the condition is evaluated on each call and
        /// can follow the current state. It is settable and may be null.
        /// </summary>
        System.Func<bool> УсловиеПрименения { get; set;  }
        /// <summary>
        /// The result is nullable, so every caller must handle a rule that yields no date.
        /// </summary>
        System.Nullable<System.DateTime> Рассчитать();
    }
    /// <summary>
    /// НеРанееЧемЧерез is 0, so an unset value reads as this kind.
    /// </summary>
    public enum ВидыОбновленияДат
    {
        /// <summary>
        /// Не раньше чем через
        /// </summary>
        НеРанееЧемЧерез,
        /// <summary>
        /// Начиная с
        /// </summary>
        НачинаяС,
        /// <summary>
        /// Не позднее 
        /// </summary>
        НеПозднее,
        /// <summary>
        /// Не позднее через
        /// </summary>
        НеПозднееЧемЧерез,
        /// <summary>
        /// Не позднее чем за
        /// </summary>
        НеПозднееЧемЗа,
        /// <summary>
        /// Не позднее чем за дату начала срока предоставления конкурсной документации или проекта контракта в случае, если извещением о проведении конкурса не предусмотрена конкурсная документация. Но со сдвигом в сторону конца календаря
        /// </summary>
        НеПозднееЧемЗаСоСдвигомВперед,
        /// <summary>
        /// в течение
        /// </summary>
        ВТечение,
        /// <summary>
        /// Не может превышать
        /// </summary>
        НеМожетПревышать
    }

    /// <summary>
    /// НеУказано = 0 is the default value of this enum. The last member has no explicit value and
    /// follows 2, so it gets 3.
    /// </summary>
    public enum СмещениеДатыВДиапазоне
    {
        /// <summary>
        /// Не указано ничего
        /// </summary>
        НеУказано = 0,
        /// <summary>
        /// Смещение устанавливать от начала диапазона
        /// </summary>
        НачалоДиапазона = 1,
        /// <summary>
        /// Смещение устанавливать от конца диапазона
        /// </summary>
        КонецДиапазона = 2,
        /// <summary>
        /// Не от начала диапазона а начинать с нескольких дней
        /// </summary>
        НаНесколькоДнейВпередОтНачалаДиапазона
    }
    /// <summary>
    /// Способы вычисления типа дней
    /// </summary>
    public enum ТипДней
    {
        /// <summary>
        /// Рабочие дни. То есть если попадет на выходной то переносится на следующий рабочий день.
        /// </summary>
        Рабочие,
        /// <summary>
        /// Календарные дни. Если попадет на выходной то никаких переносов.
        /// </summary>
        Календарные
    }

    public enum ВидРасчета
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting or reordering a
        /// kind shifts the number of every later member. Add new kinds only at the end.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Электронный аукцион (до 300 млн. руб.) (Устарело)")]
        ЭлектронныйАукционДо300Млн,
        [Mirivex.Clr.Standard.Description("Электронный аукцион (от 300 млн. руб.) (Устарело)")]
        ЭлектронныйАукционОт300Млн,
        [Mirivex.Clr.Standard.Description("Открытый конкурс электронный (до 1 млн. рублей) (Устарело)")]
        ОткрытыйКонкурсЭлектронныйДо1Млн,
        [Mirivex.Clr.Standard.Description("Открытый конкурс электронный (от 1 млн. рублей) (Устарело)")]
        ОткрытыйКонкурсЭлектронныйОт1Млн,
        [Mirivex.Clr.Standard.Description("Открытый конкурс электронный на строительные работы (Устарело)")]
        ОткрытыйКонкурсЭлектронныйНаСтроительныеРаботы,
        [Mirivex.Clr.Standard.Description("Запрос предложений электронный (Устарело)")]
        ЗапросПредложенийЭлектронный,
        [Mirivex.Clr.Standard.Description("Запрос котировок электронный (до 10 млн.руб) (Устарело)")]
        ЗапросКотировокЭлектронный,
        [Mirivex.Clr.Standard.Description("Электронный аукцион по строительству и кап.ремонту (Устарело)")]
        ЭлектронныйАукционПоСтроительству,
        /// <summary>
        /// The V2 kinds are separate members from the kinds whose description ends in (Устарело).
        /// The older members keep their own values.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Запрос котировок электронный (до 10 млн.руб)")]
        ЗапросКотировокЭлектронныйV2,
        [Mirivex.Clr.Standard.Description("Электронный аукцион (до 300 млн. руб.)")]
        ЭлектронныйАукционДо300МлнV2,
        [Mirivex.Clr.Standard.Description("Электронный аукцион (от 300 млн. руб.)")]
        ЭлектронныйАукционОт300МлнV2,
        [Mirivex.Clr.Standard.Description("Электронный аукцион по строительству и кап.ремонту")]
        ЭлектронныйАукционПоСтроительствуV2,
        [Mirivex.Clr.Standard.Description("Электронный конкурс")]
        ЭлектронныйКонкурс,
        [Mirivex.Clr.Standard.Description("Электронный конкурс культурное наследие и НИОКР")]
        ЭлектронныйКонкурсКультура,
        [Mirivex.Clr.Standard.Description("Электронный конкурс ч.19.ст.48")]
        ЭлектронныйКонкурсЧ19Ст48,
        [Mirivex.Clr.Standard.Description("Закрытый электронный аукцион")]
        ЗакрытыйЭлектронныйАукцион,
        [Mirivex.Clr.Standard.Description("Закупка у ед.поставщика по ч. 12 ст. 93 (до 5 млн. руб.)")]
        ЗакупкаУЕдПоставщикаЧ12Ст93До5Млн,
        [Mirivex.Clr.Standard.Description("Аукцион")]
        Аукцион223ФЗ,
        [Mirivex.Clr.Standard.Description("Аукцион МСП с НМЦД > 30 млн. руб.")]
        АукционМСПОт30Млн223ФЗ,
        [Mirivex.Clr.Standard.Description("Аукцион МСП с НМЦД ≤ 30 млн. руб.")]
        АукционМСПДо30Млн223ФЗ,
        [Mirivex.Clr.Standard.Description("Конкурс")]
        Конкурс223ФЗ,
        [Mirivex.Clr.Standard.Description("Конкурс МСП с НМЦД > 30 млн. руб.")]
        КонкурсМСПОт30Млн223ФЗ,
        [Mirivex.Clr.Standard.Description("Конкурс МСП с НМЦД ≤ 30 млн. руб.")]
        КонкурсМСПДо30Млн223ФЗ,
        [Mirivex.Clr.Standard.Description("Запрос котировок")]
        ЗапросКотировок223ФЗ,
        [Mirivex.Clr.Standard.Description("Запрос котировок МСП в электронной форме (до 7 млн. руб)")]
        ЗапросКотировокМСПДо7Млн223ФЗ,
        [Mirivex.Clr.Standard.Description("Расторжение контракта в связи с односторонним отказом заказчика от его исполнения (для электронных процедур)")]
        РасторжениеКонтрактаВСвязиСОдностороннимОтказом,
        [Mirivex.Clr.Standard.Description("Запрос предложений")]
        ЗапросПредложений223ФЗ,
        [Mirivex.Clr.Standard.Description("Запрос предложений в электронной форме МСП (до 15 млн. руб)")]
        ЗапросПредложенийМСП223ФЗ,
        [Mirivex.Clr.Standard.Description("Конкурс 2223")]
        Конкурс2223,
        [Mirivex.Clr.Standard.Description("Конкурс 2223 части ст.48")]
        Конкурс2223ЧястиСт48,
        [Mirivex.Clr.Standard.Description("ЗС по ч.5 ч.2")]
        ЗсПо5Ч2,
        [Mirivex.Clr.Standard.Description("Электронный аукцион (до 300 млн. руб.) 1202001 4433 0000")]
        ЭлектронныйАукционДо300Млн_1202001_4433_0000,
        [Mirivex.Clr.Standard.Description("Электронный аукцион (от 300 млн. руб.) 1202002 4433 0000")]
        ЭлектронныйАукционОт300Млн_1202002_4433_0000,
        [Mirivex.Clr.Standard.Description("Запрос котировок в электронной форме 1201001 3430 0000")]
        ЗапросКотировокВЭлектроннойФорме_1201001_3430_0000,
        [Mirivex.Clr.Standard.Description("Электронный аукцион по строительству 1203001 4462 0000")]
        ЭлектронныйАукционПоСтроительству_1203001_4462_0000,
    }

    public interface IРасчетСкп
    {
        /// <summary>
        /// Выносим в отдельное свойство а то слишком много повторений: _Калькулятор.Наименование
        /// </summary>
        string Название { get; }
        ВидРасчета ВидРасчета { get; }
        System.Collections.Generic.IList<IЭтапСкп> GetЭтапыПоПорядку();
        void РассчитатьСБлижайшейДаты();
        /// <summary>
        /// This takes the changed stage, like the first parameter of Расчитать on a stage.
        /// </summary>
        void РассчитатьИзменения(IЭтапСкп измененныйЭтап);
    }
}
