/*
 * Abstract base for medicinal product entities that holds product, registration, packaging and
 * dosage unit data. It formats packaging quantities, validates required fields and defines value
 * equality. Copying goes through AssignFrom, which the constructor, CopyFrom and
 * FromЛекарственныйПрепарат all use; Convert<T> turns one subtype into another. Products with an
 * external МНН code (ЗагруженоИзСправочникаЕИС) skip field validation and are compared by their
 * external codes alone. Setting ПричинаИзмененияCode also resolves ПричинаИзменения from the
 * classifier.
 */
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Decree.Dictionary;

namespace Costs.Domain.ЛекарственныеПрепараты
{
	public abstract class ЛекарственныйПрепаратBase : VersionedEntityImpl, IValidable, IЛекарственныйПрепаратДляПостановлений, ICopyFactory<ЛекарственныйПрепаратBase>
	{
		/// <summary>
		/// Messages added by ValidateForПланированиеИПроведение, each with item index 0.
		/// </summary>
		private const string MESSAGE_МНН = "Не указано наименование МНН";
		private const string MESSAGE_ЛекарственнаяФорма = "Не указана лекарственная форма";
		private const string MESSAGE_ЕдиницаИзмеренияДозировки = "Не указана единица измерения дозировки";
		/// <summary>
		/// Backing field for ПричинаИзмененияCode, so that its setter can also refresh
		/// ПричинаИзменения.
		/// </summary>
		private string _причинаИзмененияCode;

		public virtual string КодМНН { get; set; }
		
		public virtual string ВнешнийКодМНН { get; set; }
		
		public virtual string КодТН { get; set; }
		
		public virtual string ВнешнийКодТН { get; set; }
		
		public virtual string НаименованиеМНН { get; set; }
		
		public virtual string ТорговоеНаименование { get; set; }

		public virtual bool ЯвляетсяЖНВЛП { get; set; }
		public virtual bool ЯвляетсяНаркотическим { get; set; }
		
		public virtual string ЛекарственнаяФорма { get; set; }
		
		public virtual decimal ЗначениеДозировки { get; set; }
		
		public virtual string НомерРегУдостоверения { get; set; }
		
		public virtual string ВладелецРегУдостоверения { get; set; }
		
		public virtual string Производитель { get; set; }
		
		public virtual Страна СтранаПроизводителя { get; set; }
		
		public virtual string НазваниеУпаковки { get; set; }
		
		public virtual decimal КолвоУпаковкиПервичное { get; set; }
		
		public virtual int КолвоУпаковкиВторичное { get; set; }
		
		public virtual decimal? SumaryPackagingQuantity { get; set; }

		public virtual decimal FinalPackagingQuantity
		{
			get
			{
				return SumaryPackagingQuantity ?? КолвоУпаковкиПервичное * КолвоУпаковкиВторичное;
			}
		}

		public virtual bool IsSumaryPackagingQuantityNeeded()
		{
			return SumaryPackagingQuantity != null
					&& SumaryPackagingQuantity != 0
					&& SumaryPackagingQuantity != КолвоУпаковкиПервичное * КолвоУпаковкиВторичное
					&& КолвоУпаковкиПервичное != 0
					&& КолвоУпаковкиВторичное != 0;
		}

		public virtual string ПолнаяФормаДозировки { get; set; }

		public virtual string КомплектностьУпаковки { get; set; }
		
		public virtual ЕдиницаИзмерения ЕдиницаИзмеренияДозировки { get; set; }

		public virtual ЕдиницаИзмерения ПотребительскаяЕдиницаИзмерения { get; set; }

		public virtual System.DateTime? ДатаОбновленияРегУдостоверения { get; set; }

		public virtual long? Sid { get; set; }

		public virtual string ExternalSid { get; set; }

		/// <summary>
		/// Has a protected setter and is otherwise set through ПричинаИзмененияCode, which keeps
		/// the code and the resolved element in step.
		/// </summary>
		public virtual ПричинаИзмененияЛП ПричинаИзменения { get; protected set; }

