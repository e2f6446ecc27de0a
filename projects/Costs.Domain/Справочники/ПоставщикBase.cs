/*
 * Models a supplier record: registration and tax identifiers, addresses, contact data, region and
 * status booleans. It also holds the logic for displaying, filtering, validating, copying and
 * merging such records. Display text comes from ToString, which Caption reuses, while SearchText
 * and КраткоеИлиПолноеНаименование build strings from the name and tax-code fields. The status
 * booleans round-trip through the СтатусПоставщикаFlags bit set and can be reduced to a single
 * СтатусПоставщика. For deduplication, NeedMerge and Conflicts compare two records field by field
 * through the shared propGetters list and CompareProp. MergeTo then fills only the target's empty
 * fields, whereas CopyWithoutIdTo overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Справочники
{
    /// <summary>
    /// Поставщик.
    /// </summary>
    public class ПоставщикBase : VersionedEntityImpl, IValidable, ICopyFactory<Поставщик>
    {
        /// <summary>
        /// Пустой конструктор
        /// </summary>
        public ПоставщикBase()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="наименование"></param>
        public ПоставщикBase(string наименование) : this()
        {
            // A null name is stored as an empty string, the same normalisation the Наименование
            // setter applies.
            _наименование = наименование ?? "";
        }

        /// <summary>
        /// Текст для поиска 
        /// </summary>
        public virtual string SearchText => this.КраткоеИлиПолноеНаименование + " " + this.ИНН + " " + this.КПП;

        /// <summary>
        /// Отображаемое название в списках для выбора
        /// </summary>
        public virtual string Caption => this.ToString();

        /// <summary>
        /// КраткоеИлиПолноеНаименование
        /// </summary>
        public virtual string КраткоеИлиПолноеНаименование
        {
            get
            {
                // A short name with any non-whitespace character is returned as is, untrimmed.
                // Otherwise the full name is trimmed, so a blank short name with full name " Alpha
                // " gives "Alpha".
                var краткое = this.КраткоеНаименование;
                if (!string.IsNullOrWhiteSpace(краткое)) return краткое;
                return (this.Наименование ?? "").Trim();
            }
        }

        /// <summary>
        /// Организационноправовая форма
        /// </summary>
        public virtual string ОргПравоваяФормаКод { get; set; }
        public virtual bool Самозанятый { get; set; }
        public virtual string КппКрупнейшегоНалогоплательщика { get; set; }
        /// <summary>
        /// Страна
        /// </summary>
        public virtual ГосударствоПоставщика Страна { get; set; }
        /// <summary>
        /// Код страны в соответствии с ОКСМ (налоговый код если поставщик иностранный)
        /// </summary>
        public virtual string КодСтраны { get; set; }
        /// <summary>
        /// Код налогоплательщика в стране регистрации (только для иностранных поставщиков)
        /// </summary>
        public virtual string КодНалогоплательщикаВСтранеРегистрации { get; set; }
        /// <summary>
        /// Адрес в стране регистрации
        /// </summary>
        public virtual string АдресВСтранеРегистрации { get; set; }
        /// <summary>
        /// Email в стране регистрации
        /// </summary>
        public virtual string EmailВСтранеРегистрации { get; set; }
        /// <summary>
        /// Телефон в стране регистрации
        /// </summary>
        public virtual string ТелефонВСтранеРегистрации { get; set; }
        /// <summary>
        /// ТипОрганизации
        /// </summary>
        public virtual ТипОрганизацииПоставщика ТипОрганизации { get; set; }
        /// <summary>
        /// Индивидуальный предприниматель
        /// </summary>
        public virtual bool ИП { get; set; }
        /// <summary>
        /// Руководитель
        /// </summary>
        public virtual string Руководитель { get; set; }
        /// <summary>
        /// Юридический адрес (У иностранных поставщиков может отличаться от AdresMestaNahozhdenija).
        /// </summary>
        public virtual string Юр_адрес { get; set; }
        /// <summary>
        /// Адрес места нахождения
        /// </summary>
        public virtual string АдресМестаНахождения { get; set; }
        /// <summary>
        /// Краткое наименование
        /// </summary>
        public virtual string КраткоеНаименование { get; set; }

        /// <summary>
        /// Left null by the parameterless constructor, but the getter and setter both turn null
        /// into an empty string, so readers of Наименование never see null.
        /// </summary>
        private string _наименование;

        /// <summary>
        /// Полное наименование
        /// </summary>
        public virtual string Наименование
        {
            get { return _наименование ?? ""; }
            set { _наименование = value ?? ""; }
        }

        /// <summary>
        /// ОГРН
        /// </summary>
        public virtual string ОГРН { get; set; }
        /// <summary>
        /// ИНН
        /// </summary>
        public virtual string ИНН { get; set; }
        /// <summary>
        /// Учреждения уголовно-исполнительной системы
        /// </summary>
        public virtual bool УчреждениеУИС { get; set; }
        /// <summary>
        /// Организационная структура, в которой работают инвалиды, среди которых инвалиды составляют не менее пятидесяти процентов от среднесписочной численности работников
        /// </summary>
        public virtual bool ОрганизацияИнвалидов { get; set; }
        /// <summary>
        /// Микропредприятие
        /// </summary>
        public virtual bool? Микропредприятие { get; set; }
        /// <summary>
        /// Субъект малого предпринимательства
        /// </summary>
        public virtual bool СубъектМалогоПредпринимательства { get; set; }
        /// <summary>
        /// Субъект среднего предпринимательства
        /// </summary>
        public virtual bool СубъектСреднегоПредпринимательства { get; set; }
        /// <summary>
        /// Social Oriented Non-profit Organisation
        /// </summary>
        public virtual bool СОНО { get; set; }
        /// <summary>
        /// КПП
        /// </summary>
        public virtual string КПП { get; set; }
        /// <summary>
        /// Дата постановки на учет
        /// </summary>
        public virtual DateTime? ДатаПостановкиНаУчет { get; set; }
        /// <summary>
        /// Почтовый индекс
        /// </summary>
        public virtual string ПочтовыйИндекс { get; set; }
        /// <summary>
        /// Код ОКТМО
        /// </summary>
        public virtual string ОКТМО { get; set; }
        /// <summary>
        /// Код по Общероссийскому классификатору предприятий и организаций
        /// </summary>
        public virtual string ОКПО { get; set; }
        /// <summary>
        /// Код по Общероссийскому классификатору форм собственности
        /// </summary>
        public virtual string ОКФС { get; set; }

        private КонтактнаяИнформация _контактнаяИнформация;
        /// <summary>
        /// Контактная информация
        /// </summary>
        public virtual КонтактнаяИнформация КонтактнаяИнформация
        {
            // Created on first read, and again after null is assigned, so this getter never
            // returns null. CopyWithoutIdTo and MergeTo call methods on it without null checks.
            get
            {
                if (_контактнаяИнформация == null) _контактнаяИнформация = new КонтактнаяИнформация();
                return _контактнаяИнформация;
            }
            set { _контактнаяИнформация = value; }
        }

        /// <summary>
        /// Регион (регион регистрации налогоплательщика)
        /// </summary>
        public virtual ReadonlyСправочники.Регион Регион { get; set; }

        /// <summary>
        /// Вхождение поставщика в фильтр
        /// </summary>
        /// <param name="поставщик"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public virtual bool Подходит(ФильтрПоставщиков поставщик)
        {
            // Each filter checks one property. The СМП filter looks only at the small-business
            // flag, so a supplier marked only as medium-sized does not match it.
            switch (поставщик)
            {
                case ФильтрПоставщиков.Все: return true;
                case ФильтрПоставщиков.Инвалиды: return this.ОрганизацияИнвалидов;
                case ФильтрПоставщиков.Тюрьма: return this.УчреждениеУИС;
                case ФильтрПоставщиков.СМП: return this.СубъектМалогоПредпринимательства;
                case ФильтрПоставщиков.Физлица: return this.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо;
                default:
                    // A filter value without a case here throws, so adding a member to
                    // ФильтрПоставщиков requires a new case.
                    throw new ArgumentException("Не предусмотренный фильтр поставщиков");
            }
        }

        /// <summary>
        /// Проверка объекта
        /// </summary>
        /// <returns>Результат выполнения проверки</returns>
        public virtual ValidationResult Validate()
        {
            // Every check here adds a warning, never an error, so HasErrors on the result stays
            // false for any supplier.
            var vr = new ValidationResult();
            // Наименование is never null, so this check is true when the full name is "" and the
            // short name is null or "".
            if (string.IsNullOrEmpty(this.Наименование) && string.IsNullOrEmpty(this.КраткоеНаименование))
                vr.AddWarning("Не указано наименование поставщика");
            // Any Страна other than the enum's zero value combined with the prison-institution
            // flag draws a warning; the next check does the same for organisations of disabled
            // people.
            if (this.Страна != 0 && this.УчреждениеУИС)
                vr.AddWarning(
                    "Учреждения исправительной системы должны быть отечественными");
            if (this.Страна != 0 && this.ОрганизацияИнвалидов)
                vr.AddWarning(
                    "Организации инвалидов должны быть отечественными");
            // Each length check is skipped when its value is null. A 12-character ОКТМО or a
            // 7-character postal index each add one warning.
            if (this.КонтактнаяИнформация != null && this.КонтактнаяИнформация.Телефон != null &&
                this.КонтактнаяИнформация.Телефон.Length > 255)
                vr.AddWarning("Номер телефона должен быть не больше 255 символов");
            if (this.ОКТМО != null && this.ОКТМО.Length > 11)
                vr.AddWarning("ОКТМО должен быть не больше 11 символов");
            if (this.ПочтовыйИндекс != null && this.ПочтовыйИндекс.Length > 6)
                vr.AddWarning("Почтовый индекс должен быть не больше 6 символов");
            return vr;
        }

        /// <summary>
        /// Строковое представление объекта
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // IsNullOrEmpty is used here, so whitespace-only values do not count as empty and do
            // not lead to the "" result.
            if (string.IsNullOrEmpty(ИНН) && string.IsNullOrEmpty(КПП) && 
                string.IsNullOrEmpty(Наименование) && string.IsNullOrEmpty(КраткоеНаименование)) return "";
            // The short name comes first, then the full name, and last a text built from ИНН and
            // КПП, where a blank code is shown as "не указано".
            return КраткоеНаименование.IfNullOrWhiteSpace(Наименование.IfNullOrWhiteSpace(
                                     $"ИНН: '{ИНН.IfNullOrWhiteSpace("не указано")}', КПП: '{КПП.IfNullOrWhiteSpace("не указано")}'"));
        }

        /// <summary>
        /// создание копии объекта
        /// </summary>
        /// <returns></returns>
        public virtual Поставщик CreateCopy()
        {
            // The cast throws InvalidCastException when the clone is not a Поставщик.
            return (Поставщик)CloneWithoutId();
        }

        /// <summary>
        /// Статус поставщика в consts2018 ()
        /// </summary>
        public virtual СтатусПоставщикаFlags СтатусПоставщикаFlags
        {
            // Every flag that ApplyСтатусПоставщикаFlags sets is read here, so a round trip through
            // these two members keeps those properties.
            get
            {
                var status = СтатусПоставщикаFlags.None;
                if (СубъектМалогоПредпринимательства) status |= СтатусПоставщикаFlags.СМП;
                if (СубъектСреднегоПредпринимательства) status |= СтатусПоставщикаFlags.ССП;
                if (УчреждениеУИС) status |= СтатусПоставщикаFlags.УчреждениеИсправительнойСистемы;
                if (СОНО) status |= СтатусПоставщикаFlags.СОНО;
                if (ОрганизацияИнвалидов) status |= СтатусПоставщикаFlags.ОрганизацияИнвалидов;
                // A null Микропредприятие counts as false, so that flag is set only for an
                // explicit true.
                if (Микропредприятие.GetValueOrDefault()) status |= СтатусПоставщикаFlags.Микропредприятие;
                return status;
            }
        }

        /// <summary>
        /// Конвертация флагов
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static СтатусПоставщика? ConvertFlagsToСтатусПоставщика(СтатусПоставщикаFlags status)
        {
            // Only one status is returned, in this priority: small business, then СОНО, then
            // prison institution, then disabled organisation. For example, СМП | СОНО gives СМП. A
            // value holding only ССП or Микропредприятие gives null.
            if (status.HasFlag(СтатусПоставщикаFlags.СМП))
                return СтатусПоставщика.СМП;
            if (status.HasFlag(СтатусПоставщикаFlags.СОНО))
                return СтатусПоставщика.СОНО;
            if (status.HasFlag(СтатусПоставщикаFlags.УчреждениеИсправительнойСистемы))
                return СтатусПоставщика.УчреждениеИсправительнойСистемы;
            if (status.HasFlag(СтатусПоставщикаFlags.ОрганизацияИнвалидов))
                return СтатусПоставщика.ОрганизацияИнвалидов;
            return null;
        }

        /// <summary>
        /// Установка флагов
        /// </summary>
        /// <param name="статус"></param>
        public virtual void ApplyСтатусПоставщикаFlags(СтатусПоставщикаFlags статус)
        {
            // All six properties are overwritten, so any flag absent from статус clears its
            // property. Микропредприятие becomes false rather than null when its flag is absent.
            СубъектМалогоПредпринимательства = статус.HasFlag(СтатусПоставщикаFlags.СМП);
            СубъектСреднегоПредпринимательства = статус.HasFlag(СтатусПоставщикаFlags.ССП);
            УчреждениеУИС = статус.HasFlag(СтатусПоставщикаFlags.УчреждениеИсправительнойСистемы);
            СОНО = статус.HasFlag(СтатусПоставщикаFlags.СОНО);
            ОрганизацияИнвалидов = статус.HasFlag(СтатусПоставщикаFlags.ОрганизацияИнвалидов);
            Микропредприятие = статус.HasFlag(СтатусПоставщикаFlags.Микропредприятие);
        }

        /// <summary>
        /// Получить код страны по ОКСМ
        /// </summary>
        /// <returns></returns>
        public virtual string GetОКСМ()
        {
            // The ОКСМ code comes from the AbbreviationOrCodeAttribute on the Страна value;
            // КодСтраны is used when that yields no value.
            return this.Страна.GetAttribute<AbbreviationOrCodeAttribute>().With(x => x.Value) ?? this.КодСтраны;
        }

        /// <summary>
        /// Поставщик не пустой
        /// </summary>
        /// <returns>Признак заполненности</returns>
        public virtual bool IsNotEmpty()
        {
            // True if any one of ИНН, full name or short name is filled. A full name of "-" counts
            // as empty, so a supplier with name "-" and nothing else is empty.
            return !string.IsNullOrWhiteSpace(ИНН) ||
                   !(string.IsNullOrWhiteSpace(Наименование) || Наименование == "-") ||
                   !string.IsNullOrWhiteSpace(КраткоеНаименование);
        }


        /// <summary>
        /// Overwrites the target's fields with this supplier's values, including nulls. Contact
        /// data and region are copied into objects the target owns instead of sharing references. A
        /// property added to the class has to be added here explicitly to be copied.
        /// </summary>
        public virtual void CopyWithoutIdTo(ПоставщикBase поставщик)
        {
            поставщик.EmailВСтранеРегистрации = EmailВСтранеРегистрации;
            поставщик.АдресВСтранеРегистрации = АдресВСтранеРегистрации;
            поставщик.АдресМестаНахождения = АдресМестаНахождения;
            поставщик.ДатаПостановкиНаУчет = ДатаПостановкиНаУчет;
            поставщик.ОГРН = ОГРН;
            поставщик.ИНН = ИНН;
            поставщик.ИП = ИП;
            поставщик.КодНалогоплательщикаВСтранеРегистрации = КодНалогоплательщикаВСтранеРегистрации;
            поставщик.КодСтраны = КодСтраны;
            КонтактнаяИнформация.CopyTo(поставщик.КонтактнаяИнформация);
            поставщик.КПП = КПП;
            поставщик.КраткоеНаименование = КраткоеНаименование;
            поставщик.Наименование = Наименование;
            поставщик.ОКПО = ОКПО;
            поставщик.ОКТМО = ОКТМО;
            поставщик.ОКФС = ОКФС;
            поставщик.ОрганизацияИнвалидов = ОрганизацияИнвалидов;
            поставщик.Микропредприятие = Микропредприятие;
            поставщик.ОргПравоваяФормаКод = ОргПравоваяФормаКод;
            поставщик.Юр_адрес = Юр_адрес;
            поставщик.ПочтовыйИндекс = ПочтовыйИндекс;
            // A null region clears the target's region; otherwise the target gets a new Регион
            // instance filled from this one.
            if (Регион == null)
            {
                поставщик.Регион = null;
            }
            else
            {
                поставщик.Регион = new ReadonlyСправочники.Регион();
                Регион.CopyTo(поставщик.Регион);
            }
            поставщик.Руководитель = Руководитель;
            поставщик.СОНО = СОНО;
            поставщик.Страна = Страна;
            поставщик.СубъектМалогоПредпринимательства = СубъектМалогоПредпринимательства;
            поставщик.СубъектСреднегоПредпринимательства = СубъектСреднегоПредпринимательства;
            поставщик.ТелефонВСтранеРегистрации = ТелефонВСтранеРегистрации;
            поставщик.ТипОрганизации = ТипОрганизации;
            поставщик.УчреждениеУИС = УчреждениеУИС;
        }

        /// <summary>
        /// Copies a value into the target only where the target's field is null or whitespace, so
        /// filled target values always win. Example: target ИНН "" and source ИНН "7700" gives the
        /// target "7700"; target ИНН "1" keeps "1".
        /// </summary>
        public virtual void MergeTo(ПоставщикBase поставщик)
        {
            //Обновить только пустые поля
            if (string.IsNullOrWhiteSpace(поставщик.EmailВСтранеРегистрации)) поставщик.EmailВСтранеРегистрации = EmailВСтранеРегистрации;
            if (string.IsNullOrWhiteSpace(поставщик.АдресВСтранеРегистрации)) поставщик.АдресВСтранеРегистрации = АдресВСтранеРегистрации;
            if (string.IsNullOrWhiteSpace(поставщик.АдресМестаНахождения)) поставщик.АдресМестаНахождения = АдресМестаНахождения;
            if (!поставщик.ДатаПостановкиНаУчет.HasValue) поставщик.ДатаПостановкиНаУчет = ДатаПостановкиНаУчет;
            if (string.IsNullOrWhiteSpace(поставщик.ОГРН)) поставщик.ОГРН = ОГРН;
            if (string.IsNullOrWhiteSpace(поставщик.ИНН)) поставщик.ИНН = ИНН;
            // A boolean can only go from false to true here: a true ИП on either side makes the
            // target true. The other status booleans are not merged at all.
            if (!поставщик.ИП) поставщик.ИП = ИП;
            if (string.IsNullOrWhiteSpace(поставщик.КодНалогоплательщикаВСтранеРегистрации)) поставщик.КодНалогоплательщикаВСтранеРегистрации = КодНалогоплательщикаВСтранеРегистрации;
            if (string.IsNullOrWhiteSpace(поставщик.КодСтраны)) поставщик.КодСтраны = КодСтраны;
            // Contact fields are merged by КонтактнаяИнформация's own MergeTo, which relies on the
            // getter never returning null.
            КонтактнаяИнформация.MergeTo(поставщик.КонтактнаяИнформация);
            if (string.IsNullOrWhiteSpace(поставщик.КПП)) поставщик.КПП = КПП;
            if (string.IsNullOrWhiteSpace(поставщик.КраткоеНаименование)) поставщик.КраткоеНаименование = КраткоеНаименование;
            if (string.IsNullOrWhiteSpace(поставщик.Наименование)) поставщик.Наименование = Наименование;
            if (string.IsNullOrWhiteSpace(поставщик.ОКПО)) поставщик.ОКПО = ОКПО;
            if (string.IsNullOrWhiteSpace(поставщик.ОКТМО)) поставщик.ОКТМО = ОКТМО;
            if (string.IsNullOrWhiteSpace(поставщик.ОКФС)) поставщик.ОКФС = ОКФС;
            if (string.IsNullOrWhiteSpace(поставщик.ОргПравоваяФормаКод)) поставщик.ОргПравоваяФормаКод = ОргПравоваяФормаКод;
            if (string.IsNullOrWhiteSpace(поставщик.Юр_адрес)) поставщик.Юр_адрес = Юр_адрес;
            if (string.IsNullOrWhiteSpace(поставщик.ПочтовыйИндекс)) поставщик.ПочтовыйИндекс = ПочтовыйИндекс;
            // The target's region counts as unset when it is null or has a blank КодРегиона. Only
            // then is it replaced by a copy of this region, or set to null when this one is null.
            if (поставщик.Регион == null || string.IsNullOrWhiteSpace(поставщик.Регион.КодРегиона))
            {
                if (Регион == null)
                {
                    поставщик.Регион = null;
                }
                else
                {
                    поставщик.Регион = new ReadonlyСправочники.Регион();
                    Регион.CopyTo(поставщик.Регион);
                }
            }
            if (string.IsNullOrWhiteSpace(поставщик.Руководитель)) поставщик.Руководитель = Руководитель;
            // The zero value of Страна, like the zero value of ТипОрганизации below, is treated as
            // not filled in.
            if (поставщик.Страна == 0) поставщик.Страна = Страна;
            if (string.IsNullOrWhiteSpace(поставщик.ТелефонВСтранеРегистрации)) поставщик.ТелефонВСтранеРегистрации = ТелефонВСтранеРегистрации;
            if (поставщик.ТипОрганизации == 0) поставщик.ТипОрганизации = ТипОрганизации;
        }

        /// <summary>
        /// Требуется ли объединение двух поставщиков
        /// true, если в src заполнено хотя бы одно поле, незаполненнное в this
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public virtual bool NeedMerge(ПоставщикBase src)
        {
            // Here src is the record that would be merged in and this is the target. True when src
            // fills at least one field in propGetters that this leaves empty.
            return propGetters.Any(getter => this.CompareProp(getter(src), getter(this)) == PropCompareResult.DstEmptySrcNot);
        }

        /// <summary>
        /// Есть ли конфликт данных в объекте и объекте-источнике
        /// конфликт это тогда когда в обоих заполнены одни и те же поля, но имеют разный смысл
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public virtual bool Conflicts(ПоставщикBase src)
        {
            // True when any field in propGetters is filled in both records with unequal values.
            // Booleans, Страна and ТипОрганизации are not in the list, so they never cause a
            // conflict or a merge.
            return propGetters.Any(getter => this.CompareProp(getter(src), getter(this)) == PropCompareResult.DifferentBothNonEmpty);
        }

        /// <summary>
        /// The fields compared by NeedMerge and Conflicts. The region is compared by both code and
        /// name, and contact data by each of its text fields. The ?. operators return null for a
        /// missing region or contact block, which IsPropEmpty treats as empty.
        /// </summary>
        private static Func<ПоставщикBase, object>[] propGetters = new Func<ПоставщикBase, object>[]
                                                                     {
                                                                         x => x.EmailВСтранеРегистрации,
                                                                         x => x.АдресВСтранеРегистрации,
                                                                         x => x.АдресМестаНахождения,
                                                                         x => x.ДатаПостановкиНаУчет,
                                                                         x => x.ОГРН,
                                                                         x => x.ИНН,
                                                                         x => x.КодНалогоплательщикаВСтранеРегистрации,
                                                                         x => x.КодСтраны,
                                                                         x => x.КПП,
                                                                         x => x.КраткоеНаименование,
                                                                         x => x.Наименование,
                                                                         x => x.ОКПО,
                                                                         x => x.ОКТМО,
                                                                         x => x.ОКФС,
                                                                         x => x.ОргПравоваяФормаКод,
                                                                         x => x.Юр_адрес,
                                                                         x => x.Руководитель,
                                                                         x => x.ТелефонВСтранеРегистрации,
                                                                         x => x.ПочтовыйИндекс,
                                                                         x => x.Регион?.КодРегиона,
                                                                         x => x.Регион?.Название,
                                                                         // Контакты
                                                                         x => x.КонтактнаяИнформация?.Дополнительно,
                                                                         x => x.КонтактнаяИнформация?.Имя,
                                                                         x => x.КонтактнаяИнформация?.Отчество,
                                                                         x => x.КонтактнаяИнформация?.Телефон,
                                                                         x => x.КонтактнаяИнформация?.Факс,
                                                                         x => x.КонтактнаяИнформация?.Фамилия,
                                                                         x => x.КонтактнаяИнформация?.ЭлектроннаяПочта
                                                                     };

        /// <summary>
        /// The outcome of comparing one field. Only DifferentBothNonEmpty and DstEmptySrcNot are
        /// acted on, by Conflicts and NeedMerge.
        /// </summary>
        private enum PropCompareResult
        {
            BothEmpty,
            SameNonEmpty,
            DifferentBothNonEmpty,
            SrcEmptyDstNot,
            DstEmptySrcNot
        }

        /// <summary>
        /// Emptiness is checked first and only then equality, so an empty value never counts as a
        /// difference.
        /// </summary>
        private PropCompareResult CompareProp(object src, object dst)
        {
            if (IsPropEmpty(src) && IsPropEmpty(dst)) return PropCompareResult.BothEmpty;
            if (!IsPropEmpty(src) && !IsPropEmpty(dst))
            {
                // Values are compared with object.Equals, so strings and boxed dates compare by
                // value. Whitespace is not trimmed here, so "A" and "A " are
                // DifferentBothNonEmpty.
                if (Equals(src, dst)) return PropCompareResult.SameNonEmpty;
                return PropCompareResult.DifferentBothNonEmpty;
            }
            if (IsPropEmpty(src)) return PropCompareResult.SrcEmptyDstNot;
            return PropCompareResult.DstEmptySrcNot;
        }

        /// <summary>
        /// A value is empty when it is null or a string made only of whitespace. A boxed null date
        /// is null, so an unset ДатаПостановкиНаУчет counts as empty.
        /// </summary>
        private bool IsPropEmpty(object v)
        {
            if (v == null) return true;
            if (v is string s && string.IsNullOrWhiteSpace(s)) return true;
            return false;
        }
    }
}
