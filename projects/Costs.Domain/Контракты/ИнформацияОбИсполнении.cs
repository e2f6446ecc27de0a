/*
 * Collects one execution record of a contract: delivery and payment documents, penalties,
 * overpayments and refunds, an optional termination and an optional penalty write-off. Children
 * are added through AddДокумент, AddДокументОбИсполнении or AddОплата and removed through
 * RemoveDocument, each of which dispatches on runtime type. CreateCopy deep-copies every child and
 * clears identifiers and publication data, while CreateDoclessCopy applies the same resets but
 * drops all children. Validate merges the children's results, ToString and both GetTitle overloads
 * build display text, and IsSameЭтап matches stages by SID first and then by dates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Costs.Domain.Контракты.Исполнение;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
	[Description("Информация об исполнении")]
	public  class ИнформацияОбИсполнении : VersionedEntityImpl, ICopyFactory<ИнформацияОбИсполнении>, IValidable
	{
		/// <summary>
		/// Static counter shared by every instance; each constructor call and each copy takes its
		/// next value.
		/// </summary>
		private static long NextВремяСозданияTransientObject;
		/// <summary>
		/// Holds both the overpayment and refund collections; ВозвратыПереплат and Переплаты read
		/// and write through it, and both copy methods replace the whole object.
		/// </summary>
		private ПереплатаИВозвратПереплатыCollections _переплатаИВозвратПереплатыCollections =
			new ПереплатаИВозвратПереплатыCollections();
		public virtual Контракт Контракт { get; set; }
		public virtual DateTime? ДатаСозданияСведений { get; set; }
		public virtual string ExternalId { get; set; }
		public virtual long? SID { get; set; }
		public virtual ПрекращениеОбязательств ПрекращениеОбязательств { get; set; }
		public virtual DateTime? ВремяПостановкиВОчередьUtc { get; set; }
		/// <summary>
		/// Creation-order key for unsaved objects, drawn from the static counter, so a copy always
		/// gets a later number than any object created before it.
		/// </summary>
		public virtual long ВремяСозданияTransientObject { get; set; }
		public virtual bool Canceled { get; set; }
		public virtual DateTime? ДатаПубликацииСведений { get; set; }
		public virtual bool ЗагруженоИзЛичногоКабинета { get; set; }
		public virtual string РеестровыйНомерСведений { get; set; }
		public virtual long? EisXmlId { get; set; }
		public virtual DateTime? ЭтапEndDate { get; set; }
		public virtual DateTime? ЭтапStartDate { get; set; }
		public virtual long? ЭтапSID { get; set; }
		public virtual bool ИсполнениеЗавершено { get; set; }
		public virtual Расторжение Расторжение { get; set; }
		public virtual СписаниеНеустойки СписанияНеустойкиШтрафаПени { get; set; }
		[Description("Вспомогательное поле для правильного мержа. Не предусмотрено для изменения пользователем!")]
		public virtual int? НомерИсполненияВРамкахЭтапа { get; set; }
		/// <summary>
		/// Dispatches on runtime type; an entity of any other type is ignored without error,
		/// whereas AddДокумент throws. A matching overpayment container is cleared in place rather
		/// than detached.
		/// </summary>
		public virtual void RemoveDocument(IEntity entity)
		{
			switch (entity)
			{
				case ДокументОбОплате документОбОплате:
					ДокументыОбОплате.Remove(документОбОплате);
					break;
				case ДокументОПоставке документОПоставке:
					документыОПоставке.Remove(документОПоставке);
					break;
				case Неустойка неустойка:
					Неустойки.Remove(неустойка);
					break;
				case Расторжение расторжение:
					// The `== true` comparison turns a null current termination into "no match",
					// so the field is cleared only when it Equals the argument.
					if (Расторжение?.Equals(расторжение) == true)
						Расторжение = null;
					break;
				case СписаниеНеустойки неустойкаШтрафаПени:
					if (СписанияНеустойкиШтрафаПени?.Equals(неустойкаШтрафаПени) == true)
						СписанияНеустойкиШтрафаПени = null;
					break;
				case ПереплатаИВозвратПереплатыCollections пипc:
					if (пипc != null && _переплатаИВозвратПереплатыCollections.Equals(пипc))
						_переплатаИВозвратПереплатыCollections.Clear();
					break;
			}
		}

		[Description("Вспомогательное поле для правильного мержа. Не предусмотрено для изменения пользователем!")]
		public virtual int? НомерРедакции { get; set; }
		public virtual string НомерОборонногоКонтракта { get; set; }

		/// <summary>
		/// Getting or setting this goes through the shared container, so an assigned collection is
		/// what ПереплатаИВозвратПереплатыCollections then exposes.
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

		public virtual ПереплатаИВозвратПереплатыCollections ПереплатаИВозвратПереплатыCollections =>
			_переплатаИВозвратПереплатыCollections;

		private ICollection<ДокументОПоставке> документыОПоставке = new List<ДокументОПоставке>();

		public virtual ICollection<ДокументОПоставке> ДокументыОПоставке
		{
			get => документыОПоставке;
			set => документыОПоставке = value;
		}

		private ICollection<ДокументОбОплате> документыОбОплате = new Collection<ДокументОбОплате>();

		public virtual ICollection<ДокументОбОплате> ДокументыОбОплате
		{
			get => документыОбОплате;
			set => документыОбОплате = value;
		}

		/// <summary>
		/// Lazily yields wrappers for attached files in a fixed order: payments, penalties,
		/// deliveries, then the termination. Overpayments, refunds and the write-off add no files.
		/// </summary>
		public virtual IEnumerable<ПрикрепленныйДокументОбИсполнении> GetПрикрепленныеДокументы()
		{
			foreach (var прикрепленныйФайл in
				документыОбОплате.WithEnumerable().SelectMany(x => x.Файлы.WithEnumerable()))
				yield return new ПрикрепленныйДокументОбИсполнении(прикрепленныйФайл);
			foreach (var прикрепленныйФайл in
				неустойки.WithEnumerable().SelectMany(x => x.Файлы.WithEnumerable()))
				yield return new ПрикрепленныйДокументОбИсполнении(прикрепленныйФайл);
			foreach (var прикрепленныйФайл in
				документыОПоставке.WithEnumerable().SelectMany(x => x.Файлы.WithEnumerable()))
				yield return new ПрикрепленныйДокументОбИсполнении(прикрепленныйФайл);
			foreach (var прикрепленныйФайл in
				(Расторжение?.Файлы).WithEnumerable())
				yield return new ПрикрепленныйДокументОбИсполнении(прикрепленныйФайл);
		}

		private ICollection<Неустойка> неустойки = new List<Неустойка>();

		public virtual ICollection<Неустойка> Неустойки
		{
			// Re-creates an empty list if the field was set to null, so this getter never returns
			// null; the other collection properties do not do this.
			get => неустойки ?? (неустойки = new List<Неустойка>());
			set => неустойки = value;
		}

		/// <summary>
		/// Covers only deliveries followed by payments; penalties, termination and write-off are
		/// not included, and a null collection contributes nothing.
		/// </summary>
		public virtual IEnumerable<ДокументОбИсполнении> ВсеДокументыОбИсполнении
		{
			get
			{
				IEnumerable<ДокументОбИсполнении> result = ДокументыОПоставке;
				return (result ?? Enumerable.Empty<ДокументОбИсполнении>()).Concat(ДокументыОбОплате ?? Enumerable.Empty<ДокументОбИсполнении>());
			}
		}

	    public virtual int? VersionNumber { get; set; }

	    [JsonIgnore]
		public virtual Guid TmpGuid { get; set; }

		/// <summary>
		/// Each new instance takes the next counter value and a fresh TmpGuid, which is excluded
		/// from JSON.
		/// </summary>
		public ИнформацияОбИсполнении()
		{
			ВремяСозданияTransientObject = GetNextВремяСозданияTransientObject();
			TmpGuid = Guid.NewGuid();
		}

		/// <summary>
		/// Copies the stage identity from этап; a null этап leaves all three stage fields null.
		/// </summary>
		public ИнформацияОбИсполнении(ЭтапИсполненияВКонтракте этап) : this()
		{
			ЭтапEndDate = этап?.EndDate;
			ЭтапSID = этап?.SID;
			ЭтапStartDate = этап?.StartDate;
		}

		private static long GetNextВремяСозданияTransientObject()
		{
			// Post-increment returns the current value, so the first call yields 0, the next 1.
			return NextВремяСозданияTransientObject++;
		}

		/// <summary>
		/// Starts from CloneWithoutId, then swaps every child for a per-item CreateCopy so the copy
		/// shares no child documents with the source. It clears the identifiers, version, queue
		/// time, registry number and publication and creation dates, so the copy looks unsent.
		/// Fields not reset here, such as the stage data and TmpGuid, keep whatever CloneWithoutId
		/// gave them.
		/// </summary>
		public virtual ИнформацияОбИсполнении CreateCopy()
		{
			var копия = (ИнформацияОбИсполнении)CloneWithoutId();
			копия.ExternalId = null;
			копия.SID = null;
			копия.VersionNumber = null;
			копия.ВремяПостановкиВОчередьUtc = null;
			копия.ДокументыОПоставке = new List<ДокументОПоставке>();
			foreach (var документ in ДокументыОПоставке)
				копия.ДокументыОПоставке.Add(документ.CreateCopy());
			копия.ДокументыОбОплате = new Collection<ДокументОбОплате>();
			foreach (var документ in ДокументыОбОплате)
				копия.ДокументыОбОплате.Add(документ.CreateCopy());
			копия._переплатаИВозвратПереплатыCollections = _переплатаИВозвратПереплатыCollections.CreateCopy();
			копия.Неустойки = new List<Неустойка>();
			foreach (var неустойка in неустойки)
				копия.Неустойки.Add(неустойка.CreateCopy());
			if (Расторжение != null)
				копия.Расторжение = Расторжение.CreateCopy();
			if (СписанияНеустойкиШтрафаПени != null)
				копия.СписанияНеустойкиШтрафаПени = СписанияНеустойкиШтрафаПени.CreateCopy();
			копия.РеестровыйНомерСведений = null;
			копия.ДатаПубликацииСведений = null;
			копия.ДатаСозданияСведений = null;
			// Gives the copy a fresh ordering key instead of the cloned one.
			копия.ВремяСозданияTransientObject = GetNextВремяСозданияTransientObject();
			return копия;
		}
		/// <summary>
		/// Applies the same resets as CreateCopy, but leaves every child collection empty and the
		/// termination and write-off null.
		/// </summary>
		public virtual ИнформацияОбИсполнении CreateDoclessCopy()
		{
			var копия = (ИнформацияОбИсполнении)CloneWithoutId();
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
			копия._переплатаИВозвратПереплатыCollections = new ПереплатаИВозвратПереплатыCollections();
			копия.Неустойки = new Collection<Неустойка>();
			копия.Расторжение = null;
			копия.СписанияНеустойкиШтрафаПени = null;
			return копия;
		}

		/// <summary>
		/// Merges results from deliveries, payments, every attached file, penalties, then the
		/// termination and write-off when present. Overpayments and refunds are not validated here.
		/// With no children the result is empty.
		/// </summary>
		public virtual ValidationResult Validate()
		{
			var validationResult = new ValidationResult();
			foreach (var документОПоставке in ДокументыОПоставке)
				validationResult.AddFromAnotherValidationResult(документОПоставке.Validate());
			foreach (var документОбОплате in ДокументыОбОплате)
				validationResult.AddFromAnotherValidationResult(документОбОплате.Validate());
			foreach (var прикрепленныйДокументОбИсполнении in GetПрикрепленныеДокументы())
				validationResult.AddFromAnotherValidationResult(прикрепленныйДокументОбИсполнении.Validate());
			foreach (var неустойка in Неустойки)
				validationResult.AddFromAnotherValidationResult(неустойка.Validate());
			if (Расторжение != null)
				validationResult.AddFromAnotherValidationResult(Расторжение.Validate());
			if (СписанияНеустойкиШтрафаПени != null)
				validationResult.AddFromAnotherValidationResult(СписанияНеустойкиШтрафаПени.Validate());
			return validationResult;
		}

		/// <summary>
		/// Returns this so calls can be chained, e.g. AddОплата(d, 100m, кбк).AddОплата(d2, 50m,
		/// кбк). A null collection is first replaced with a new List.
		/// </summary>
		public virtual ИнформацияОбИсполнении AddОплата(DateTime dateTime, decimal сумма, КБК кбк,
			string номерДокумента = null)
		{
			if (ДокументыОбОплате == null) ДокументыОбОплате = new List<ДокументОбОплате>();
			ДокументыОбОплате.Add(new ДокументОбОплате
			{
				Дата = dateTime, ФактическиОплачено = сумма, КБК = кбк, НомерДокумента = номерДокумента
			});
			return this;
		}

		/// <summary>
		/// Unlike AddДокумент it neither checks for duplicates nor rejects other types; any
		/// document that is not a payment or a delivery is ignored.
		/// </summary>
		public virtual void AddДокументОбИсполнении(ДокументОбИсполнении документОбИсполнении)
		{
			if (документОбИсполнении is ДокументОбОплате оплата) ДокументыОбОплате.Add(оплата);
			else if (документОбИсполнении is ДокументОПоставке поставка) ДокументыОПоставке.Add(поставка);
		}

		/// <summary>
		/// Joins the parts with five spaces. For example, number 2, stage 01.02.2021–28.02.2021 and
		/// a completed execution give "Информация об исполнении № 2     Этап: 01.02.2021 -
		/// 28.02.2021     Исполнение завершено". Stage dates win over SID, and a missing date
		/// prints empty.
		/// </summary>
		public override string ToString()
		{
			var maybeList = new List<string>();
			if (НомерИсполненияВРамкахЭтапа != null)
				maybeList.Add($"Информация об исполнении № {НомерИсполненияВРамкахЭтапа}");
			if (ЭтапEndDate != null || ЭтапStartDate != null)
				maybeList.Add($"Этап: {ЭтапStartDate:dd.MM.yyyy} - {ЭтапEndDate:dd.MM.yyyy}");
			else if (ЭтапSID != null)
				maybeList.Add($"Идентификатор этапа: {ЭтапSID}");
			maybeList.Add(ИсполнениеЗавершено ? "Исполнение завершено" : "Исполнение не завершено");
			return string.Join("     ", maybeList);
		}

		/// <summary>
		/// Builds a space-joined title from plain values. For example, number 3, deliveries ("1",
		/// 100) and ("2", 50.5), no payments and a publication date of 10.03.2021 give "№3
		/// поставок:2 (№1 100.00р; №2 50.50р) опубликовано в ЕИС: 10.03.2021", with the decimal
		/// separator taken from the current culture. A null number prints "№_".
		/// </summary>
		public static string GetTitle(int? номерВРамкахЭтапа, string этап, (string номер, decimal сумма)[] поставки, (string номер, decimal сумма)[] оплаты,
			bool исполнениеЗавершено, DateTime? датаПубликацииСведений, DateTime? времяПостановкиВОчередьUtc,
			bool расторжение, bool showЭтап, string неустойкаTitle)
		{
			var v = new List<string>();
			if (номерВРамкахЭтапа != null)
				v.Add($"№{номерВРамкахЭтапа.Value}");
			else
				v.Add("№_");
			
			if (showЭтап && !string.IsNullOrEmpty(этап))
				v.Add("этап: " + этап);
			if (поставки != null && поставки.Length > 0)
			{
				v.Add($"поставок:{поставки.Length}");
				v.Add("(" + oq(поставки) + ")");
			}
			if (оплаты != null && оплаты.Length > 0)
			{
				v.Add($"оплат:{оплаты.Length}");
				v.Add("(" + oq(оплаты) + ")");
			}
			// The publication date takes precedence; the queue time appears only while unpublished
			// and is converted from UTC to local time.
			if (датаПубликацииСведений != null)
			
				v.Add($"опубликовано в ЕИС: {датаПубликацииСведений.Value:dd.MM.yyyy}");
			else if (времяПостановкиВОчередьUtc != null)
				v.Add($"отправлено в ЕИС: {времяПостановкиВОчередьUtc.Value.ToLocalTime():dd.MM.yyyy HH:mm}");
			if (исполнениеЗавершено)
				v.Add("исполнение завершено");
			if (расторжение)
				v.Add("расторжение");
			if (!string.IsNullOrEmpty(неустойкаTitle))
				v.Add(неустойкаTitle);
			return string.Join(" ", v);
		}

		/// <summary>
		/// Shows at most the first two items and appends ";..." when there are more; three items
		/// give "№a 1.00р; №b 2.00р;...".
		/// </summary>
		internal static string oq((string номер, decimal сумма)[] items) =>
			string.Join("; ", items.Take(2).Select(x => os(x.номер, x.сумма))) + (items.Length > 2 ? ";..." : "");

		internal static string os(string номер, decimal сумма) => $"№{номер} {сумма:F2}р";
		
		/// <summary>
		/// Projects this record's documents into tuples; a delivery's rounded amount falls back to
		/// 0 when null. A non-null override replaces ИсполнениеЗавершено, and only the first
		/// penalty's caption is shown. A null collection becomes a null array, which GetTitle
		/// skips.
		/// </summary>
		public virtual string GetTitle(bool showЭтап, string этап, bool? исполнениеЗавершеноOverride = null)
		{
			return GetTitle(НомерИсполненияВРамкахЭтапа, этап,
				документыОПоставке?.Select(x => (x.НомерДокумента, x.RoundedПоставленоНаСумму().GetValueOrDefault()))
					.ToArray(), документыОбОплате?.Select(x => (x.НомерДокумента, x.ФактическиОплачено)).ToArray(),
				исполнениеЗавершеноOverride ?? ИсполнениеЗавершено, ДатаПубликацииСведений, ВремяПостановкиВОчередьUtc,
				Расторжение != null, showЭтап, Неустойки?.FirstOrDefault()?.GetТипДокументаCaption());
		}

		/// <summary>
		/// Collection-valued kinds are added only if Contains finds no equal item; a termination or
		/// write-off overwrites the current one; any other type throws InvalidOperationException.
		/// </summary>
		public virtual void AddДокумент(IEntity entity)
		{
			switch (entity)
			{
				case ДокументОбОплате документОбОплате:
					if (ДокументыОбОплате.Contains(документОбОплате)) return;
					ДокументыОбОплате.Add(документОбОплате);
					break;
				case ДокументОПоставке документОПоставке:
					if (ДокументыОПоставке.Contains(документОПоставке)) return;
					ДокументыОПоставке.Add(документОПоставке);
					break;
				case Неустойка неустойка:
					if (Неустойки.Contains(неустойка)) return;
					Неустойки.Add(неустойка);
					break;
				case Расторжение расторжение:
					Расторжение = расторжение;
					break;
				case СписаниеНеустойки списаниеНеустойки:
					СписанияНеустойкиШтрафаПени = списаниеНеустойки;
					break;
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Sets the back-reference on every payment document only; deliveries and penalties are
		/// left untouched.
		/// </summary>
		public virtual void Denormalize()
		{
			foreach (ДокументОбОплате doc in документыОбОплате)
				doc.ParentИнформацияОбИсполнении = this;
		}
		public virtual bool IsSameЭтап(ИнформацияОбИсполнении и) => IsSameЭтап((и?.ЭтапSID, и?.ЭтапEndDate, и?.ЭтапStartDate), (ЭтапSID, ЭтапEndDate, ЭтапStartDate));
		public virtual bool IsSameЭтап(ЭтапИсполненияВКонтракте этап) => IsSameЭтап((этап?.SID, этап?.EndDate, этап?.StartDate), (ЭтапSID, ЭтапEndDate, ЭтапStartDate));
		/// <summary>
		/// Rules in order: if both SIDs are non-null and nonzero, compare SIDs only. Otherwise, if
		/// both sides have full date ranges, compare both dates. Otherwise, if x1 has an end date,
		/// compare it with x2's possibly null end date. Otherwise the result is false. Only x1's
		/// end date is checked, so argument order matters: x1 with no data and x2 ending 31.03
		/// gives false, while swapping them gives true. Two stages with no data never match.
		/// </summary>
		public static bool IsSameЭтап((long? sid, DateTime? endDate, DateTime? startDate) x1, (long? sid, DateTime? endDate, DateTime? startDate) x2)
		{
			if (x1.sid.HasValue && x2.sid.HasValue && x1.sid.Value != 0 && x2.sid.Value != 0)
				return x1.sid == x2.sid;
			if (x1.startDate.HasValue && x2.startDate.HasValue && x1.endDate.HasValue && x2.endDate.HasValue)
				return x1.endDate.Value == x2.endDate.Value && x1.startDate.Value == x2.startDate.Value;
			if (x1.endDate.HasValue)
				return x1.endDate.Value == x2.endDate;
			return false;
		}
	}
}