		public virtual string ПричинаИзмененияCode
		{
			get
			{
				return _причинаИзмененияCode;
			}
			set
			{
				_причинаИзмененияCode = value;
				// Every assignment repeats the lookup, including the one made in AssignFrom. When
				// the found element reports IsEmpty, null is stored instead of that element.
				var найденныйЭлемент = КлассификаторStandard.ПричиныИзмененияЛП.GetЭлемент(_причинаИзмененияCode);
				ПричинаИзменения = найденныйЭлемент.IsEmpty() ? null : (ПричинаИзмененияЛП)найденныйЭлемент;
			}
		}

		public virtual bool ЗагруженоИзСправочникаЕИС => !ВнешнийКодМНН.IsNullOrEmpty();

		public ЛекарственныйПрепаратBase()
		{
		}

		/// <summary>
		/// Because CopyFrom is virtual, a subclass override runs here before the subclass
		/// constructor body; the base version hands лекарство to AssignFrom as the template.
		/// </summary>
		protected ЛекарственныйПрепаратBase(ЛекарственныйПрепарат4Закупка лекарство) : this()
		{
			CopyFrom(лекарство);
		}

		public virtual void CopyFrom(ЛекарственныйПрепарат4Закупка лекарство)
		{
			AssignFrom(лекарство);
		}

		public virtual string GetУпаковкаInfo()
		{
			return GetУпаковкаInfo(" ");
		}

		public virtual string GetУпаковкаInfo(string separator)
		{
			return string.Join(separator, НазваниеУпаковки, PrintКоличество());
		}

		public virtual string PrintКоличество()
		{
			// A zero total, for example no summary and a zero count, prints nothing.
			if (FinalPackagingQuantity == 0)
			{
				return string.Empty;
			}

			// With no summary, or one equal to the product, only the counts are shown. G29 drops
			// trailing zeros, so 10.50 and 3 print as "10.5 X 3".
			if (SumaryPackagingQuantity == null || (КолвоУпаковкиПервичное * КолвоУпаковкиВторичное == SumaryPackagingQuantity.Value))
			{
				return $"{КолвоУпаковкиПервичное:G29} X {КолвоУпаковкиВторичное}";
			}

			// A differing summary comes first: summary 25 with 10 and 3 gives "25 ( 10 X 3)".
			return $"{SumaryPackagingQuantity.Value:G29} ( {КолвоУпаковкиПервичное:G29} X {КолвоУпаковкиВторичное})";
		}

		/// <summary>
		/// Both Validate and ValidateForСохранениеПланированиеПроведение delegate to
		/// ValidateForСправочник, so they return the same result.
		/// </summary>
		public virtual ValidationResult Validate()
		{
			return ValidateForСправочник();
		}

		public virtual ValidationResult ValidateForСохранениеПланированиеПроведение()
		{
			return ValidateForСправочник();
		}

		/// <summary>
		/// Runs the same steps as ValidateForСправочник: a loaded product gets an empty result, and
		/// any other product gets an error for each missing field.
		/// </summary>
		public virtual ValidationResult ValidateForЕкспортПланированиеПроведение()
		{
			var result = new ValidationResult();

			//Для шаблонов - валидация из справочника (та, сто для Medicament)
			if (ЗагруженоИзСправочникаЕИС)
			{
				return result;
			}

			ValidateForПланированиеИПроведение(result, ValidationResult.ErrorType.Error);

			return result;
		}

		private ValidationResult ValidateForСправочник()
		{
			var result = new ValidationResult();
			//Для шаблонов валидация board-ом
			if (ЗагруженоИзСправочникаЕИС)
			{
				return result;
			}

			ValidateForПланированиеИПроведение(result, ValidationResult.ErrorType.Error);

			return result;
		}

		/// <summary>
		/// Appends to the caller's result instead of creating one. The МНН name and the form count
		/// as missing when null, empty or whitespace; the dosage unit counts as missing only when
		/// null.
		/// </summary>
		private void ValidateForПланированиеИПроведение(ValidationResult result, ValidationResult.ErrorType errorType)
		{
			if (string.IsNullOrWhiteSpace(НаименованиеМНН))
			{
				result.AddItem(0, MESSAGE_МНН, errorType);
			}

			if (string.IsNullOrWhiteSpace(ЛекарственнаяФорма))
			{
				result.AddItem(0, MESSAGE_ЛекарственнаяФорма, errorType);
			}

			if (ЕдиницаИзмеренияДозировки == null)
			{
				result.AddItem(0, MESSAGE_ЕдиницаИзмеренияДозировки, errorType);
			}
		}

