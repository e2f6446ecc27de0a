/*
 * Sends a 2020-format purchase plan-schedule to EIS and records the outcome in a metadata object.
 * ОтправитьВЕис wraps InnerSend: success sets Sent, OperationCanceledException means the send was
 * stopped by a check or by the user and is swallowed, and any other exception is stored. InnerSend
 * runs in this order: check the plan and the EIS credentials, give external numbers to unnumbered
 * positions, trim the registry number, and build the export parameters, either for a new plan or
 * from a presenter's selection of changes. It then validates them, queues an upload task and
 * finally stamps versions. Positions touched along the way are collected in the metadata.
 */
using System;
using System.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.ПГ20;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Eis.FZ44.Export.XmlGenerators.ПГ20;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Presentation.ПланГрафикExport;
using Costs.Statistic;
 

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    using Eis.FZ44.Export;

	/// <summary>
	/// Result of one send attempt. EditedPositions is a set, so a position added by several steps
	/// appears once.
	/// </summary>
	public class ПланГрафикЗакупокExportMetadata
	{
		public ПланГрафикЗакупокExportMetadata()
		{
			EditedPositions = new System.Collections.Generic.HashSet<ПозицияПланаГрафикаЗакупок>();
		}

		public System.Collections.Generic.ISet<ПозицияПланаГрафикаЗакупок> EditedPositions { get; private set; }

		public ПараметрыВыгрузкиПланаГрафика2020 ПараметрыВыгрузкиПланаГрафика { get; set; }

		public bool Sent { get; set; }

		public Exception Exception { get; set; }
	}

	public class ПланГрафикЗакупокExportController : IПланГрафикЗакупокExportController
	{
		readonly IMessageView messageView;

		readonly IEisAuthenticationParamsValidatorPresenter eisAuthenticationParamsValidatorPresenter;

		readonly EisExportFacade integrationFacade;

		readonly IUploadTaskService taskService;

		readonly IПпг20ВыборПозицийДляИзмененияPresenter выборПозицийДляИзмененияPresenter;

		readonly UploadTaskCreator uploadTaskCreator;

		readonly IПпгExternalNumberGenerator ппгExternalNumberGenerator = new ПпгExternalNumberGuidGenerator();

		public ПланГрафикЗакупокExportController(
			IMessageView messageView,
			IEisAuthenticationParamsValidatorPresenter eisAuthenticationParamsValidatorPresenter,
			EisExportFacade integrationFacade,
			IUploadTaskService taskService,
			IПпг20ВыборПозицийДляИзмененияPresenter выборПозицийДляИзмененияPresenter,
			IFileService fileService)
		{
			this.messageView = messageView;
			this.eisAuthenticationParamsValidatorPresenter = eisAuthenticationParamsValidatorPresenter;
			this.integrationFacade = integrationFacade;
			this.taskService = taskService;
			this.выборПозицийДляИзмененияPresenter = выборПозицийДляИзмененияPresenter;

			// The task creator is bound to the user name current when the controller is built.
			uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
		}

		/// <summary>
		/// Builds the position-selection presenter from the plan service and the changes-presenter
		/// factory, then delegates to the main constructor.
		/// </summary>
		public ПланГрафикЗакупокExportController(
			IMessageView messageView,
			IEisAuthenticationParamsValidatorPresenter eisAuthenticationParamsValidatorPresenter,
			EisExportFacade integrationFacade,
			IUploadTaskService taskService,
			ITenderPlan20Service планГрафикService,
			Func<ПланГрафикЗакупокChangesPresenter> tenderPlanChangesPresenterProvider,
			IFileService fileService)
			: this(messageView, eisAuthenticationParamsValidatorPresenter, integrationFacade, taskService, new Ппг20ВыборПозицийДляИзмененияPresenter(планГрафикService, tenderPlanChangesPresenterProvider), fileService)
		{
		}

		/// <summary>
		/// Sent is reset first. On cancellation neither Sent nor Exception is written by this call,
		/// so a caller sees Sent false with whatever Exception was already there.
		/// </summary>
		public void ОтправитьВЕис(ПланГрафикЗакупок tenderPlan, ПланГрафикЗакупокExportMetadata sendingInfo)
		{
			sendingInfo.Sent = false;

			try
			{
				InnerSend(tenderPlan, sendingInfo);
				sendingInfo.Sent = true;
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception ex)
			{
				sendingInfo.Exception = ex;
			}
		}

		void InnerSend(ПланГрафикЗакупок tenderPlan, ПланГрафикЗакупокExportMetadata sendingInfo)
		{
			if (tenderPlan == null)
			{
				messageView.Warning("Не выбран план-график");

				throw new OperationCanceledException();
			}

			// Credentials are checked before numbering or trimming, so a missing login leaves the
			// plan untouched.
			if (!ПроверитьНастройкиСвязиСЕис(tenderPlan.Заказчик))
			{
				messageView.Warning("Логин или пароль в настройках не указаны. Отправка невозможна", "Отправка в ЕИС");

				throw new OperationCanceledException();
			}

			НазначитьВнешниеНомера(tenderPlan, sendingInfo);

			// Trimming happens before УточнитьПараметрыВыгрузки tests for emptiness. A number of "
			// 123 " becomes "123", and one made only of spaces becomes empty, so the plan is then
			// exported as new.
			СкорректироватьРеестровыйНомер(tenderPlan);

			// A null result means the user closed the position selection without confirming.
			var параметрыВыгрузки = УточнитьПараметрыВыгрузки(tenderPlan, sendingInfo);

			if (параметрыВыгрузки == null)
			{
				throw new OperationCanceledException();
			}

			if (!Проверить(параметрыВыгрузки))
			{
				throw new OperationCanceledException();
			}

			ПоставитьВОчередьНаОтправку(параметрыВыгрузки);

			// Versions are written only after queueing succeeds. If CreateПланГрафик2020 or
			// PostToQueue throws, the plan and positions keep their previous versions.
			ОбновитьВерсии(параметрыВыгрузки);
		}

		private void СкорректироватьРеестровыйНомер(ПланГрафикЗакупок tenderPlan)
		{
			if (!string.IsNullOrEmpty(tenderPlan?.РеестровыйНомер))
			{
				tenderPlan.РеестровыйНомер = tenderPlan.РеестровыйНомер.Trim();
			}
		}

		/// <summary>
		/// With no registry number the plan goes out as new: parameters come straight from the
		/// presenter, and EditedPositions and ПараметрыВыгрузкиПланаГрафика are not filled.
		/// Otherwise the user picks changed positions, dirty pairs are written into the domain
		/// positions, and the result is converted to parameters.
		/// </summary>
		private ПараметрыВыгрузкиПланаГрафика2020 УточнитьПараметрыВыгрузки(ПланГрафикЗакупок tenderPlan, ПланГрафикЗакупокExportMetadata sendingInfo)
		{
			if (string.IsNullOrEmpty(tenderPlan.РеестровыйНомер))
			{
                return выборПозицийДляИзмененияPresenter.GetПараметрыВыгрузкиНовогоПГ(tenderPlan);
            }

			var подготовкаПозиций = выборПозицийДляИзмененияPresenter.ВыбратьПозицииДляОтправкиИзменения(tenderPlan);

            if (подготовкаПозиций == null)
            {
                return null;
            }

            // Сохраняем измененные позиции
            foreach (var pair in подготовкаПозиций.Пары.Where(x => x.IsDirty).Select(x => x.ПозицияЭЭ))
            {
                sendingInfo.EditedPositions.Add(pair);
            }

            // Both kinds of pairs are written back before ToПараметрыВыгрузкиПланаГрафика, so the
            // conversion sees the updated change information.
            ОбновитьПозиции(подготовкаПозиций.Пары);

            ОбновитьОсобыеПозиции(подготовкаПозиций.ПарыОсобыеЗакупки);

            ПараметрыВыгрузкиПланаГрафика2020 параметрыВыгрузкиПланаГрафика = подготовкаПозиций.ToПараметрыВыгрузкиПланаГрафика(tenderPlan);

            // Сохраняем позиции, которые будут выгружаться в изменении план-графика
            foreach (var позиция in параметрыВыгрузкиПланаГрафика.РеальноВыгружаемыеПозиции)
            {
                sendingInfo.EditedPositions.Add(позиция);
            }

            sendingInfo.ПараметрыВыгрузкиПланаГрафика = параметрыВыгрузкиПланаГрафика;

            return параметрыВыгрузкиПланаГрафика;
        }

        /// <summary>
        /// Applies only to change exports. It copies the change version onto the plan and onto each
        /// actually exported position, creating a position's change information when it is missing.
        /// </summary>
        private void ОбновитьВерсии(ПараметрыВыгрузкиПланаГрафика2020 параметрыВыгрузки)
		{
			if (!параметрыВыгрузки.ВыгружатьИзменения)
			{
				return;
			}

			параметрыВыгрузки.ПланГрафик.ВерсияЕИС = параметрыВыгрузки.Изменения.Версия;

			foreach (var позиция in параметрыВыгрузки.РеальноВыгружаемыеПозиции)
			{
				if (позиция.ИнформацияОбИзменении == null)
				{
					позиция.ИнформацияОбИзменении = new ИнформацияОбИзмененииПпг();
				}

				позиция.ИнформацияОбИзменении.ВерсияПланГрафика = параметрыВыгрузки.Изменения.Версия;
			}
		}

		/// <summary>
		/// The load type follows ВыгружатьИзменения: plan change versus whole plan. The queue
		/// receives a predicate that asks LicenseHelper whether a given license permits a given
		/// load type.
		/// </summary>
		private void ПоставитьВОчередьНаОтправку(ПараметрыВыгрузкиПланаГрафика2020 параметрыВыгрузки)
		{
			var document = integrationFacade.CreateПланГрафик2020(параметрыВыгрузки);

			var requestDoc = new ДокументДляВыгрузкиВЕис
			{
				DocumentId = UploadTaskIdGenerator.GetПланГрафикTaskId(параметрыВыгрузки.ПланГрафик),
				RequestDocumentName = string.Format("План-график ({0})", параметрыВыгрузки.ПланГрафик.Год),
				Xml = document,
				ТипЗагрузки = параметрыВыгрузки.ВыгружатьИзменения ? ТипЗагрузки.ИзменениеПланаГрафика : ТипЗагрузки.ПланГрафик,
				ЗаказчикId = параметрыВыгрузки.ПланГрафик.Заказчик.Id,
				ПланГрафикId = параметрыВыгрузки.ПланГрафик.Id
			};

			var task = uploadTaskCreator.Create(requestDoc);

			taskService.PostToQueue(
				task,
				(license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка)
			);
		}

		/// <summary>
		/// Only positions with neither a registry nor an external number get one, so existing
		/// numbers are kept across repeated sends. A null Позиции list is treated as empty, and
		/// each newly numbered position is recorded as edited.
		/// </summary>
		private void НазначитьВнешниеНомера(ПланГрафикЗакупок tenderPlan, ПланГрафикЗакупокExportMetadata sendingInfo)
		{
			foreach (var item in (tenderPlan.Позиции ?? Enumerable.Empty<ПозицияПланаГрафикаЗакупок>())
				.Where(x => string.IsNullOrEmpty(x.РеестровыйНомер) && string.IsNullOrEmpty(x.ВнешнийНомер)))
			{
				item.ВнешнийНомер = ппгExternalNumberGenerator.Generate();
				sendingInfo.EditedPositions.Add(item);
			}
		}

		/// <summary>
		/// Copies inclusion, reason, type and comment from each dirty pair into its domain
		/// position, creating ИнформацияОбИзменении when absent. Clean pairs and null input leave
		/// positions unchanged.
		/// </summary>
		private void ОбновитьПозиции(System.Collections.Generic.IEnumerable<ПозицияПланаГрафикаЗакупокPair> пары)
		{
			var измененныеПары = (пары ?? Enumerable.Empty<ПозицияПланаГрафикаЗакупокPair>()).Where(x => x.IsDirty).ToList();
			if (измененныеПары.Count == 0)
			{
				return;
			}

			foreach (var pair in измененныеПары)
			{
				var позицияПГ20 = pair.ПозицияЭЭ;
				if (позицияПГ20.ИнформацияОбИзменении == null)
				{
					позицияПГ20.ИнформацияОбИзменении = new ИнформацияОбИзмененииПпг();
				}

				позицияПГ20.ИнформацияОбИзменении.ВключитьВИзменения = pair.ВключитьВИзменения;
				позицияПГ20.ИнформацияОбИзменении.ПричинаВнесенияИзменений = pair.ПричинаИзменений;
				позицияПГ20.ИнформацияОбИзменении.ТипИзменения = pair.ТипИзменения;
				позицияПГ20.ИнформацияОбИзменении.КомментарийКИзменению = pair.КомментарийКИзменению;
			}
		}

		/// <summary>
		/// Same copy as ОбновитьПозиции, but for special-purchase pairs and their ОсобаяПозицияЭЭ.
		/// </summary>
		private void ОбновитьОсобыеПозиции(System.Collections.Generic.IEnumerable<ОсобаяЗакупкаPair> пары)
		{
			var измененныеПары = (пары ?? Enumerable.Empty<ОсобаяЗакупкаPair>()).Where(x => x.IsDirty).ToList();
			if (измененныеПары.Count == 0)
			{
				return;
			}

			foreach (var pair in измененныеПары)
			{
				var позицияПГ20 = pair.ОсобаяПозицияЭЭ;
				if (позицияПГ20.ИнформацияОбИзменении == null)
				{
					позицияПГ20.ИнформацияОбИзменении = new ИнформацияОбИзмененииПпг();
				}

				позицияПГ20.ИнформацияОбИзменении.ВключитьВИзменения = pair.ВключитьВИзменения;
				позицияПГ20.ИнформацияОбИзменении.ПричинаВнесенияИзменений = pair.ПричинаИзменений;
				позицияПГ20.ИнформацияОбИзменении.ТипИзменения = pair.ТипИзменения;
				позицияПГ20.ИнформацияОбИзменении.КомментарийКИзменению = pair.КомментарийКИзменению;
			}
		}

		/// <summary>
		/// Errors and warnings are both logged to statistics and shown in a limited list. Errors
		/// then stop the send. With only warnings the user is asked and their answer decides; with
		/// no findings the result is true.
		/// </summary>
		private bool Проверить(ПараметрыВыгрузкиПланаГрафика2020 параметрыВыгрузки)
		{
			var validationResult = ЭкспортПланаГрафика2020Validator.Validate(параметрыВыгрузки);

			if (validationResult.HasErrorsOrWarnings())
			{
				Statistics.Event(
					"ExportToEISError",
					"Export tender plan changes to EIS",
					new
					{
						Id = параметрыВыгрузки.ПланГрафик?.Id,
						Год = параметрыВыгрузки.ПланГрафик?.Год,
						Errors = validationResult.GetErrorStrings()
					}
				);

				GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 2000).ToValidationResult());

				if (validationResult.HasErrors())
				{
					messageView.Error("Исправьте ошибки, чтобы можно было выгрузить план-график", "Есть ошибки");
					return false;
				}
			}

			return !validationResult.HasWarnings() || messageView.Question("Отправить план-график, несмотря на предупреждения?", "Проверка данных плана-графика", true);
		}

		bool ПроверитьНастройкиСвязиСЕис(Заказчик заказчик)
		{
			// Credentials are checked for the customer under the 44-FZ law only.
			return eisAuthenticationParamsValidatorPresenter.CheckEisParams(заказчик, Закон.ФЗ_44);
		}
	}
}
