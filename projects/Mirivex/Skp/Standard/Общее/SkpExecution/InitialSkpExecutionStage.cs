/*
 * Builds the default template of a contract execution stage: five steps running from contract
 * start through delivery, posting and signing of the acceptance document, to payment. Init fills
 * this object's step properties and returns the same step objects, in that order, inside a new
 * SkpExecutionStage. Each step names its predecessor's Id in PreviousStep, so the steps form one
 * linear chain from 1 to 5.
 */
using System;
using System.Collections.Generic;
using CostsWeb.Core.Server.Controllers.Api.Skp.SkpExecution;

namespace Mirivex.Skp.Standard.Общее.SkpExecution
{
	/// <summary>
	/// исполнение контракта
	/// </summary>
	public class InitialSkpExecutionStage
	{
		public SkpExecutionStep ExecutionStart { get; set; }
		public SkpExecutionStep DeliveryTerm { get; set; }
		public SkpExecutionStep AcceptanceDocumentUploadToEis { get; set; }
		public SkpExecutionStep AcceptanceDocumentSigningInEis { get; set; }
		public SkpExecutionStep PaymentTerm { get; set; }

		public DateTime ExecutionFinish { get; set; }

		/// <summary>
		/// Each call creates new steps and replaces any set by an earlier call. Every term count
		/// starts at 0. Each date is read from DateTime.Now separately, so dates can differ
		/// slightly.
		/// </summary>
		public SkpExecutionStage Init()
		{
			// Root of the chain: PreviousStep is null and ExactDate is the only allowed format.
			ExecutionStart = new SkpExecutionStep
			{
				Id = 1,
				Name = "Дата начала исполнения контракта (этапы контракта)",
				Law = "Устанавливается контрактом",
				DateCalculateMethodChoices = new List<DateFormatChoice>()
				{
					DateFormatChoice.ExactDate
				},
				DateCalculateMethodFormat = DateFormatChoice.ExactDate,
				TermInDaysCount = 0,
				ExecutionDate = DateTime.Now,
				PreviousStep = null
			};

			// The default format is always one of the step's own choices. Here it is ExactDate,
			// out of three.
			DeliveryTerm = new SkpExecutionStep
			{
				Id = 2,
				Name = "Сроки поставки товара, выполнения работы, оказания услуги",
				Law = "Устанавливается контрактом",
				DateCalculateMethodChoices = new List<DateFormatChoice>()
				{
					DateFormatChoice.ExactDate,
					DateFormatChoice.CalendarDays,
					DateFormatChoice.WorkDays
				},
				DateCalculateMethodFormat = DateFormatChoice.ExactDate,
				TermInDaysCount = 0,
				ExecutionDate = DateTime.Now,
				PreviousStep = 1
			};

			// From this step on, only day counts are offered, and work days are the default.
			AcceptanceDocumentUploadToEis = new SkpExecutionStep
			{
				Id = 3,
				Name = "Срок размещения поставщиком в ЕИС документа о приемке",
				Law = "Устанавливается контрактом",
				DateCalculateMethodChoices = new List<DateFormatChoice>()
				{
					DateFormatChoice.CalendarDays,
					DateFormatChoice.WorkDays
				},
				DateCalculateMethodFormat = DateFormatChoice.WorkDays,
				TermInDaysCount = 0,
				ExecutionDate = DateTime.Now,
				PreviousStep = 2
			};

			// The 20-work-day limit is display text only. Nothing here checks TermInDaysCount
			// against it.
			AcceptanceDocumentSigningInEis = new SkpExecutionStep
			{
				Id = 4,
				Name = "Срок подписания заказчиком в ЕИС документа о приемке",
				Law = "Устанавливается контрактом. Не может превышать 20 рабочих дней со дня поступления (п. 4 ч. 13 ст. 94 44-ФЗ)",
				DateCalculateMethodChoices = new List<DateFormatChoice>()
				{
					DateFormatChoice.CalendarDays,
					DateFormatChoice.WorkDays
				},
				DateCalculateMethodFormat = DateFormatChoice.WorkDays,
				TermInDaysCount = 0,
				ExecutionDate = DateTime.Now,
				PreviousStep = 3
			};

			// Last link, after step 4. The \r\n sequences put each exception on its own line.
			PaymentTerm = new SkpExecutionStep
			{
				Id = 5,
				Name = "Срок оплаты",
				Law = "Устанавливается контрактом. " +
				"Не может превышать 7 рабочих дней с даты подписания заказчиком документа о приемке (ч. 13.1 ст. 34 44-ФЗ). " +
				"Исключения: \r\n " +
				"Иной срок установлен законодательством;\r\n" +
				"Если документ о приемке оформлен без ЕИС, то срок не может превышать 10 рабочих дней;\r\n" +
				"Если документ о приемке оформлен без ЕИС и контракт содержит гос.тайну, то срок не может превышать 20 рабочих дней; \r\n" +
				"Если расчеты по контракту или расчеты по контракту в части выплаты аванса подлежат казначейскому сопровождению, то срок не может превышать 10 рабочих дней;  \r\n" +
				"Если закупка в целях обеспечения обороноспособности и безопасности государства, то срок не может превышать 30 дней (ПП РФ от 16 июля 2022 г. N 1290)\r\n",
				DateCalculateMethodChoices = new List<DateFormatChoice>()
				{
					DateFormatChoice.CalendarDays,
					DateFormatChoice.WorkDays
				},
				DateCalculateMethodFormat = DateFormatChoice.WorkDays,
				TermInDaysCount = 0,
				ExecutionDate = DateTime.Now,
				PreviousStep = 4
			};

			ExecutionFinish = DateTime.Now;

			// StageNumber is a new GUID string on every call.
			return new SkpExecutionStage
			{
				StageNumber = Guid.NewGuid().ToString(),
				ExecutionFinish = ExecutionFinish,
				SkpExecutionSteps = new List<SkpExecutionStep>
				{
					ExecutionStart,
					DeliveryTerm,
					AcceptanceDocumentUploadToEis,
					AcceptanceDocumentSigningInEis,
					PaymentTerm
				}
			};
		}
	}
}