		/// <summary>
		/// The country and the consumer unit are assigned by reference. The dosage unit is rebuilt
		/// from its code and name, so the two products don't share it, and a template without one
		/// leaves the current unit unchanged. ЯвляетсяНаркотическим is not copied.
		/// </summary>
		public virtual void AssignFrom(ЛекарственныйПрепаратBase template)
		{
			КодТН = template.КодТН;
			КодМНН = template.КодМНН;
			НаименованиеМНН = template.НаименованиеМНН;
			ТорговоеНаименование = template.ТорговоеНаименование;
			ЯвляетсяЖНВЛП = template.ЯвляетсяЖНВЛП;
			ЛекарственнаяФорма = template.ЛекарственнаяФорма;
			ЗначениеДозировки = template.ЗначениеДозировки;
			НомерРегУдостоверения = template.НомерРегУдостоверения;
			ВладелецРегУдостоверения = template.ВладелецРегУдостоверения;
			Производитель = template.Производитель;
			СтранаПроизводителя = template.СтранаПроизводителя;
			НазваниеУпаковки = template.НазваниеУпаковки;
			КолвоУпаковкиПервичное = template.КолвоУпаковкиПервичное;
			КолвоУпаковкиВторичное = template.КолвоУпаковкиВторичное;
			SumaryPackagingQuantity = template.SumaryPackagingQuantity;
			КомплектностьУпаковки = template.КомплектностьУпаковки;
			ПолнаяФормаДозировки = template.ПолнаяФормаДозировки;
			ПотребительскаяЕдиницаИзмерения = template.ПотребительскаяЕдиницаИзмерения;
			ДатаОбновленияРегУдостоверения = template.ДатаОбновленияРегУдостоверения;
			ВнешнийКодМНН = template.ВнешнийКодМНН;
			ВнешнийКодТН = template.ВнешнийКодТН;
			ПричинаИзмененияCode = template.ПричинаИзмененияCode;
			Sid = template.Sid;
			ExternalSid = template.ExternalSid;
			if (template.ЕдиницаИзмеренияДозировки != null)
			{
				ЕдиницаИзмеренияДозировки =
					new ЕдиницаИзмерения(template.ЕдиницаИзмеренияДозировки.КодОКЕИ,
						template.ЕдиницаИзмеренияДозировки.Наименование);
			}
		}

		/// <summary>
		/// ПричинаИзмененияCode and ЯвляетсяНаркотическим are not checked, so a product that has
		/// only these set still counts as empty.
		/// </summary>
		public virtual bool IsEmpty()
		{
			return КодТН == null && КодМНН == null && НаименованиеМНН == null && ТорговоеНаименование == null
					&& ЯвляетсяЖНВЛП == false && ЛекарственнаяФорма == null && ЗначениеДозировки == 0 && НомерРегУдостоверения == null
					&& ВладелецРегУдостоверения == null && Производитель == null && СтранаПроизводителя == null
					&& НазваниеУпаковки == null && КолвоУпаковкиПервичное == 0 && КолвоУпаковкиВторичное == 0
					&& SumaryPackagingQuantity == null
					&& КомплектностьУпаковки == null && ПолнаяФормаДозировки == null
					&& ЕдиницаИзмеренияДозировки == null
					&& ПотребительскаяЕдиницаИзмерения == null
					&& ДатаОбновленияРегУдостоверения == null
					&& ВнешнийКодМНН == null
					&& ВнешнийКодТН == null
					&& Sid == null
					&& ExternalSid == null;
		}

		/// <summary>
		/// Requires the exact same runtime type, so two different subclasses never compare equal,
		/// even with identical data.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			if (obj.GetType() != GetType())
			{
				return false;
			}

			return Equals(this, (ЛекарственныйПрепаратBase)obj);
		}

