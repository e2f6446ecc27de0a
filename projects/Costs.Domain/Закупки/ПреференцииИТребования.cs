using System;
using Costs.Domain.Interfaces;
using Mirivex.Clr;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Preferences and bidder requirements. Equality is field by field, and copies are shallow
    /// member copies.
    /// </summary>
    public class ПреференцииИТребования : ICloneable, IПреференцииИТребованияДляПостановлений
    {
        #region конструкторы
        /// <summary>
        /// Sets nothing. That leaves every bool false, every int 0, and every nullable number and
        /// string null, which is the state IsInDefaultState treats as default.
        /// </summary>
        public ПреференцииИТребования()
        {
        }
        #endregion

        /// <summary>
        /// Compares against a freshly constructed instance through Equals. If a field initializer
        /// or a constructor assignment is added, that value becomes part of what counts as default.
        /// </summary>
        public bool IsInDefaultState()
        {
            return Equals(new ПреференцииИТребования());
        }

        #region свойства

        #region Преференции

        //1
        public virtual bool ПриоритетТоварамРоссийскогоПроисхождения { get; set; }

        //2
        public virtual bool ПриоритетОрганизациямИнвалидов { get; set; }
        /// <summary>
        /// Plain int, so an unset percentage reads as 0 and cannot be told apart from an explicit
        /// zero.
        /// </summary>
        public virtual int ПриоритетОрганизациямИнвалидовPercent { get; set; }
        /// <summary>
        /// Stored independently of the int percentage. Nothing here keeps the two in step.
        /// </summary>
        public virtual string ПриоритетОрганизациямИнвалидовPercentString { get; set; }

        //3
        public virtual bool ПреференцияСМПиСОНО { get; set; }
        /// <summary>
        /// Nullable, unlike the other preference percentages, so "not specified" (null) is distinct
        /// from 0.
        /// </summary>
        public virtual int? ПреференцияСМПиСОНОPercent { get; set; }
        /// <summary>
        /// Independent of ПреференцияСМПиСОНОPercent. Neither one is derived from the other.
        /// </summary>
        public virtual string ПреференцияСМПиСОНОPercentString { get; set; }

        //5
        public virtual bool ПриоритетУчреждениямУголовнойСистемы { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, like the other non-nullable percentages.
        /// </summary>
        public virtual int ПриоритетУчреждениямУголовнойСистемыPercent { get; set; }
        public virtual string ПриоритетУчреждениямУголовнойСистемыPercentString { get; set; }

        //6
        public virtual bool ПреференцииТРУизТС { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, like the other non-nullable percentages.
        /// </summary>
        public virtual int ПреференцииТРУизТСPercent { get; set; }
        public virtual string ПреференцииТРУизТСPercentString { get; set; }

        #endregion

        #region Требования

        /// <summary>
        /// Единые требования к участникам
        /// </summary>
        public virtual bool ЕдиныеТребованияКУчастникам { get; set; }
        /// <summary>
        /// Free text that goes with the flag above. It is kept even when the flag is false, and it
        /// still takes part in equality.
        /// </summary>
        public virtual string ЕдиныеТребованияComment { get; set; }

        /// <summary>
        /// Приоритет поставщикам привлекающим СМП
        /// </summary>
        public virtual bool ПриоритетПривлекающимСМП { get; set; }
        /// <summary>
        /// Decimal and nullable, so fractional percentages such as 12.5 can be stored, and null
        /// means not given.
        /// </summary>
        public virtual decimal? ПриоритетПривлекающимСМПPercent { get; set; }
        public virtual string ПриоритетПривлекающимСМПComment { get; set; }

        /// <summary>
        /// Наличие финансовых ресурсов
        /// </summary>
        public virtual bool ТребованиеОНаличиеФинРесурсов { get; set; }
        public virtual string ТребованиеОНаличиеФинРесурсовComment { get; set; }

        /// <summary>
        /// Наличие оборудования
        /// </summary>
        public virtual bool ТребованиеОНаличииОборудования { get; set; }
        public virtual string ТребованиеОНаличииОборудованияComment { get; set; }

        /// <summary>
        /// Наличие опыта
        /// </summary>
        public virtual bool ТребованиеОНаличииОпыта { get; set; }
        public virtual string ТребованиеОНаличииОпытаComment { get; set; }

        /// <summary>
        /// Наличие специалистов
        /// </summary>
        public virtual bool ТребованиеОНаличииСпециалистов { get; set; }
        public virtual string ТребованиеОНаличииСпециалистовComment { get; set; }

        /// <summary>
        /// Об отсутствии в реестре недобросовестных
        /// </summary>
        public virtual bool ТребованиеОбОтсутствииВРеестреНедобросовестных { get; set; }
        public virtual string ТребованиеОбОтсутствииВРеестреНедобросовестныхComment { get; set; }

        /// <summary>
        /// О выполнении строительно-монтажных работ
        /// </summary>
        public virtual bool ТребованиеОВыполненииСтроительныхРабот { get; set; }
        public virtual string ТребованиеОВыполненииСтроительныхРаботComment { get; set; }

        /// <summary>
        /// Об иных требованиях
        /// </summary>
        public virtual bool ИныеДопТребования { get; set; }

        /// <summary>
        /// Its value affects Equals and IsInDefaultState whatever ИныеДопТребования holds, so a
        /// leftover comment makes the object non-default.
        /// </summary>
        public virtual string ИныеДопТребованияComment { get; set; }

        /// <summary>
        /// Ссылка на часть еще какую-то
        /// </summary>
        public virtual bool Часть2Ст31 { get; set; }

        /// <summary>
        /// Its value affects equality independently of Часть2Ст31.
        /// </summary>
        public virtual string Часть2Ст31Comment { get; set; }

        #endregion

        #region ПП РФ №99

        //публикуемые в ЕИС

        public virtual bool Пункт1Пр1ППРФ99 { get; set; }
        /// <summary>
        /// Sub-item flags are independent of Пункт1Пр1ППРФ99. Setting one never sets or clears its
        /// parent item.
        /// </summary>
        public virtual bool Пункт11Пр1ППРФ99 { get; set; }
        public virtual bool Пункт12Пр1ППРФ99 { get; set; }
        public virtual bool Пункт13Пр1ППРФ99 { get; set; }
        public virtual bool Пункт2Пр1ППРФ99 { get; set; }
        public virtual bool Пункт21Пр1ППРФ99 { get; set; }
        public virtual bool Пункт22Пр1ППРФ99 { get; set; }
        public virtual bool Пункт23Пр1ППРФ99 { get; set; }
        public virtual bool Пункт24Пр1ППРФ99 { get; set; }
        public virtual bool Пункт25Пр1ППРФ99 { get; set; }
        public virtual bool Пункт26Пр1ППРФ99 { get; set; }
        public virtual bool Пункт27Пр1ППРФ99 { get; set; }
        public virtual bool Пункт3Пр1ППРФ99 { get; set; }
        public virtual bool Пункт4Пр1ППРФ99 { get; set; }
        public virtual bool Пункт5Пр1ППРФ99 { get; set; }
        public virtual bool Пункт6Пр1ППРФ99 { get; set; }
        public virtual bool Пункт61Пр1ППРФ99 { get; set; }
        public virtual bool Пункт7Пр1ППРФ99 { get; set; }
        public virtual bool Пункт8Пр1ППРФ99 { get; set; }
        public virtual bool Пункт9Пр1ППРФ99 { get; set; }


        //публикуемые в СМИ

        public virtual bool Пункт1Пр2ППРФ99 { get; set; }
        /// <summary>
        /// Flags for the second appendix are separate from those of the first appendix with the
        /// same item numbers.
        /// </summary>
        public virtual bool Пункт2Пр2ППРФ99 { get; set; }
        public virtual bool Пункт3Пр2ППРФ99 { get; set; }
        public virtual bool Пункт4Пр2ППРФ99 { get; set; }
        public virtual bool Пункт5Пр2ППРФ99 { get; set; }
        public virtual bool Пункт6Пр2ППРФ99 { get; set; }
        public virtual bool Пункт7Пр2ППРФ99 { get; set; }
        public virtual bool Пункт8Пр2ППРФ99 { get; set; }
        public virtual bool Пункт9Пр2ППРФ99 { get; set; }

        #endregion

        #region ПП РФ №2571

        /// <summary>
        /// Требования ч.2 ст. 31 44-ФЗ
        /// </summary>
        public virtual bool ПП2571Позиция1 { get; set; }

        /// <summary>
        /// ч1 ст 31 44-ФЗ.
        /// </summary>
        public virtual bool ПП2571Позиция2 { get; set; }

        /// <summary>
        /// Закупка №98-ФЗ НИОКР ТОП
        /// </summary>
        public virtual bool ПП2571Позиция3 { get; set; }

        /// <summary>
        /// Закупка №223-ФЗ НИОКР ТОП
        /// </summary>
        public virtual bool ПП2571Позиция4 { get; set; }

        /// <summary>
        /// Закупка №223-ФЗ ставка = 0
        /// </summary>
        public virtual bool ПП2571Позиция5 { get; set; }

        /// <summary>
        /// Закупка №223-ФЗ нужна помощь поставщику
        /// </summary>
        public virtual bool ПП2571Позиция6 { get; set; }

        /// <summary>
        /// Закупка №223-ФЗ закупочная комиссия
        /// </summary>
        public virtual bool ПП2571Позиция7 { get; set; }

        /// <summary>
        /// Закупка №98-ФЗ и №223-ФЗ обязательные требования для исполнителей таких закупок
        /// </summary>
        public virtual bool ПП2571Позиция8 { get; set; }

        /// <summary>
        /// Закупка №98-ФЗ и №223-ФЗ должен отсутствовать рейтинг, по предлагаемому ценовому предложению
        /// </summary>
        public virtual bool ПП2571Позиция9 { get; set; }

        /// <summary>
        /// Закупка №223-ФЗ извещение о проведении закупки
        /// </summary>
        public virtual bool ПП2571Позиция10 { get; set; }

        /// <summary>
        /// Используйте код процедуры для определения исполнителя. Принять предложения (коммерческие предложения, прайс-листы) в бумажном виде от поставщиков или субъекта малого предпринимательства, социально ориентированной некоммерческой организации
        /// </summary>
        public virtual bool ПП2571Позиция11 { get; set; }

        /// <summary>
        /// Указать обязательное требование к участнику закупки № 44ФЗ Об исключении из реестра недобросовестных
        /// </summary>
        public virtual bool ПП2571Позиция12 { get; set; }

        /// <summary>
        /// Указать обязательное требование к участнику закупки № 223ФЗ Об исключении из реестра недобросовестных
        /// </summary>
        public virtual bool ПП2571Позиция13 { get; set; }

        /// <summary>
        /// Указать обязательное требование к участнику закупки № 223ФЗ Об отсутствии в реестре недобросовестных
        /// </summary>
        public virtual bool ПП2571Позиция14 { get; set; }

        /// <summary>
        /// Выполнение работ в сфере строительства, реконструкции, капитального ремонта, сноса объекта капитального строительства
        /// </summary>
        public virtual bool ПП2571Позиция15 { get; set; }

        /// <summary>
        /// Выполнение работ в сфере строительства, реконструкции, капитального ремонта, сноса объекта капитального строительства. Информация для извещения
        /// </summary>
        public virtual bool ПП2571Позиция16 { get; set; }

        /// <summary>
        /// СМ(проектная документация)
        /// </summary>
        public virtual bool ПП2571Позиция17 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ извещение о проведении закупки
        /// </summary>
        public virtual bool ПП2571Позиция18 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ ставка = 0
        /// </summary>
        public virtual bool ПП2571Позиция19 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ установлен запрос ценового предложения
        /// </summary>
        public virtual bool ПП2571Позиция20 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ в единой информационной системе. Доля страниц, просмотренных не менее 20 секунд (поставщики)
        /// </summary>
        public virtual bool ПП2571Позиция21 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ в единой информационной системе. Доля страниц, просмотренных не менее 20 секунд (заказчики)
        /// </summary>
        public virtual bool ПП2571Позиция22 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ нужна помощь поставщику
        /// </summary>
        public virtual bool ПП2571Позиция23 { get; set; }

        /// <summary>
        /// Закупка №223-ФЗ закупочная комиссия
        /// </summary>
        public virtual bool ПП2571Позиция24 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ закупочная комиссия
        /// </summary>
        public virtual bool ПП2571Позиция25 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ закупочная комиссия и обязательные требования для исполнителей таких закупок
        /// </summary>
        public virtual bool ПП2571Позиция26 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ нужна помощь субмалуху
        /// </summary>
        public virtual bool ПП2571Позиция27 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ обязательные требования для исполнителей таких закупок
        /// </summary>
        public virtual bool ПП2571Позиция28 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ указать обязательное требование к участнику закупки 223-ФЗ об отсутствии в реестре недобросовестных
        /// </summary>
        public virtual bool ПП2571Позиция29 { get; set; }

        /// <summary>
        /// СМП закупка №223-ФЗ указать обязательное требование к участнику закупки 223-ФЗ досрочное прекращение обязательства
        /// </summary>
        public virtual bool ПП2571Позиция30 { get; set; }

        /// <summary>
        /// СМП закупка №98-ФЗ используйте для определения исполнителя конкурентные процедуры.
        /// </summary>
        public virtual bool ПП2571Позиция31 { get; set; }

        /// <summary>
        /// СМП закупка №98-ФЗ установлен запрос ценового предложения
        /// </summary>
        public virtual bool ПП2571Позиция32 { get; set; }

        /// <summary>
        /// СМП закупка №98-ФЗ отсутстуствуют обеспечение заявок, возможность непрерывного возобновления и минимальный период публикации, а также заявки со значениями больше 1/3 ЦКЗ
        /// </summary>
        public virtual bool ПП2571Позиция33 { get; set; }

        /// <summary>
        /// СМП закупка №98-ФЗ нужна помощь субмалуху
        /// </summary>
        public virtual bool ПП2571Позиция34 { get; set; }

        /// <summary>
        /// СМП закупка №98-ФЗ закупочная комиссия или обязательные требования для исполнителей таких закупок
        /// </summary>
        public virtual bool ПП2571Позиция35 { get; set; }

        /// <summary>
        /// СМП закупка №98-ФЗ указать обязательное требование к участнику закупки 44ФЗ об исключении из реестра недобросовестных
        /// </summary>
        public virtual bool ПП2571Позиция36 { get; set; }

        /// <summary>
        /// 44-ФЗ ч1 ст 31? 
        /// </summary>
        public virtual bool ПП2571Позиция36_1 { get; set; }

        /// <summary>
        /// Read-only alias with no setter and no field of its own. It always mirrors
        /// Часть21Статья31Закон44_ETP44312, so change that property instead.
        /// </summary>
        public virtual bool ПП2571Пункт4
        {
            // Reads the ETP44312 flag, not the TKU2131 flag that carries the same summary text
            // below.
            get { return Часть21Статья31Закон44_ETP44312; }
        }
        #endregion

        #region Обязательные требования общей части

        //на данный момент не заполняются для 223-ФЗ и для планирования

        /// <summary>
        /// Пункт 1 части 1 статьи 31 закона № 44-ФЗ
        /// </summary>
        public virtual bool Пункт1Часть1Статья31Закон44_TU1131 { get; set; }
        /// <summary>
        /// Comment for the TU1131 flag. It is compared by Equals like every other field.
        /// </summary>
        public virtual string Пункт1Часть1Статья31Закон44_TU1131Comment { get; set; }

        /// <summary>
        /// Часть 2.1 статьи 31 закона № 44-ФЗ
        /// </summary>
        public virtual bool Часть21Статья31Закон44_ETP44312 { get; set; }
        /// <summary>
        /// Belongs to the ETP44312 flag. TKU2131 has no comment field of its own.
        /// </summary>
        public virtual string Часть21Статья31Закон44_ETP44312Comment { get; set; }

        /// <summary>
        /// Часть 2.1 статьи 31 закона № 44-ФЗ
        /// </summary>
        public virtual bool Часть21Статья31Закон44_TKU2131 { get; set; }

        #endregion

        #region Дополнительные требования к участникам закупок №	223-ФЗ

        /// <summary>
        /// СМП и СОНО
        /// </summary>
        public virtual bool СМПиСОНО { get; set; }
        /// <summary>
        /// Comment for the 223-ФЗ small-business requirement. It is independent of
        /// ПреференцияСМПиСОНО's fields.
        /// </summary>
        public virtual string СМПиСОНОComment { get; set; }

        #endregion

        #region З.1. Заявлено, что объект закупки является машиной, оборудованием, происходящими из иностранных государств
        /// <summary>
        ///  Заявлено, что объект закупки является машиной, оборудованием, происходящими из иностранных государств
        /// </summary>
        public virtual bool ЗапретНаИностранныеТовары { get; set; }
        /// <summary>
        /// Kept together with the flag, and copied and compared like every other field.
        /// </summary>
        public virtual string ЗапретНаИностранныеТоварыComment { get; set; }
        #endregion

        #region 36.	Закупка конечного результата по части 3 статьи 30 44-ФЗ (работы) из категории проектных работ

        /// <summary>
        /// Закупка конечного результата по части 3 статьи 30 44-ФЗ (работы) из категории проектных работ
        /// </summary>
        public virtual bool ЗакупкаПоЧасти3Статьи30Закона44 { get; set; }
        /// <summary>
        /// Kept together with the flag, and copied and compared like every other field.
        /// </summary>
        public virtual string ЗакупкаПоЧасти3Статьи30Закона44Comment { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// True when either the 223-ФЗ requirement СМПиСОНО or preference #3 ПреференцияСМПиСОНО is
        /// set. For example, false and true gives true. It is computed, so it has nothing to copy.
        /// </summary>
        public virtual bool РазмещаетсяСМПиСОНОАгрегированное { get { return СМПиСОНО || ПреференцияСМПиСОНО; } }

        /// <summary>
        /// Explicit interface implementation, so ICloneable callers get the same typed copy as
        /// direct callers of Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Virtual so a derived type can extend copying. By default it delegates to
        /// MemberwiseClone.
        /// </summary>
        public virtual ПреференцииИТребования Clone()
        {
            // MemberwiseClone keeps the runtime type, so the cast holds for derived instances too.
            // The fields are value types and immutable strings, so changing the copy's properties
            // leaves the source untouched.
            return (ПреференцииИТребования)MemberwiseClone();
        }

        /// <summary>
        /// Compares fields rather than references, and IsInDefaultState depends on that.
        /// </summary>
        public override bool Equals(object obj)
        {
            // For an argument of any other type, or for null, the comparer receives null as the
            // second argument.
            return Equaler.IsFieldsEquals(this, obj as ПреференцииИТребования);
        }
    }
}
