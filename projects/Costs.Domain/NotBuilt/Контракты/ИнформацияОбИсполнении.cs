/*
 * Holds one contract execution record: stage dates, sync identifiers for the portal, and the
 * delivery, payment, penalty, termination, cessation, write-off and overpayment documents filed
 * under it. Documents enter through the Add methods and leave through RemoveDocument. Validate,
 * GetПрикрепленныеДокументы and the title builders read across all of these collections.
 * CreateCopy and CreateDoclessCopy clone the record and clear its sync and publication fields, so
 * the copy counts as new and unsent. Each instance, including each copy, takes the next value of
 * one static counter into ВремяСозданияTransientObject, so objects that have no Id yet can still
 * be ordered by when they were created.
 */
namespace Costs.Domain.Контракты
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;
    using Mirivex.Domain.Standard_1_2;
    using Costs.Domain.Контракты.Исполнение;
    using Newtonsoft.Json;

    [Description("Информация об исполнении")]
    public class ИнформацияОбИсполнении : VersionedEntityImpl, ICopyFactory<ИнформацияОбИсполнении>, IValidable
    {
        /// <summary>
        /// Every new instance takes the next creation number and a fresh TmpGuid before any other
        /// setup runs.
        /// </summary>
        public ИнформацияОбИсполнении()
        {
            ВремяСозданияTransientObject = GetNextВремяСозданияTransientObject();
            TmpGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Copies the stage's SID and dates so the record can later be matched to its stage by
        /// IsSameЭтап. A null stage leaves all three values null and does not throw.
        /// </summary>
        public ИнформацияОбИсполнении(ЭтапИсполненияВКонтракте этап)
            : this()
        {
            ЭтапEndDate = этап?.EndDate;
            ЭтапSID = этап?.SID;
            ЭтапStartDate = этап?.StartDate;
        }

        /// <summary>
        /// Данный контракт.
        /// </summary>
        public virtual Контракт Контракт { get; set; }

        /// <summary>
        /// Дата создания информации об исполнении.
        /// </summary>
        public virtual DateTime? ДатаСозданияСведений { get; set; }

        /// <summary>
        /// GUID документа информации об исполнении для синхронизации между локальной и серверной базой.
        /// </summary>
        public virtual string ExternalId { get; set; }

        /// <summary>
        /// Идентификатор элемента для выгрузки сведений.
        /// </summary>
        public virtual long? SID { get; set; }

        /// <summary>
        /// Дата постановки в очередь.
        /// </summary>
        public virtual DateTime? ВремяПостановкиВОчередьUtc { get; set; }

        /// <summary>
        /// Номер создания для не сохраненных еще объектов.
        /// </summary>
        public virtual long ВремяСозданияTransientObject { get; set; }

        /// <summary>
        /// Удалена ли запись.
        /// </summary>
        public virtual bool Canceled { get; set; }

        /// <summary>
        /// Дата публикации сведений в ЕИС.
        /// </summary>
        public virtual DateTime? ДатаПубликацииСведений { get; set; }

        /// <summary>
        /// Загружен ли документ из личного кабинета
        /// </summary>
        public virtual bool ЗагруженоИзЛичногоКабинета { get; set; }

        /// <summary>
        /// Реестровый номер для контролера.
        /// </summary>
        public virtual string РеестровыйНомерСведений { get; set; }

        public virtual long? EisXmlId { get; set; }

        #region Attributes

        /// <summary>
        /// Дата окончания этапа исполнения контракта.
        /// </summary>
        public virtual DateTime? ЭтапEndDate { get; set; }

        /// <summary>
        /// Дата начала этапа исполнения контракта.
        /// </summary>
        public virtual DateTime? ЭтапStartDate { get; set; }

        /// <summary>
        /// Идентификатор для связи этапа исполнения с информацией об исполнении.
        /// </summary>
        public virtual long? ЭтапSID { get; set; }

        /// <summary>
        /// Данный этап исполнения контракта завершается принятием документа или наоборот является последним для контракта.
        /// </summary>
        public virtual bool ИсполнениеЗавершено { get; set; }

        #endregion

        #region Collections

        /// <summary>
        /// Расторжение.
        /// </summary>
        public virtual Расторжение Расторжение { get; set; }

        public virtual ПрекращениеОбязательств ПрекращениеОбязательств { get; set; }
        
        public virtual Исполнение.СписаниеНеустойки СписанияНеустойкиШтрафаПени { get; set; }

        /// <summary>
        /// Its numeric value is rendered by ToString and GetTitle; it is not computed in this
        /// class.
        /// </summary>
        [Description("Вспомогательное поле для правильного мержа. Не предусмотрено для изменения пользователем!")]
        public virtual int? НомерИсполненияВРамкахЭтапа { get; set; }

        /// <summary>
        /// Casts to every supported type up front, then acts on the first match in the order below;
        /// any other entity type is ignored without error.
        /// </summary>
        public virtual void RemoveDocument(IEntity entity)
        {
            var sp = entity as ДокументОбОплате;
            var поставка = entity as ДокументОПоставке;
            var неустойка = entity as Неустойка;
            var расторжение = entity as Расторжение;
            var спнпп = entity as Исполнение.СписаниеНеустойки;
            var пиврп = entity as Исполнение.ПереплатаИВозвратПереплатыCollections;
            var прекращениеОбязательств = entity as ПрекращениеОбязательств;

            if (sp != null)
            {
                // Collection Remove uses the element type's equality, so an equal document that is
                // not the same instance can also be removed.
                ДокументыОбОплате.Remove(sp);
            }
            else if (поставка != null)
            {
                ДокументыОПоставке.Remove(поставка);
            }
            else if (неустойка != null)
            {
                Неустойки.Remove(неустойка);
            }
            else if (расторжение != null)
            {
                // Termination, cessation and write-off are single references, so they are cleared
                // only when the argument equals the current value; an unrelated object of the same
                // type leaves the field unchanged.
                if ((Расторжение?.Equals(расторжение)).GetValueOrDefault(false))
                {
                    Расторжение = null;
                }
            }
            else if (спнпп != null)
            {
                if ((this.СписанияНеустойкиШтрафаПени?.Equals(спнпп)).GetValueOrDefault(false))
                {
                    this.СписанияНеустойкиШтрафаПени = null;
                }
            }
            else if (пиврп != null)
            {
                if (пиврп?.Equals(пиврп) == true)
                {
                    пиврп.Clear();
                }
            }
            else if (прекращениеОбязательств != null)
            {
                if ((this.ПрекращениеОбязательств?.Equals(прекращениеОбязательств)).GetValueOrDefault(false))
                {
                    this.ПрекращениеОбязательств = null;
                }
            }
        }

        [Description("Вспомогательное поле для правильного мержа. Не предусмотрено для изменения пользователем!")]
        public virtual int? НомерРедакции { get; set; }

        public virtual string НомерОборонногоКонтракта { get; set; }

        #region Переплаты и возвраты переплат

        /// <summary>
        /// This property and Переплаты forward to the holder object in
        /// _переплатаИВозвратПереплатыCollections, so replacing that holder (as both copy methods
        /// do) changes what they read and write.
        /// </summary>
        public virtual ICollection<ВозвратПереплаты> ВозвратыПереплат
        {
            get => _переплатаИВозвратПереплатыCollections.ВозвратыПереплат;
            set => _переплатаИВозвратПереплатыCollections.ВозвратыПереплат = value;
        }

        public virtual ICollection<Переплата> Переплаты
        {
            get => _переплатаИВозвратПереплатыCollections.Переплаты;
            set => _переплатаИВозвратПереплатыCollections.Переплаты = value;
        }

        /// <summary>
        /// Starts non-null; the forwarding properties above depend on this, because they
        /// dereference it without a null check.
        /// </summary>
        private Исполнение.ПереплатаИВозвратПереплатыCollections _переплатаИВозвратПереплатыCollections = new Исполнение.ПереплатаИВозвратПереплатыCollections();

        public virtual Исполнение.ПереплатаИВозвратПереплатыCollections ПереплатаИВозвратПереплатыCollections
            => _переплатаИВозвратПереплатыCollections;

        #endregion

        /// <summary>
        /// Документы о поставке.
        /// </summary>
        public virtual ICollection<ДокументОПоставке> ДокументыОПоставке
        {
            get
            {
                return документыОПоставке;
            }

            set
            {
                документыОПоставке = value;
            }
        }

        /// <summary>
        /// Документы об оплате.
        /// </summary>
        public virtual ICollection<ДокументОбОплате> ДокументыОбОплате
        {
            get
            {
                return документыОбОплате;
            }

            set
            {
                документыОбОплате = value;
            }
        }

        /// <summary>
        /// Lazily yields attached files in a fixed order: payments, then penalties, then
        /// deliveries, then termination, then cessation. Each file is wrapped in a new object on
        /// every enumeration, so two passes produce distinct wrappers.
        /// </summary>
        public virtual IEnumerable<ПрикрепленныйДокументОбИсполнении> GetПрикрепленныеДокументы()
        {
            // Reads the backing fields directly, so a subclass override of the collection
            // properties is bypassed here.
            foreach (var файл in документыОбОплате
                .WithEnumerable()
                .SelectMany(x => x.Файлы.WithEnumerable()))
            {
                yield return new ПрикрепленныйДокументОбИсполнении(файл);
            }

            foreach (var файл in неустойки
                .WithEnumerable()
                .SelectMany(x => x.Файлы.WithEnumerable()))
            {
                yield return new ПрикрепленныйДокументОбИсполнении(файл);
            }

            foreach (var файл in документыОПоставке
                .WithEnumerable()
                .SelectMany(x => x.Файлы.WithEnumerable()))
            {
                yield return new ПрикрепленныйДокументОбИсполнении(файл);
            }

            // Termination and cessation are single objects; the null-conditional yields a null
            // file list when they are absent.
            foreach (var файл in (this.Расторжение?.Файлы).WithEnumerable())
            {
                yield return new ПрикрепленныйДокументОбИсполнении(файл);
            }

            foreach (var файл in (this.ПрекращениеОбязательств?.Файлы).WithEnumerable())
            {
                yield return new ПрикрепленныйДокументОбИсполнении(файл);
            }
        }

        /// <summary>
        /// Документы о неустойке.
        /// </summary>
        public virtual ICollection<Неустойка> Неустойки
        {
            // Unlike the other two collections, reading Неустойки never returns null: a null
            // backing field is replaced with an empty list on first read.
            get
            {
                return неустойки ?? (неустойки = new List<Неустойка>());
            }

            set
            {
                неустойки = value;
            }
        }

        /// <summary>
        /// Возвращает все входящие в исполнение документы.
        /// </summary>
        public virtual IEnumerable<ДокументОбИсполнении> ВсеДокументыОбИсполнении
        {
            // Lists deliveries before payments; a null collection counts as empty. Penalties and
            // other document kinds are not included.
            get
            {
                return (ДокументыОПоставке ?? Enumerable.Empty<ДокументОбИсполнении>())
                    .Concat(ДокументыОбОплате ?? Enumerable.Empty<ДокументОбИсполнении>());
            }
        }

        /// <summary>
        /// Номер версии по синхронизации документа с ЕИС (нужен при обмене).
        /// </summary>
        public virtual int? VersionNumber { get; set; }

        /// <summary>
        /// Newtonsoft.Json skips this property, so a deserialized instance keeps the Guid its own
        /// constructor generated.
        /// </summary>
        [JsonIgnore]
        public virtual Guid TmpGuid { get; set; }
        #endregion

        #region Fields
        /// <summary>
        /// Deliveries and penalties start as List, payments as Collection; the copy and Add methods
        /// later assign their own collection types.
        /// </summary>
        private ICollection<ДокументОПоставке> документыОПоставке = new List<ДокументОПоставке>();

        private ICollection<ДокументОбОплате> документыОбОплате = new System.Collections.ObjectModel.Collection<ДокументОбОплате>();

        private ICollection<Неустойка> неустойки = new List<Неустойка>();
        #endregion Fields

        /// <summary>
        /// Shared by all instances in the process and starts at 0, so the first instance gets 0,
        /// the next 1, and so on.
        /// </summary>
        private static long NextВремяСозданияTransientObject;

        /// <summary>
        /// Returns the current value and then increments it, so the result is the number before the
        /// increment.
        /// </summary>
        private static long GetNextВремяСозданияTransientObject()
        {
            var номер = ИнформацияОбИсполнении.NextВремяСозданияTransientObject;
            ИнформацияОбИсполнении.NextВремяСозданияTransientObject = ИнформацияОбИсполнении.NextВремяСозданияTransientObject + 1;
            return номер;
        }

        /// <summary>
        /// Создает дубликат объекта (с пустым Id).
        /// </summary>
        /// <returns>Дубликат объекта.</returns>
        public virtual ИнформацияОбИсполнении CreateCopy()
        {
            // CloneWithoutId gives a shallow base; the lines below clear the sync identifiers so
            // the copy is not mistaken for the already exchanged original.
            ИнформацияОбИсполнении копия = (ИнформацияОбИсполнении)CloneWithoutId();
            копия.ExternalId = null;
            копия.SID = null;
            копия.VersionNumber = null;
            копия.ВремяПостановкиВОчередьUtc = null;

            #region Копируем дочерние объекты.
            // Документы о поставке.
            копия.ДокументыОПоставке = new List<ДокументОПоставке>();
            // Each child is copied with its own CreateCopy, so the copy's documents are separate
            // objects, not shared with this record.
            foreach (ДокументОПоставке документОПоставке in ДокументыОПоставке)
            {
                копия.ДокументыОПоставке.Add(документОПоставке.CreateCopy());
            }

            // Документы об оплате.
            копия.ДокументыОбОплате = new Collection<ДокументОбОплате>();
            foreach (ДокументОбОплате документОбОплате in ДокументыОбОплате)
            {
                копия.ДокументыОбОплате.Add(документОбОплате.CreateCopy());
            }

            // Переплата.
            копия._переплатаИВозвратПереплатыCollections = _переплатаИВозвратПереплатыCollections.CreateCopy();

            // Неустойки.
            копия.Неустойки = new List<Неустойка>();
            // Iterates the backing field, not the lazily creating property, so a null field here
            // throws NullReferenceException.
            foreach (Неустойка неустойка in неустойки)
            {
                копия.Неустойки.Add(неустойка.CreateCopy());
            }

            // Расторжение.
            if (this.Расторжение != null)
            {
                копия.Расторжение = this.Расторжение.CreateCopy();
            }

            // Прекращение обязательств.
            if (this.ПрекращениеОбязательств != null)
            {
                копия.ПрекращениеОбязательств = this.ПрекращениеОбязательств.CreateCopy();
            }

            //Списания неустойки, штрафа, пени
            if (СписанияНеустойкиШтрафаПени != null)
            {
                копия.СписанияНеустойкиШтрафаПени = СписанияНеустойкиШтрафаПени.CreateCopy();
            }
            #endregion

            #region Чистим.
            копия.РеестровыйНомерСведений = null;
            копия.ДатаПубликацииСведений = null;
            копия.ДатаСозданияСведений = null;

            // The copy gets its own creation number, so it sorts after every object created before
            // it.
            копия.ВремяСозданияTransientObject = GetNextВремяСозданияTransientObject();
            #endregion

            return копия;
        }

        /// <summary>
        /// Keeps the stage data, number and completion flag from the clone but clears every sync,
        /// publication and queue field. Every document collection is replaced with an empty one,
        /// and each single document reference is set to null.
        /// </summary>
        public virtual ИнформацияОбИсполнении CreateDoclessCopy()
        {
            ИнформацияОбИсполнении копия = (ИнформацияОбИсполнении)CloneWithoutId();
            копия.ExternalId = null;
            копия.РеестровыйНомерСведений = null;
            копия.ДатаПубликацииСведений = null;
            копия.ДатаСозданияСведений = null;

            копия.ВремяСозданияTransientObject = GetNextВремяСозданияTransientObject();
            копия.SID = null;
            копия.VersionNumber = null;
            копия.ВремяПостановкиВОчередьUtc = null;
            копия.ДокументыОПоставке = new List<ДокументОПоставке>();
            копия.ДокументыОбОплате = new Collection<ДокументОбОплате>();
            копия._переплатаИВозвратПереплатыCollections = new Исполнение.ПереплатаИВозвратПереплатыCollections();
            копия.Неустойки = new Collection<Неустойка>();
            копия.Расторжение = null;
            копия.ПрекращениеОбязательств = null;
            копия.СписанияНеустойкиШтрафаПени = null;

            return копия;
        }

        /// <summary>
        /// Проверяет запись на ошибки.
        /// </summary>
        /// <returns>Результат проверки.</returns>
        public virtual ValidationResult Validate()
        {
            // Results are collected from deliveries, payments, attached files, penalties, then the
            // termination, cessation and write-off objects when present. Nothing here stops early,
            // so a caller sees every child's findings in one result.
            var vr = new ValidationResult();

            foreach (ДокументОПоставке поставка in ДокументыОПоставке)
            {
                vr.AddFromAnotherValidationResult(поставка.Validate());
            }

            foreach (ДокументОбОплате оплата in ДокументыОбОплате)
            {
                vr.AddFromAnotherValidationResult(оплата.Validate());
            }

            // Attached files are validated separately from their owning documents, through the
            // wrappers built by GetПрикрепленныеДокументы.
            foreach (var ф in this.GetПрикрепленныеДокументы())
            {
                vr.AddFromAnotherValidationResult(ф.Validate());
            }

            foreach (var неустойка in Неустойки)
            {
                vr.AddFromAnotherValidationResult(неустойка.Validate());
            }

            if (this.Расторжение != null)
            {
                vr.AddFromAnotherValidationResult(this.Расторжение.Validate());
            }

            if (this.ПрекращениеОбязательств != null)
            {
                vr.AddFromAnotherValidationResult(this.ПрекращениеОбязательств.Validate());
            }

            if (this.СписанияНеустойкиШтрафаПени != null)
            {
                vr.AddFromAnotherValidationResult(this.СписанияНеустойкиШтрафаПени.Validate());
            }

            return vr;
        }

        /// <summary>
        /// Creates the payment collection when it is null, then builds a payment from the date,
        /// amount and optional number, and returns this so calls can be chained.
        /// </summary>
        public virtual ИнформацияОбИсполнении AddОплата(
            DateTime dateTime,
            decimal сумма,
            КБК кбк,
            string номерДокумента = null)
        {
            if (ДокументыОбОплате == null)
            {
                ДокументыОбОплате = new List<ДокументОбОплате>();
            }

            var оплата = new ДокументОбОплате { Дата = dateTime, ФактическиОплачено = сумма, НомерДокумента = номерДокумента };
            // A code that is null or not exactly 20 characters is skipped; the payment is still
            // added, only without a budget detail line.
            if (кбк != null && кбк.IsValid)
            {
                оплата.SetSingleДетализация(кбк.Код, null, null, null);
            }

            ДокументыОбОплате.Add(оплата);
            return this;
        }

        public virtual ИнформацияОбИсполнении AddОплата(ДокументОбОплате оплата)
        {
            if (ДокументыОбОплате == null)
            {
                ДокументыОбОплате = new List<ДокументОбОплате>();
            }

            ДокументыОбОплате.Add(оплата);
            return this;
        }

        public virtual ИнформацияОбИсполнении AddПоставка(ДокументОПоставке поставка)
        {
            if (ДокументыОПоставке == null)
            {
                ДокументыОПоставке = new List<ДокументОПоставке>();
            }

            ДокументыОПоставке.Add(поставка);
            return this;
        }

        /// <summary>
        /// Добавляет документ об исполнении.
        /// </summary>
        /// <param name="документОбИсполнении">Документ об исполнении.</param>
        public virtual void AddДокументОбИсполнении(ДокументОбИсполнении документОбИсполнении)
        {
            // Only payment and delivery documents are accepted; any other ДокументОбИсполнении
            // subtype is ignored without error.
            if (документОбИсполнении is ДокументОбОплате)
            {
                ДокументыОбОплате.Add((ДокументОбОплате)документОбИсполнении);
            }
            else if (документОбИсполнении is ДокументОПоставке)
            {
                ДокументыОПоставке.Add((ДокументОПоставке)документОбИсполнении);
            }
        }

        /// <summary>
        /// Joins the parts with five spaces. For example, number 3 with only a stage SID of 7 and
        /// the completion flag unset gives "Информация об исполнении № 3     Идентификатор этапа: 7
        /// Исполнение не завершено".
        /// </summary>
        public override string ToString()
        {
            var strs = new List<string>();
            if (НомерИсполненияВРамкахЭтапа != null)
            {
                strs.Add($"Информация об исполнении № {НомерИсполненияВРамкахЭтапа}");
            }

            // Stage dates take precedence: the SID is shown only when both dates are null.
            if (ЭтапEndDate != null || ЭтапStartDate != null)
            {
                strs.Add($"Этап: {ЭтапStartDate:dd.MM.yyyy} - {ЭтапEndDate:dd.MM.yyyy}");
            }
            else if (ЭтапSID != null)
            {
                strs.Add($"Идентификатор этапа: {ЭтапSID}");
            }

            strs.Add(ИсполнениеЗавершено ? "Исполнение завершено" : "Исполнение не завершено");

            return string.Join("     ", strs);
        }

        /// <summary>
        /// Builds a one-line title from plain values so it can be used without a loaded entity.
        /// Parts are joined with single spaces, and a missing number is shown as "№_".
        /// </summary>
        public static string GetTitle(
            int? номерВРамкахЭтапа,
            string этап,
            (string номер, decimal сумма)[] поставки, 
            (string номер, decimal сумма)[] оплаты,
            bool исполнениеЗавершено,
            DateTime? датаПубликацииСведений,
            DateTime? времяПостановкиВОчередьUtc,
            bool расторжение,
            bool прекращениеОбязательств,
            bool showЭтап,
            string неустойкаTitle)
        {
            var strs = new List<string>();
            if (номерВРамкахЭтапа != null)
            {
                strs.Add($"№{номерВРамкахЭтапа.Value}");
            }
            else
            {
                strs.Add($"№_");
            }

            if (showЭтап && !string.IsNullOrEmpty(этап))
            {
                strs.Add("этап: " + этап);
            }

            // Empty arrays are treated like null and add nothing. For two deliveries numbered 5
            // and 6 the part reads "поставок:2" followed by the bracketed list built by gh.
            if (поставки != null && поставки.Length > 0)
            {
                strs.Add($"поставок:{поставки.Length}");
                strs.Add("(" + gh(поставки) + ")");
            }

            if (оплаты != null && оплаты.Length > 0)
            {
                strs.Add($"оплат:{оплаты.Length}");
                strs.Add("(" + gh(оплаты) + ")");
            }

            // The publication date wins; the queue time is shown only when nothing is published,
            // and it is converted from UTC to local time first.
            if (датаПубликацииСведений != null)
            {
                strs.Add($"опубликовано в ЕИС: {датаПубликацииСведений:dd.MM.yyyy}");
            }
            else if (времяПостановкиВОчередьUtc != null)
            {
                strs.Add($"отправлено в ЕИС: {времяПостановкиВОчередьUtc.Value.ToLocalTime():dd.MM.yyyy HH:mm}");
            }

            if(исполнениеЗавершено)
            {
                strs.Add("исполнение завершено");
            }

            if (расторжение) strs.Add("расторжение");
            if (прекращениеОбязательств) strs.Add("прекращение обязательств");

            if(!string.IsNullOrEmpty(неустойкаTitle))
            {
                strs.Add(неустойкаTitle);
            }

            return string.Join(" ", strs);
        }

        /// <summary>
        /// Supplies this record's values to the static GetTitle. Deliveries use their rounded
        /// amount with null read as 0, and payments use the amount actually paid.
        /// </summary>
        public virtual string GetTitle(
            bool showЭтап,
            string этап,
            bool? исполнениеЗавершеноOverride = null)
        {
            // Only the first penalty's type caption is used, so a record with several penalties
            // still shows a single penalty label. The override, when given, replaces the stored
            // completion flag.
            return GetTitle(
                номерВРамкахЭтапа: НомерИсполненияВРамкахЭтапа,
                этап: этап,
                поставки: документыОПоставке?.Select(x => (x.НомерДокумента, x.RoundedПоставленоНаСумму() ?? 0)).ToArray(),
                оплаты: документыОбОплате?.Select(x => (x.НомерДокумента, x.ФактическиОплачено)).ToArray(),
                исполнениеЗавершено: исполнениеЗавершеноOverride ?? ИсполнениеЗавершено,
                датаПубликацииСведений: ДатаПубликацииСведений,
                времяПостановкиВОчередьUtc: ВремяПостановкиВОчередьUtc,
                расторжение: !(Расторжение is null),
                прекращениеОбязательств: !(ПрекращениеОбязательств is null),
                showЭтап: showЭтап,
                неустойкаTitle: Неустойки?.FirstOrDefault()?.GetТипДокументаCaption()
                );
        }

        /// <summary>
        /// Shows at most the first two items, joined by "; ". With three items, the third is
        /// replaced by ";...", giving for example "№5 100р-style; №6 ...;..." where each entry
        /// comes from gi. Null items throws NullReferenceException.
        /// </summary>
        internal static string gh((string номер, decimal сумма)[] items)
        {
            var str = string.Join("; ", items.Take(2).Select(x => gi(x.номер, x.сумма)));
            if (items.Length > 2)
            {
                return str + ";...";
            }

            return str;
        }

        /// <summary>
        /// Formats the amount with two decimal places in the current culture, followed by "р".
        /// </summary>
        internal static string gi(string номер, decimal сумма) => $"№{номер} {сумма:F2}р";

        /// <summary>
        /// Unlike the other Add methods, it skips a document the collection already contains and
        /// throws InvalidOperationException for unsupported types. Single-reference documents
        /// replace whatever was there before.
        /// </summary>
        public virtual void AddДокумент(IEntity entity)
        {
            var sp = entity as ДокументОбОплате;
            if (sp != null)
            {
                // Contains relies on the document's equality, so an equal but different instance
                // is treated as already present.
                if (!ДокументыОбОплате.Contains(sp))ДокументыОбОплате.Add(sp);

                return;
            }

            var поставка = entity as ДокументОПоставке;
            if (поставка != null)
            {
                if (!ДокументыОПоставке.Contains(поставка))ДокументыОПоставке.Add(поставка);
                return;
            }

            var неустойка = entity as Неустойка;
            if (неустойка != null)
            {
                if (!Неустойки.Contains(неустойка))Неустойки.Add(неустойка);
                return;
            }

            var расторжение = entity as Расторжение;
            if (расторжение != null)
            {
                Расторжение = расторжение;
                return;
            }

            var прекращениеВыполненияОбязательств = entity as ПрекращениеОбязательств;
            if (прекращениеВыполненияОбязательств != null)
            {
                ПрекращениеОбязательств = прекращениеВыполненияОбязательств;
                return;
            }

            var спнпп = entity as Исполнение.СписаниеНеустойки;
            if (спнпп != null)
            {
                СписанияНеустойкиШтрафаПени = спнпп;
                return;
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Sets the back-reference on payment documents only, before each one denormalizes itself;
        /// the other collections are left alone.
        /// </summary>
        public virtual void Denormalize()
        {
            foreach (var f in документыОбОплате)
            {
                f.ParentИнформацияОбИсполнении = this;
                f.Denormalize();
            }
        }

        /// <summary>
        /// Compares the SID and both dates through the shared stage comparison; a null argument is
        /// compared as all nulls.
        /// </summary>
        public virtual bool IsSameЭтап(ИнформацияОбИсполнении и)
            => ЭтапИсполненияВКонтракте.IsSameЭтап((и?.ЭтапSID, и?.ЭтапEndDate, и?.ЭтапStartDate), (ЭтапSID, ЭтапEndDate, ЭтапStartDate));

        public virtual bool IsSameЭтап(ЭтапИсполненияВКонтракте этап) => 
            ЭтапИсполненияВКонтракте.IsSameЭтап((этап?.SID, этап?.EndDate, этап?.StartDate), (ЭтапSID, ЭтапEndDate, ЭтапStartDate));

        /// <summary>
        /// Unlike the stage constructor, a null stage here throws NullReferenceException.
        /// </summary>
        public virtual void AssignЭтап(ЭтапИсполненияВКонтракте этап)
             => (ЭтапEndDate, ЭтапStartDate, ЭтапSID) = (этап.EndDate, этап.StartDate, этап.SID);
    }
}
