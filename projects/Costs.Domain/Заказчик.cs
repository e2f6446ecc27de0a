/*
 * Models a customer organisation as a versioned aggregate root that holds registration codes,
 * contact data, budgets, an authorised body with a role, and purchase volumes per year. The
 * constructors leave КонтактнаяИнформация, both lists and УполномоченныйОрган non-null, and the
 * КонтактнаяИнформация setter never stores null, which Контакты relies on when it reads the phone
 * and e-mail. Validate checks the name, each budget, each year volume and the authorised body,
 * while IsEmpty reports whether any field carries data at all. CreateCopy and FillFrom move data
 * between instances, the two SetОбъемЗакупокЗаГод overloads and GetОбъемЗакупокЗаГод manage the
 * year-volume list, and ResolveУполномоченныйОрган picks who acts for the customer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using JetBrains.Annotations;

using Newtonsoft.Json;

using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

using Costs.Domain.Interfaces;

namespace Costs.Domain
{
    public class Заказчик : VersionedEntityImpl, IValidable, ICopyFactory<Заказчик>, IAggregateRoot, IЗаказчикДляПостановлений
    {
        /// <summary>
        /// Starts as an empty string, so a customer built with the parameterless constructor has no
        /// name and fails Validate until one is set.
        /// </summary>
        private string наименование = "";
        private IList<БюджетЗаказчика> бюджеты = new List<БюджетЗаказчика>();
        private КонтактнаяИнформация контактнаяИнформация;

        public Заказчик()
        {
            // New customers count the small-volume purchase limit unless a caller turns it off.
            УчитыватьОграничениеНаЗакупкиМалогоОбъема = true;
            КонтактнаяИнформация = new КонтактнаяИнформация();
            ОбъемыЗакупокНаГод = new List<ОбъемЗакупокНаГод>();
            Бюджеты = new List<БюджетЗаказчика>();
            // The default authorised body carries the Заказчик role, which IsEmpty and
            // ResolveУполномоченныйОрган both treat as "the customer acts for itself".
            УполномоченныйОрган = new УполномоченныйОрган(РольОрганизации.Заказчик, null);
        }

        public Заказчик(string наименование) : this()
        {
            this.наименование = наименование;
        }

        public virtual string Руководитель { get; set; }
        public virtual string Адрес { get; set; }
        public virtual string ИНН { get; set; }
        public virtual string КПП { get; set; }
        public virtual bool ЕстьСчета80и90 { get; set; }

        public virtual string ИКО { get; set; }

        public virtual string ИКУ { get; set; }

        public virtual string ОГРН { get; set; }
        public virtual string ОКТМО { get; set; }
        public virtual string ОКТМОППО { get; set; }
        public virtual string ОКАТО { get; set; }

        // Реестровый номер организации в СПЗ
        public virtual string РеестровыйНомерВСПЗ { get; set; }

        public virtual string ОргПравоваяФормаКод { get; set; }
        //код публично-правового образования
        public virtual string ПубличноПравовоеОбразование { get; set; }

        public virtual string ОКПО { get; set; }

        public virtual string ОКФС { get; set; }

        public virtual string ТипОрганизации { get; set; }

        /// <summary>
        /// Дата постановки заказчика на учет в системе в качестве пользователя данных о закупках. 
        /// </summary>
        public virtual System.DateTime? ДатаПостановкиНаУчет { get; set; }

        public virtual УровеньОрганизации? УровеньОрганизации { get; set; }

        public virtual КонтактнаяИнформация КонтактнаяИнформация
        {
            get => контактнаяИнформация;
            set
            {
                контактнаяИнформация = value;
                // Assigning null is turned into a fresh empty object, so readers such as Контакты
                // and FillFrom can dereference this property without a null check.
                if (контактнаяИнформация == null)
                {
                    контактнаяИнформация = new КонтактнаяИнформация();
                }
            }
        }

        public virtual System.Decimal? КодРегиона
        {
            get
            {
                // The region is the first two characters of КПП parsed as a number, e.g.
                // "770101001" gives 77; an empty or null КПП gives null, while a one-character or
                // non-numeric prefix makes Substring or Parse throw.
                return string.IsNullOrEmpty(this.КПП) ? (System.Decimal?)null :
                    (System.Decimal?)System.Decimal.Parse(this.КПП.Substring(0, 2));
            }
        }

        public virtual УполномоченныйОрган УполномоченныйОрган { get; set; }

        public virtual Заказчик СпециализированнаяОрганизация { get; set; }

        public virtual bool УчитыватьОграничениеНаЗакупкиМалогоОбъема { get; set; }

        /// <summary>
        /// Бюджеты заказчика
        /// </summary>
        public virtual IList<БюджетЗаказчика> Бюджеты
        {
            get => бюджеты;
            set => бюджеты = value;
        }

        public virtual bool IsEmpty
        {
            get
            {
                // Checks go from collections and nullable values to the strings below; the first
                // field found with data returns false, and true means every check found nothing.
                if (Бюджеты != null && Бюджеты.Any()) return false;
                if (ДатаПостановкиНаУчет != null) return false;
                if (КонтактнаяИнформация != null && !КонтактнаяИнформация.IsEmpty) return false;
                if (ОбъемыЗакупокНаГод != null && ОбъемыЗакупокНаГод.Any()) return false;
                // The constructor sets the role to Заказчик, so only another role makes a customer
                // non-empty by this check.
                if (УполномоченныйОрган != null && УполномоченныйОрган.Роль != РольОрганизации.Заказчик) return false;
                if (УровеньОрганизации != null) return false;
                if (ЧасоваяЗонаMsk != null) return false;
                // Whitespace-only strings count as empty here; Контакты is included, so a
                // non-empty phone or e-mail in the contact info also makes the customer non-empty.
                if (new[] { Адрес, ИКО, ИКУ, ИНН, Контакты, КПП, Наименование, ОГРН, ОКАТО, ОКПО, ОКТМО, ОКТМОППО, ОКФС, ОргПравоваяФормаКод, ПубличноПравовоеОбразование, РеестровыйНомерВСПЗ, Руководитель, ТипОрганизации }
                .Any(x => !string.IsNullOrWhiteSpace(x))) return false;
                return true;
            }
        }

        public virtual IList<ОбъемЗакупокНаГод> ОбъемыЗакупокНаГод { get; set; } = new List<ОбъемЗакупокНаГод>();

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (string.IsNullOrEmpty(Наименование))
            {
                result.AddError("Наименование обязательно должно быть указано");
            }

            // Each budget's messages are merged with a prefix so the caller can tell which part of
            // the customer they came from.
            foreach (var e in Бюджеты.WithEnumerable())
            {
                result.AddFromAnotherValidationResult(e.Validate(), "Бюджеты заказчика: ");
            }

            // Two entries for the same year are reported once as a single error, however many
            // duplicates there are; each entry is still validated on its own below.
            if (ОбъемыЗакупокНаГод.WithEnumerable().GroupBy(x => x.Год).Any(x => x.Several()))
            {
                result.AddError("Годы СГОЗ не должны повторяться");
            }
            foreach (var o in ОбъемыЗакупокНаГод.WithEnumerable())
            {
                result.AddFromAnotherValidationResult(o.Validate());
            }

            if (УполномоченныйОрган == null)
                result.AddError("Нет данных о роли организации");
            else
            {
                result.AddFromAnotherValidationResult(УполномоченныйОрган.Validate());
                // A customer whose authorised body points back at itself is rejected, since
                // ResolveУполномоченныйОрган would otherwise hand the role to the same
                // organisation.
                if (УполномоченныйОрган.Заказчик == this)
                {
                    result.AddError("Заказчик не может являться сам себе уполномоченным органом");
                }
            }
                
            return result;
        }

        /// <summary>
        /// Краткое наименование
        /// </summary>
        public virtual string СокращенноеНаименование { get; set; }

        /// <summary>
        /// Полное наименование (раньше было только одно поле - Наименование)
        /// </summary>
        public virtual string ПолноеНаименование { get; set; }

        /// <summary>
        ///     Наименование организации
        /// </summary>
        public virtual string Наименование
        {
            get => наименование;
            set => наименование = value;
        }

        /// <summary>
        ///     Контактная информация
        /// </summary>
        public virtual string Контакты
        {
            get
            {
                // Joins address, phone and e-mail with ", " in that order, skipping empty parts,
                // e.g. address "Москва" and phone "123" with no e-mail give "Москва, 123".
                var result = new StringBuilder();

                if (!string.IsNullOrEmpty(Адрес))
                {
                    result.AppendFormat(@"{0}, ", Адрес);
                }

                if (!string.IsNullOrEmpty(КонтактнаяИнформация.Телефон))
                {
                    result.AppendFormat(@"{0}, ", КонтактнаяИнформация.Телефон);
                }

                if (!string.IsNullOrEmpty(КонтактнаяИнформация.ЭлектроннаяПочта))
                {
                    result.AppendFormat(@"{0}, ", КонтактнаяИнформация.ЭлектроннаяПочта);
                }

                // Every appended part ends with ", ", so dropping the last two characters removes
                // only the trailing separator; with no parts the result stays "".
                if (result.Length > 0)
                {
                    result.Remove(result.Length - 2, 2);
                }

                return result.ToString();
            }
        }

        /// <summary>
        /// <para>Еще в предварительных расчетах есть ограничение:</para>
        /// <para>
        /// Для бюджетных учреждений, субсидированных бюджетных учреждений и государственных (муниципальных) унитарных предприятий ограничение в размере 15 процентов годового объема закупок не распространяется <br />
        /// Данные организции определяются по полю ТипОрганизации,  значение 03 или 10
        /// </para>
        /// </summary>
        public virtual bool НацПроектAllowed => ТипОрганизации == "03" || ТипОрганизации == "10";

        /// <summary>
        /// АУ или БУ
        ///  <para>03 Бюджетное учреждение</para>
        ///  <para>10 Автономное учреждение</para>
        /// </summary>
        public virtual bool БюджетноеАвтономноеУнитарное => ТипОрганизацииЕИСHelper.БюджетноеАвтономноеУнитарное(this);

        public virtual int? ЧасоваяЗонаMsk { get; set; }

        public override string ToString()
        {
            return наименование;
        }

        [NotNull]
        public virtual Заказчик CreateCopy()
        {
            // The copy gets its own budget and contact objects below; the budgets keep only Код
            // and Название.
            var заказчик = (Заказчик)CloneWithoutId();
            if (бюджеты != null)
            {
                заказчик.бюджеты = бюджеты.Select(x => new БюджетЗаказчика(x.Код,x.Название)).ToList();
            }

            if (контактнаяИнформация != null)
            {
                заказчик.КонтактнаяИнформация = new КонтактнаяИнформация();
                контактнаяИнформация.CopyTo(заказчик.КонтактнаяИнформация);
            }
            // A new list is assigned before filling so the cast below always holds, but the
            // year-volume entries are added by reference, so changing Объем on one of the copy's
            // entries also changes the original's.
            заказчик.ОбъемыЗакупокНаГод = new List<ОбъемЗакупокНаГод>();
            if (ОбъемыЗакупокНаГод != null)
            {
                ((List<ОбъемЗакупокНаГод>)заказчик.ОбъемыЗакупокНаГод).AddRange(ОбъемыЗакупокНаГод);
            }
            return заказчик;
        }

        public virtual decimal GetОбъемЗакупокЗаГод(int год)
        {
            // new decimal() is zero, so a missing list or a year with no entry yields 0 rather
            // than an error.
            var результат = new decimal();
            // With duplicate years only the first matching entry is read.
            var ofs = ОбъемыЗакупокНаГод?.FirstOrDefault(z => z.Год == год);
            if (ofs == null) return результат;
            return ofs.Объем;
        }

        public virtual ОбъемЗакупокНаГод SetОбъемЗакупокЗаГод(int год, decimal объем, bool ifEmptyOnly)
        {
            // Creates the list on demand so the static overload, which rejects a null list, can
            // always be used.
            if (ОбъемыЗакупокНаГод == null)
            {
                ОбъемыЗакупокНаГод = new List<ОбъемЗакупокНаГод>();
            }
            return SetОбъемЗакупокЗаГод(год, объем, ifEmptyOnly, ОбъемыЗакупокНаГод);
        }

        /// <summary>
        /// Может менять объекты 
        /// </summary>
        /// <param name="год"></param>
        /// <param name="объем"></param>
        /// <param name="ifEmptyOnly">Изменить только при отсутствии установленного объема</param>
        /// <param name="объемЗакупокНаГодs">список объемов</param>
        /// <returns>измененный объем</returns>
        public static ОбъемЗакупокНаГод SetОбъемЗакупокЗаГод(int год, decimal объем, bool ifEmptyOnly,
            IList<ОбъемЗакупокНаГод> объемЗакупокНаГодs)
        {
            // The passed list is changed in place and the returned entry is the object stored in
            // it, not a copy.
            if (объемЗакупокНаГодs == null) throw new System.ArgumentNullException(nameof(объемЗакупокНаГодs));
            var o = объемЗакупокНаГодs?.FirstOrDefault(z => z.Год == год);
            if (o != null)
            {
                // "Empty" here means no entry for the year, not a zero volume: with 2024 set to
                // 100, a call for 2024 with 50 and ifEmptyOnly true returns the entry unchanged at
                // 100, with ifEmptyOnly false sets it to 50, and a call for 2025 appends a new
                // entry either way.
                if (ifEmptyOnly) return o;
                o.Объем = объем;
            }
            else
            {
                o = new ОбъемЗакупокНаГод
                {
                    Год = год,
                    Объем = объем
                };
                объемЗакупокНаГодs.Add(o);
            }
            return o;
        }

        /// <summary>
        /// если свойство исходника заполнено то записать в текущий объект
        /// </summary>
        public virtual void FillFrom(Заказчик source)
        {
            if (source == null) throw new System.ArgumentNullException(nameof(source));
            // Copies a string only when the source value is non-empty, so blanks in the source
            // never erase this customer's data; whitespace still counts as a value here.
            void FillIfNotEmpty(System.Func<Заказчик, string> getter, System.Action<Заказчик, string> setter)
            {
                if (!string.IsNullOrEmpty(getter(source)))
                {
                    setter(this, getter(source));
                }
            }

            // A date may be filled only while this customer has none, so an existing registration
            // date is never overwritten, unlike the strings above.
            bool CheckCanUpdateDateTimeField(System.Func<Заказчик, System.DateTime?> getter)
            {
                return (getter.Invoke(this) == null);
            }

            void FillDateTimeFieldIfAllowed(System.Func<Заказчик, System.DateTime?> getter, System.Action<Заказчик, System.DateTime?> setter)
            {
                if (CheckCanUpdateDateTimeField(getter))
                {
                    if (getter(source) != null)
                    {
                        setter(this, getter(source));
                    }
                }
            }

            // Unlike the date, a non-null level in the source always replaces this customer's
            // level.
            void FillНullableFieldIfNotEmpty(System.Func<Заказчик, Mirivex.Domain.Standard_1_2.УровеньОрганизации?> getter, System.Action<Заказчик, Mirivex.Domain.Standard_1_2.УровеньОрганизации?> setter)
            {
                if (getter(source) != null)
                {
                    setter(this, getter(source));
                }
            }

            // Руководитель, ПубличноПравовоеОбразование, СокращенноеНаименование,
            // ПолноеНаименование, УполномоченныйОрган and the year volumes are not taken from the
            // source and keep their current values.
            FillIfNotEmpty(z => z.Наименование, (z, v) => z.Наименование = v);
            FillIfNotEmpty(z => z.Адрес, (z, v) => z.Адрес = v);
            FillIfNotEmpty(z => z.РеестровыйНомерВСПЗ, (z, v) => z.РеестровыйНомерВСПЗ = v);
            FillIfNotEmpty(z => z.ИНН, (z, v) => z.ИНН = v);
            FillIfNotEmpty(z => z.КПП, (z, v) => z.КПП = v);
            FillIfNotEmpty(z => z.ИКУ, (z, v) => z.ИКУ = v);
            FillIfNotEmpty(z => z.ИКО, (z, v) => z.ИКО = v);
            FillIfNotEmpty(z => z.ОГРН, (z, v) => z.ОГРН = v);
            FillIfNotEmpty(z => z.ОКФС, (z, v) => z.ОКФС = v);
            FillIfNotEmpty(z => z.ОКТМО, (z, v) => z.ОКТМО = v);
            FillIfNotEmpty(z => z.ОКТМОППО, (z, v) => z.ОКТМОППО = v);
            FillIfNotEmpty(z => z.ОКАТО, (z, v) => z.ОКАТО = v);
            FillIfNotEmpty(z => z.ОргПравоваяФормаКод, (z, v) => z.ОргПравоваяФормаКод = v);
            FillIfNotEmpty(z => z.ОКПО, (z, v) => z.ОКПО = v);
            FillIfNotEmpty(z => z.ТипОрганизации, (z, v) => z.ТипОрганизации = v);

            FillDateTimeFieldIfAllowed(z => z.ДатаПостановкиНаУчет, (z, v) => z.ДатаПостановкиНаУчет = v);
            FillНullableFieldIfNotEmpty(z => z.УровеньОрганизации, (z, v) => z.УровеньОрганизации = v);

            if (source.ЧасоваяЗонаMsk.HasValue)
                this.ЧасоваяЗонаMsk = source.ЧасоваяЗонаMsk;

            // Guarantees the target object exists before the contact setters below write into it.
            if (this.КонтактнаяИнформация == null)
            {
                this.КонтактнаяИнформация = new КонтактнаяИнформация();
            }

            if (source.КонтактнаяИнформация != null)
            {
                // Contact fields are merged one by one with the same non-empty rule; Дополнительно
                // is not copied in this branch.
                FillIfNotEmpty(z => z.КонтактнаяИнформация.Имя, (z, v) => z.КонтактнаяИнформация.Имя = v);
                FillIfNotEmpty(z => z.КонтактнаяИнформация.Фамилия, (z, v) => z.КонтактнаяИнформация.Фамилия = v);
                FillIfNotEmpty(z => z.КонтактнаяИнформация.Отчество, (z, v) => z.КонтактнаяИнформация.Отчество = v);
                FillIfNotEmpty(z => z.КонтактнаяИнформация.Телефон, (z, v) => z.КонтактнаяИнформация.Телефон = v);
                FillIfNotEmpty(z => z.КонтактнаяИнформация.Факс, (z, v) => z.КонтактнаяИнформация.Факс = v);
                FillIfNotEmpty(z => z.КонтактнаяИнформация.ЭлектроннаяПочта, (z, v) => z.КонтактнаяИнформация.ЭлектроннаяПочта = v);
            }
            else
            {
                // When the source has no contact info, this customer's contact info is replaced by
                // an object of empty strings, clearing any data it had.
                var emptyКонтактнаяИнформация = new КонтактнаяИнформация
                {
                    Имя = string.Empty,
                    Фамилия = string.Empty,
                    Отчество = string.Empty,
                    Дополнительно = string.Empty,
                    Телефон = string.Empty,
                    Факс = string.Empty,
                    ЭлектроннаяПочта = string.Empty
                };
                this.КонтактнаяИнформация = emptyКонтактнаяИнформация;
            }
            // Budgets are replaced entirely, not merged, and only when the source has any; a null
            // source list counts as none.
            if (source.Бюджеты != null && source.Бюджеты.Any())
            {
                Бюджеты = source.Бюджеты.Select(e => new БюджетЗаказчика(e.Код, e.Название)).ToList();
            }
        }

        [NotNull]
        public virtual УполномоченныйОрганFinalInfo ResolveУполномоченныйОрган()
        {
            // Falls back to the customer itself in the Заказчик role when there is no authorised
            // body, when its role is Заказчик, or when it fails its own validation.
            if (УполномоченныйОрган == null || УполномоченныйОрган.Роль == РольОрганизации.Заказчик || УполномоченныйОрган.Validate().HasErrors())
            {
                return new УполномоченныйОрганFinalInfo(this, РольОрганизации.Заказчик);
            }

            // Otherwise the organisation named in the authorised body acts in that body's role.
            return new УполномоченныйОрганFinalInfo(УполномоченныйОрган.Заказчик, УполномоченныйОрган.Роль);
        }

        public virtual void ОбновитьИКУ()
        {
            // An existing ИКУ is kept as it is; a new one is built only when the level, ИНН and
            // КПП are all present.
            if (!string.IsNullOrEmpty(ИКУ)) return;

            if (!УровеньОрганизации.HasValue || string.IsNullOrEmpty(ИНН) || string.IsNullOrEmpty(КПП))
            {
                return;
            }
            // The code is the level's numeric value followed by ИНН and КПП, e.g. a level of 1
            // with ИНН "7701234567" and КПП "770101001" gives "17701234567770101001".
            ИКУ = string.Format("{0}{1}{2}", (int)УровеньОрганизации.Value, ИНН, КПП);
        }
        
    }
}
