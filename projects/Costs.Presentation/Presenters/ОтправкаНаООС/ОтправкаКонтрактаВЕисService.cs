/*
 * Validates a purchase's contract for three kinds of send to ЕИС: the contract itself, its
 * changes, and a correction of its data. The Send methods run validation through CheckResult. If
 * that passes, or the user accepts the warnings, they ask the user for form input and match
 * contract specifications to purchase specifications. They then build the upload document through
 * the facade, queue it as an upload task and open the upload history. The Check methods only
 * validate and report, and say so when nothing was found. Every validation result is kept in
 * lastFails, which LastErrors reads.
 */
using System;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаПредставителем;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Interfaces;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44.Export.Validators;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Licensing;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Presenters.ОтправкаНаООС {
	public class ОтправкаКонтрактаВЕисService: IОтправкаКонтрактаВЕисService{
		private readonly EisExportFacade facade;
		private readonly EisExportValidator validator;
		private readonly IUploadTaskService taskService;
		private readonly Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator;
		private readonly IFileService fileService;
		private readonly UploadTaskCreator uploadTaskCreator;
		private readonly Func<СоответствиеСпецификацийPresenter> установлениеСоответствияСпецификацийProvider;
		private readonly IПоискКТРУService поискКтруService;
		private readonly IMessageView _messageView;

		/// <summary>
		/// Reflects whichever Send or Check method ran last. Before any call it is an empty array.
		/// </summary>
		public IEnumerable<string> LastErrors {
			get {
				if (lastFails == null) {
					return new string[0];
				}
				return lastFails.GetErrorStrings();
			}
		}
		public ОтправкаКонтрактаВЕисService(IMessageView messageView, EisExportFacade facade, EisExportValidator validator, IUploadTaskService taskService, Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator, IFileService fileService, 
			Func<СоответствиеСпецификацийPresenter> установлениеСоответствияСпецификацийProvider, IПоискКТРУService поискКТРУService) {
			_messageView = messageView;
			this.facade = facade;
			this.validator = validator;
			this.taskService = taskService;
			this.uploadInfoPresenterCreator = uploadInfoPresenterCreator;
			this.установлениеСоответствияСпецификацийProvider = установлениеСоответствияСпецификацийProvider;
			this.поискКтруService = поискКТРУService;
			this.fileService = fileService;
			// The task creator is built once, with the user name as it stands when this service is
			// constructed.
			uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
		}

		/// <summary>
		/// The return value is the validation outcome, not whether a task was queued. If the user
		/// cancels the form or a file is missing, this still returns true.
		/// </summary>
		public bool Send(ОтправкаЗакупкиInfo отправкаЗакупки) {
			var fails = ValidateОтправкаКонтракта(отправкаЗакупки.Закупка);
			bool check = CheckResult(fails);
			if (check) {
				CreateUploadTask(отправкаЗакупки, КонтрактSendTypeEnum.ОтправкаКонтракта);
			}
			return check;
		}

		public bool SendChanges(ОтправкаЗакупкиInfo отправкаЗакупки) {
			var fails = ValidateОтправкаИзмененияКонтракта(отправкаЗакупки.Закупка);
			bool check = CheckResult(fails);
			if (check) {
				CreateUploadTask(отправкаЗакупки, КонтрактSendTypeEnum.ОтправкаИзмененийКонтракта);
			}
			return check;
		}

		public bool SendCorrection(ОтправкаЗакупкиInfo отправкаЗакупки) {
			var fails = ValidateОтправкаИсправленияСведенийОКонтракте(отправкаЗакупки.Закупка);
			bool check = CheckResult(fails);
			if (check) {
				CreateUploadTask(отправкаЗакупки, КонтрактSendTypeEnum.ОтправкаИсправленияСведенийКонтракта);
			}
			return check;
		}
		/// <summary>
		/// Passing true makes a clean result show an information message instead of returning
		/// silently.
		/// </summary>
		public bool Check(Costs.Domain.Закупки.Закупка закупка) {
			var fails = ValidateОтправкаКонтракта(закупка);
			return CheckResult(fails, true);
		}

		public bool CheckChanges(Costs.Domain.Закупки.Закупка закупка) {
			var fails = ValidateОтправкаИзмененияКонтракта(закупка);
			return CheckResult(fails, true);
		}

		public bool CheckCorrection(Costs.Domain.Закупки.Закупка закупка) {
			var fails = ValidateОтправкаИсправленияСведенийОКонтракте(закупка);
			return CheckResult(fails, true);
		}

		private Mirivex.Domain.ValidationFailsResult ValidateОтправкаКонтракта(Costs.Domain.Закупки.Закупка закупка) {
			return validator.ValidateОтправкаИнформацииОКонтракте(закупка);
		}

		private Mirivex.Domain.ValidationFailsResult ValidateОтправкаИзмененияКонтракта(Costs.Domain.Закупки.Закупка закупка) {
			return validator.ValidateОтправкаИзмененияИнформацииОКонтракте(закупка);
		}

		private Mirivex.Domain.ValidationFailsResult ValidateОтправкаИсправленияСведенийОКонтракте(Costs.Domain.Закупки.Закупка закупка) {
			return validator.ValidateОтправкаИсправленияСведенийОКонтракте(закупка);
		}
		
		/// <summary>
		/// Stops quietly in three cases: the purchase is null, the form is cancelled or returns
		/// null, or no document could be built.
		/// </summary>
		private void CreateUploadTask(ОтправкаЗакупкиInfo отправкаЗакупки, КонтрактSendTypeEnum sendType) {
			Costs.Domain.Закупки.Закупка закупка = отправкаЗакупки?.Закупка;
			if (закупка == null) {
				return;
			}
			var formService = new ОтправкаКонтрактаFormsService();
			// The enum is cast by its underlying value into the forms' own КонтрактSendTypeEnum,
			// so the members of both types must line up.
			ОтправкаКонтрактаFormResult userInput = formService.GetUserInput(закупка.Контракт, (Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms.КонтрактSendTypeEnum)sendType, закупка.ПрикрепленныеФайлы);
			if (userInput == null || userInput.Cancel) {
				return;
			}
			var выгружаемыйДокумент = CreateДокументДляВыгрузки(отправкаЗакупки, sendType, закупка, userInput);
			if (выгружаемыйДокумент == null) {
				return;
			}
			// The contract may be null here. The request name then formats it as an empty string,
			// and КонтрактId falls back to 0.
			выгружаемыйДокумент.DocumentId = UploadTaskIdGenerator.GetКонтрактTaskId(закупка);
			выгружаемыйДокумент.RequestDocumentName = string.Format("Информация о контракте ({0})", закупка.Контракт);
			выгружаемыйДокумент.ТипЗагрузки = ТипЗагрузки.Контракт;
			выгружаемыйДокумент.Закон = закупка.СпособЗакупки.Закон;
			выгружаемыйДокумент.ЗаказчикId = закупка.Заказчик.Id;
			выгружаемыйДокумент.КонтрактId = закупка.Контракт?.Id ?? 0;
			UploadTask task = uploadTaskCreator.Create(выгружаемыйДокумент);
			// The lambda lets the queue check the license against the upload type.
			taskService.PostToQueue(task, (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));
			_messageView.Info("Информация о контракте поставлена в очередь на отправку", "Отправка информации о контракте");
			uploadInfoPresenterCreator().Run();
		}

		/// <summary>
		/// A file missing from disk surfaces as FileNotFoundException. It is turned into an error
		/// message and a null result, so CreateUploadTask stops before any task is queued.
		/// </summary>
		private ДокументДляВыгрузкиВЕис CreateДокументДляВыгрузки(ОтправкаЗакупкиInfo отправкаЗакупки, КонтрактSendTypeEnum sendType, Costs.Domain.Закупки.Закупка закупка, ОтправкаКонтрактаFormResult userInput) {
			try {
				return CreateДокументДляВыгрузки_(отправкаЗакупки, sendType, закупка, userInput);
			} catch (System.IO.FileNotFoundException) {
				_messageView.Error("Файл отсутствует на диске.\r\nСкорее всего он исчез после переноса базы (была отключена опция \"Включить документы\").\r\nВам следует удалить, а затем прикрепить файлы снова.");
				return null;
			}
		}

		private ДокументДляВыгрузкиВЕис CreateДокументДляВыгрузки_(ОтправкаЗакупкиInfo отправкаЗакупки, КонтрактSendTypeEnum sendType, Costs.Domain.Закупки.Закупка закупка, ОтправкаКонтрактаFormResult userInput) {
			// Any file whose size is zero or less gets its size from the file service by hash.
			// This changes the file objects returned by the form.
			List<ПрикрепленныйФайлВЗакупке> файлыВЗакупке = userInput.Files.ToList();
			foreach (ПрикрепленныйФайлВЗакупке прикрепленныйФайл in файлыВЗакупке) {
				if (прикрепленныйФайл.FileInfo.Size <= 0) {
					прикрепленныйФайл.FileInfo.Size = fileService.GetFileLengthByHash(прикрепленныйФайл.FileInfo.Hash);
				}
			}
			// Specifications are matched only when a contract exists and the purchase needs the
			// PurchaseObjectSid exported. Otherwise СоответствиеСпецификаций is left unchanged.
			if (отправкаЗакупки.Закупка.Контракт != null && отправкаЗакупки.Закупка.ТребуетсяВыгрузкаPurchaseObjectSid()) {
				List<СоответствиеСпецификацийКонтрактаИИзвещения> списокСоответствий = new List<СоответствиеСпецификацийКонтрактаИИзвещения>();
				List<СпецификацияЗакупки> спецификацииЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки?.Спецификации?.ToList();
				foreach (СпецификацияКонтракта спецификацияКонтракта in отправкаЗакупки.Закупка.Контракт.Спецификации) {
					var найденныеСоответствия = СоответствиеСпецификацийКонтрактаИИзвещения.НайтиСоответствие(спецификацииЗакупки, спецификацияКонтракта, GetОкпдByКтру);
					// A unique match removes that purchase specification from the pool, so later
					// contract specifications cannot claim it. For example, if contract
					// specifications A and B could both match purchase specification X, and A
					// matches X uniquely, B is then compared only against the rest.
					if (найденныеСоответствия.ЕдинственноеСоответствие) {
						спецификацииЗакупки.Remove(найденныеСоответствия.ПредполагаемыеСпецификацияЗакупки.Single());
					}
					списокСоответствий.Add(найденныеСоответствия);
				}
				// If even one contract specification lacks a unique match, the user settles all of
				// them in the matching dialog. Cancelling that dialog aborts the whole send.
				if (списокСоответствий.Any(x => !x.ЕдинственноеСоответствие)) {
					СоответствиеСпецификацийPresenter установкаСоответствияСпецификаций = установлениеСоответствияСпецификацийProvider();
					var result = установкаСоответствияСпецификаций.Run(списокСоответствий);
					if (result.Cancel) {
						return null;
					}
					списокСоответствий = result.ResultList;
				}
				// The facade reads the matches from отправкаЗакупки when it builds the document.
				отправкаЗакупки.СоответствиеСпецификаций = списокСоответствий;
			}

			// Only the first send uses CreateИнформацияОКонтракте. Both changes and corrections go
			// through CreateИнформацияОбИзмененииКонтракта, together with the form's Info.
			if (sendType == КонтрактSendTypeEnum.ОтправкаКонтракта) {
				return facade.CreateИнформацияОКонтракте(отправкаЗакупки, файлыВЗакупке);
			} else {
				return facade.CreateИнформацияОбИзмененииКонтракта(отправкаЗакупки, userInput.Info, файлыВЗакупке);
			}
		}

		/// <summary>
		/// Used by НайтиСоответствие to map a КТРУ code to its ОКПД code. The result is null when
		/// the lookup finds nothing.
		/// </summary>
		private string GetОкпдByКтру(string ктруКод) {
			return поискКтруService.LookupКтруWoChars(ктруКод)?.КодОКПД;
		}

		Mirivex.Domain.ValidationFailsResult lastFails = null;
		/// <summary>
		/// Stores the result before anything else, so LastErrors matches even when the method
		/// returns early. Errors always block and return false. With warnings only, the user
		/// decides. A result with neither passes. Shown lists are capped by Limit.
		/// </summary>
		private bool CheckResult(Mirivex.Domain.ValidationFailsResult validationResult, bool showNoErrorInfo = false) {
			lastFails = validationResult;
			if (showNoErrorInfo && !validationResult.HasErrorsOrWarnings()) {
				_messageView.Info("Ошибок и предупреждений не обнаружено", "Информация");
				return true;
			}
			if (validationResult.HasErrors()) {
				GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 2000).ToValidationResult());
				_messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
				return false;
			} else if (validationResult.HasWarnings()) {
				GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 2000).ToValidationResult());
				return _messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения");
			}
			return true;
		}
	}
}