		/// <summary>
		/// A loaded product never equals a non-loaded one. Two loaded products compare only their
		/// external МНН and ТН codes, so different trade names with the same codes are equal.
		/// Otherwise names, form, registration, dosage value, manufacturer, packaging and both sids
		/// are compared, while КодМНН, КодТН, country and units are ignored. Neither argument is
		/// checked for null.
		/// </summary>
		public static bool Equals(ЛекарственныйПрепаратBase left, ЛекарственныйПрепаратBase right)
		{
			if (left.ЗагруженоИзСправочникаЕИС != right.ЗагруженоИзСправочникаЕИС)
			{
				return false;
			}

			if (left.ЗагруженоИзСправочникаЕИС)
			{
				return left.ВнешнийКодМНН == right.ВнешнийКодМНН &&
						left.ВнешнийКодТН == right.ВнешнийКодТН;
			}

			return string.Equals(left.НаименованиеМНН, right.НаименованиеМНН) &&
					string.Equals(left.ТорговоеНаименование, right.ТорговоеНаименование) &&
					left.ЯвляетсяЖНВЛП.Equals(right.ЯвляетсяЖНВЛП) &&
					string.Equals(left.ЛекарственнаяФорма, right.ЛекарственнаяФорма) &&
					string.Equals(left.НомерРегУдостоверения, right.НомерРегУдостоверения) &&
					left.ЗначениеДозировки == right.ЗначениеДозировки &&
					string.Equals(left.ВладелецРегУдостоверения, right.ВладелецРегУдостоверения) &&
					string.Equals(left.Производитель, right.Производитель) &&
					string.Equals(left.НазваниеУпаковки, right.НазваниеУпаковки) &&
					left.КолвоУпаковкиПервичное == right.КолвоУпаковкиПервичное &&
					left.КолвоУпаковкиВторичное == right.КолвоУпаковкиВторичное &&
					left.SumaryPackagingQuantity == right.SumaryPackagingQuantity &&
					left.Sid == right.Sid &&
					left.ExternalSid == right.ExternalSid;
		}

		/// <summary>
		/// Mixes the fields that Equals compares for the product's kind, multiplying by the prime 397 before each XOR.
		/// </summary>
		public override int GetHashCode()
		{
			// Mixes in only fields that Equals compares for every product of the same kind, so
			// products equal under Equals get the same hash. A non-loaded product hashes by
			// НаименованиеМНН alone.
			var result = 0;
			// ВнешнийКодМНН is non-empty whenever the product is loaded, so the GetHashCode call
			// here never runs on null.
			result = (result * 397) ^ (ЗагруженоИзСправочникаЕИС ? ВнешнийКодМНН.GetHashCode() : 0);
			result = (result * 397) ^ (ЗагруженоИзСправочникаЕИС && ВнешнийКодТН != null ? ВнешнийКодТН.GetHashCode() : 0);
			result = (result * 397) ^ (!ЗагруженоИзСправочникаЕИС && НаименованиеМНН != null ? НаименованиеМНН.GetHashCode() : 0);

			return result;
		}

		public virtual ЛекарственныйПрепаратBase CreateCopy()
		{
			return (ЛекарственныйПрепаратBase)CloneWithoutId();
		}

		/// <summary>
		/// Returns null for null input. Otherwise it creates T with its parameterless constructor,
		/// copies through AssignFrom, and then sets the external and internal МНН and ТН codes from
		/// лп again.
		/// </summary>
		public static T FromЛекарственныйПрепарат<T>(ЛекарственныйПрепаратBase лп) where T : ЛекарственныйПрепаратBase, new()
		{
			if (лп == null)
			{
				return null;
			}

			var result = new T();
			result.AssignFrom(лп);

			result.ВнешнийКодМНН = лп.ВнешнийКодМНН;
			result.ВнешнийКодТН = лп.ВнешнийКодТН;

			result.КодМНН = лп.КодМНН;
			result.КодТН = лп.КодТН;
			return result;
		}

		/// <summary>
		/// Goes through FromЛекарственныйПрепарат, so the same copy rules apply; since this is
		/// never null, a new T is always returned.
		/// </summary>
		public virtual T Convert<T>() where T : ЛекарственныйПрепаратBase, new()
		{
			return FromЛекарственныйПрепарат<T>(this);
		}
	}
}
