/*
 * Price-request entity holding procedure dates, responsible person, contract terms and a nested
 * СведенияОбОбъектеЗакупки with its purchase items. The constructor stamps the creation time, and
 * CreateCopy follows CloneWithoutId with a separate copy of the nested object. Validate runs four
 * private checks in a fixed order and accumulates every error into one result, including each
 * item's own Validate output. ЗапросЦенValidator is a separate pass: it uses IПоискКТРУService
 * lookups to check that characteristics flagged as from the reference book hold reference values.
 */
using System;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Характеристики;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Запрос цен.
	/// </summary>
	[Description("Запрос цен")]
	public class ЗапросЦен : VersionedEntityImpl, IValidable, ICopyFactory<ЗапросЦен>
	{
		/// <summary>
		/// Дата создания.
		/// </summary>
		public virtual DateTime? ДатаСоздания { get; set; }

		/// <summary>
		/// Наименование объекта закупки.
		/// </summary>
		public virtual string НаименованиеОбъектаЗакупки { get; set; }
		public virtual string RegistryNum { get; set; }

		/// <summary>
		/// Дата и время начала предоставления ценовой информации.
		/// </summary>
		public virtual DateTime? RequestStartDate{ get; set; }

		/// <summary>
		/// Дата и время окончания предоставления ценовой информации.
		/// </summary>
		public virtual DateTime? RequestEndDate{ get; set; }

		/// <summary>
		/// Дата и время начала проведения закупки.
		/// </summary>
		public virtual DateTime? PurchaseStartDate{ get; set; }

		/// <summary>
		/// Дата и время окончания проведения закупки.
		/// </summary>
		public virtual DateTime? PurchaseEndDate{ get; set; }

		/// <summary>
		/// Место предоставления ценовой информации.
		/// </summary>
		public virtual string МестоПредоставленияЦеновойИнформации { get; set; }

		/// <summary>
		/// Ответственное лицо.
		/// </summary>
		public virtual Справочники.ОтветственноеЛицо ОтветственноеЛицо { get; set; }

		/// <summary>
		/// Дополнительная информация о месте предоставления ценовой информации.
		/// </summary>
		public virtual string МестоПредоставленияЦеновойИнформацииДопИнфо { get; set; }

		/// <summary>
		/// Основные условия исполнения контракта.
		/// </summary>
		public virtual string ОсновныеУсловияИсполненияКонтракта { get; set; }
		
		/// <summary>
		/// Порядок оплаты.
		/// </summary>
		public virtual string ПорядокОплаты { get; set; }
		
		/// <summary>
		/// Размер обеспечения исполнения контракта.
		/// </summary>
		public virtual string РазмерОбеспеченияИсполненияКонтракта { get; set; }
		
		/// <summary>
		/// Требования к гарантийному сроку товара, работы, услуги и (или) объему предоставления гарантий их качества.
		/// </summary>
		public virtual string ТребованияКГарантийномуСрокуТРУ { get; set; }
		
		/// <summary>
		/// Требования к порядку поставки товара (выполнения работы, оказания услуги).
		/// </summary>
		public virtual string ТребованияКПорядкуПоставкиТРУ { get; set; }
		
		/// <summary>
		/// Дополнительная информация.
		/// </summary>
		public virtual string ТребованияКУсловиямИсполненияКонтрактаДопИнфо { get; set; }
		
		/// <summary>
		/// Сведения об объекте закупки.
		/// </summary>
		public virtual СведенияОбОбъектеЗакупки СведенияОбОбъектеЗакупки { get; set; } = new();

		/// <summary>
		/// .ctor
		/// </summary>
		public ЗапросЦен()
		{
			// DateTime.Now gives local time, and it is set only here, at construction.
			ДатаСоздания = DateTime.Now;
		}

		#region ICopyFactory

		/// <inheritdoc />
		public virtual ЗапросЦен CreateCopy()
		{
			var copy = (ЗапросЦен)CloneWithoutId();
			// The nested object is replaced with its own CreateCopy, which also copies each
			// ОбъектЗакупки. The copy can then change its item list without affecting this
			// request.
			copy.СведенияОбОбъектеЗакупки = СведенияОбОбъектеЗакупки.CreateCopy();
			return copy;
		}

		#endregion

		#region IValidable

		/// <inheritdoc />
		public virtual ValidationResult Validate()
		{
			var validationResult = new ValidationResult();
			// Every check runs even after earlier errors, and the order of these calls sets the
			// order of messages in the result.
			ValidateCommon(validationResult);
			ValidateResponsibleInfo(validationResult);
			ValidateProcedureInfo(validationResult);
			ValidateProducts(validationResult);
			return validationResult;
		}

		#endregion

		#region Private

		private void ValidateCommon(ValidationResult validationResult)
		{
			if(string.IsNullOrEmpty(НаименованиеОбъектаЗакупки))
			{
				validationResult.AddError("Не заполнено поле \"наименование объекта закупки\"");
			}
		}

		private void ValidateResponsibleInfo(ValidationResult validationResult)
		{
			if(string.IsNullOrEmpty(МестоПредоставленияЦеновойИнформации))
			{
				validationResult.AddError("Не заполнено поле \"место предоставления ценовой информации\"");
			}

			// When ОтветственноеЛицо is null, each ?. access below yields null, so one missing
			// person produces five errors: this one plus surname, first name, phone and e-mail.
			if(ОтветственноеЛицо == null)
			{
				validationResult.AddError("Не заполнено поле \"ответственное лицо\"");
			}

			if(string.IsNullOrEmpty(ОтветственноеЛицо?.Фамилия))
			{
				validationResult.AddError("Не заполнено поле \"фамилия\" у ответственного лица");
			}

			if(string.IsNullOrEmpty(ОтветственноеЛицо?.Имя))
			{
				validationResult.AddError("Не заполнено поле \"имя\" у ответственного лица");
			}

			if(string.IsNullOrEmpty(ОтветственноеЛицо?.Телефон))
			{
				validationResult.AddError("Не заполнено поле \"телефон\" у ответственного лица");
			}

			if(string.IsNullOrEmpty(ОтветственноеЛицо?.ЭлектроннаяПочта))
			{
				validationResult.AddError("Не заполнено поле \"электронная почта\" у ответственного лица");
			}
		}

		private void ValidateProcedureInfo(ValidationResult validationResult)
		{
			// Each of the four dates is only checked for presence, and each missing one adds its
			// own error.
			if(RequestStartDate == null)
			{
				validationResult.AddError("Не заполнено поле \"дата и время начала предоставления ценовой информации\"");
			}

			if(RequestEndDate == null)
			{
				validationResult.AddError("Не заполнено поле \"дата и время окончания предоставления ценовой информации\"");
			}

			if(PurchaseStartDate == null)
			{
				validationResult.AddError("Не заполнено поле \"дата и время начала проведения закупки\"");
			}

			if(PurchaseEndDate == null)
			{
				validationResult.AddError("Не заполнено поле \"дата и время окончания проведения закупки\"");
			}
		}

		private void ValidateProducts(ValidationResult validationResult)
		{
			// СведенияОбОбъектеЗакупки starts as a new instance, and this code relies on it being
			// non-null. If it were set to null, this line would throw instead of reporting an
			// error.
			if(string.IsNullOrEmpty(СведенияОбОбъектеЗакупки.ОписаниеОбъектаЗакупки))
			{
				validationResult.AddError("Не заполнено поле \"описание объекта закупки\"");
			}

			// An empty list adds exactly one error and the loop below adds nothing. Otherwise,
			// every item's errors from ОбъектЗакупки.Validate are merged in.
			if(СведенияОбОбъектеЗакупки.ОбъектыЗакупки.Count == 0)
			{
				validationResult.AddError("Должен быть добавлен хотя бы один объект закупки");
			}

			foreach(var objectToBuy in СведенияОбОбъектеЗакупки.ОбъектыЗакупки)
			{
				validationResult.AddFromAnotherValidationResult(objectToBuy.Validate());
			}
		}

		#endregion
	}

	/// <summary>
	/// Validates reference-book characteristics of a price request against full КТРУ data fetched
	/// per item through the injected service. Only errors are produced, and items or
	/// characteristics that cannot be matched are skipped silently.
	/// </summary>
	public class ЗапросЦенValidator
	{
		#region Fields

		private readonly IПоискКТРУService _поискКТРУService;

		#endregion

		#region CtorAndMethods

		public ЗапросЦенValidator(IПоискКТРУService поискКТРУService)
		{
			_поискКТРУService = поискКТРУService;
		}

		/// <summary>
		/// A null request yields an empty result, which has no errors.
		/// </summary>
		public ValidationResult Validate(ЗапросЦен запросЦен)
		{
			var res = new ValidationResult();
			if (запросЦен == null)
			{
				return res;
			}

			ValidateСправочнаяХарактеристикиИмеетСправочноеЗначение(запросЦен, res);

			return res;
		}

		private void ValidateСправочнаяХарактеристикиИмеетСправочноеЗначение(ЗапросЦен запросЦен, ValidationResult validationResult)
		{
			foreach (var объект in запросЦен.СведенияОбОбъектеЗакупки.ОбъектыЗакупки)
			{
				// Items whose code does not resolve to a КТРУ entry are skipped, and their
				// characteristics are not checked.
				var ктру = _поискКТРУService.FindFullКтру(объект.ОКПД2_КТРУ);
				if(ктру == null)
				{
					continue;
				}

				foreach(var характеристика in объект.Характеристики)
				{
					// Only characteristics flagged ИзСправочника are compared with the reference
					// book. Manually entered ones pass.
					if(!характеристика.ИзСправочника)
					{
						continue;
					}

					// Matching uses the reference Код against the item's Code and takes the first
					// match. A characteristic with no match is skipped.
					var характеристикаСправочника = ктру.Характеристики.FirstOrDefault(c => c.Код == характеристика.Code);
					if(характеристикаСправочника == null)
					{
						continue;
					}

					// Characteristics of kind Неизменяемая are not checked, and because of the &&
					// short-circuit ЯвляетсяСправочной runs only for the other kinds. Its out list
					// is joined with ", " into the message, so values "a" and "b" appear as [a,
					// b].
					if(характеристикаСправочника.Вид != ВидИзмененияХарактеристики.Неизменяемая
						&& !характеристика.ЯвляетсяСправочной(характеристикаСправочника, out var некорректныеСправочныеЗначения))
					{
						var некорректныеСправочныеЗначенияСтрокой = string.Join(", ", некорректныеСправочныеЗначения);
						validationResult.AddError($"В объекте закупки с идентификатором '{объект.Id}' указаны несправочные значения [{некорректныеСправочныеЗначенияСтрокой}], для справочной характеристики '{характеристика.Наименование}'");
					}
				}
			}
		}

		#endregion
	}
}
