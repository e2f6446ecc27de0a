/*
 * Validates a procurement notice, or the cancellation of supplier determination, and sends it to
 * the EIS. Each send goes through the same steps: optional validation with user prompts, a dialog
 * for choosing files, XML built by the export facade, a ДокументДляВыгрузкиВЕис wrapped into an
 * upload task, and the task posted to the queue along with a license check. After posting, the
 * upload history is opened. The Check methods run the validators and report to the user through
 * CheckResult. CheckResult stores the last result so that LastErrors can expose it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ИнтеграцияООС;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44.Export.Validators;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Licensing;
using Costs.Presentation.View;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public class ОтправкаИзвещенияController : IОтправкаИзвещенияController
    {
        private readonly IMessageView messageView;
        private readonly Func<ОтправкаИзвещенияPresenter> отправкаИзвещенияPresenterCreator;
        private readonly Func<ИнформацияОбОтменеОпределенияПоставщикаView> информацияОбОтменеОпределенияПоставщикаViewCreator;
        private readonly EisExportFacade facade;
        private readonly EisExportValidator validator;
        private readonly IUploadTaskService taskService;
        private readonly Func<ИсторияВыгрузокPresenter> историяВыгрузокPresenterCreator;
        private readonly IFileService fileService;
        private readonly UploadTaskCreator uploadTaskCreator;
		/// <summary>
		/// Reflects the result most recently passed to CheckResult, from any of the check or send
		/// paths.
		/// </summary>
		public IEnumerable<string> LastErrors => lastFails.With(x => x.GetErrorStrings()).WithEnumerable();
        private ValidationFailsResult lastFails;

        public ОтправкаИзвещенияController(IMessageView messageView,
            Func<ОтправкаИзвещенияPresenter> отправкаИзвещенияPresenterCreator,
            Func<ИнформацияОбОтменеОпределенияПоставщикаView> информацияОбОтменеОпределенияПоставщикаViewCreator,
            EisExportFacade facade, EisExportValidator validator, IUploadTaskService taskService,
            Func<ИсторияВыгрузокPresenter> историяВыгрузокPresenterCreator, IFileService fileService)
        {
            this.messageView = messageView;
            this.отправкаИзвещенияPresenterCreator = отправкаИзвещенияPresenterCreator;
            this.информацияОбОтменеОпределенияПоставщикаViewCreator = информацияОбОтменеОпределенияПоставщикаViewCreator;
            this.facade = facade;
            this.validator = validator;
            this.taskService = taskService;
            this.историяВыгрузокPresenterCreator = историяВыгрузокPresenterCreator;
            this.fileService = fileService;
            // The user name is captured once here, so tasks created later carry the name current
            // at construction.
            this.uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
        }

        /// <summary>
        /// No validation runs here; callers are expected to have run Check or CheckИзменения first.
        /// The passed info object is modified in place with the selected files and the changes
        /// entered in the dialog.
        /// </summary>
        public void PutUploadTaskToSendingQueue(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            var presenter = отправкаИзвещенияPresenterCreator();
            presenter.FilesRequired = FilesRequired(отправкаЗакупки.Закупка);
            presenter.SendingChangesMode = отправкаЗакупки.SendingChanges;
            // Electronic auctions offer only a subset of file types. Other placing ways offer all
            // attached files.
            var selectionResult = presenter.ShowView(SelectFilesByPlacingWay(отправкаЗакупки.Закупка));
            if (selectionResult.Cancel)
            {
                return;
            }

            отправкаЗакупки.ПрикрепленныеФайлы = selectionResult.Files.ToList();
            отправкаЗакупки.Изменение = selectionResult.ИзмененияПриОтправке;

            try
            {
                var xmlDocument = facade.CreateИзвещение(отправкаЗакупки);
                var doc = new ДокументДляВыгрузкиВЕис()
                {
                    DocumentId = UploadTaskIdGenerator.GetИзвещениеDocumentTaskId(отправкаЗакупки.Закупка),
                    RequestDocumentName = $"Извещение о проведении ({отправкаЗакупки.Закупка})",
                    Xml = xmlDocument,
                    ТипЗагрузки = ТипЗагрузки.Извещение,
                    Закон = отправкаЗакупки.Закупка.СпособЗакупки.Закон,
                    ЗаказчикId = отправкаЗакупки.Закупка.Заказчик.Id,
                    ЗакупкаId = отправкаЗакупки.Закупка.Id,
                };
                var uploadTask = uploadTaskCreator.Create(doc);
                // The license delegate is handed to the task service rather than checked here.
                taskService.PostToQueue(uploadTask,
                    (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));
                messageView.Info("Извещение поставлено в очередь на отправку", "Отправка извещения");
                историяВыгрузокPresenterCreator().Run();
            }
            catch (NotSupportedException)
            {
                messageView.Warning("Выгрузка этого типа извещения не поддерживается", "Отправка извещения");
            }
        }

        public bool SendОтменаОпределенияПоставщика(Закупка закупка)
        {
            // Unlike the Check methods, this validation is silent when the procurement is clean
            // and goes straight to the dialog.
            var validationResult = ValidateОтменаОпределенияПоставщика(закупка);
            // Returns false when there are errors, or when the user declines to continue past
            // warnings.
            if (!CheckResult(validationResult))
            {
                return false;
            }

            var view = информацияОбОтменеОпределенияПоставщикаViewCreator();
            // The cancellation dialog is offered all attached files, without filtering by placing
            // way.
            view.FilesRequired = FilesRequired(закупка);
            var selectionResult = view.ShowDialogView(закупка.ПрикрепленныеФайлы);
            if (selectionResult.Cancel)
            {
                return false;
            }

            // There is no try block around this call, so an exception from the facade propagates.
            var xmlDocument = facade.CreateОтменаОпределенияПоставщика(закупка, selectionResult.Info, selectionResult.Files, fileService);

            var doc = new ДокументДляВыгрузкиВЕис()
            {
                DocumentId = UploadTaskIdGenerator.GetОтменаИзвещенияDocumentTaskId(закупка),
                RequestDocumentName = $"Отмена определения поставщика ({закупка})",
                Xml = xmlDocument,
                ТипЗагрузки = ТипЗагрузки.ОтменаИзвещения,
                Закон = закупка.СпособЗакупки.Закон,
                ЗаказчикId = закупка.Заказчик.Id,
                ЗакупкаId = закупка.Id,
            };
            var uploadTask = uploadTaskCreator.Create(doc);
            taskService.PostToQueue(uploadTask,
                (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));
            историяВыгрузокPresenterCreator().Run();
            // True means the cancellation was posted to the queue.
            return true;
        }

        public bool Check(Закупка закупка)
        {
            var validationResult = ValidateОтправкаИзвещения(закупка);
            return CheckResult(validationResult, true);
        }

        public bool CheckИзменения(Закупка закупка)
        {
            var validationResult = ValidateОтправкаИзмененияИзвещения(закупка);
            return CheckResult(validationResult, true);
        }

        public bool CheckОтменаОпределенияПоставщика(Закупка закупка)
        {
            var validationResult = ValidateОтменаОпределенияПоставщика(закупка);
            return CheckResult(validationResult, true);
        }

        /// <summary>
        /// The branches are checked in this order. With showNoErrorInfo set and a clean result, an
        /// info message is shown and true is returned. Errors are displayed and the call returns
        /// false. Warnings are displayed and the user's answer to the question is returned.
        /// Otherwise true is returned with no message. For example, a result with only warnings and
        /// showNoErrorInfo set skips the first two branches and returns whatever the user answers.
        /// </summary>
        public bool CheckResult(ValidationFailsResult validationResult, bool showNoErrorInfo = false)
        {
            lastFails = validationResult;

            if (showNoErrorInfo && !validationResult.HasErrorsOrWarnings())
            {
                messageView.Info("Ошибок и предупреждений не обнаружено", "Информация");
                return true;
            }

            if (validationResult.HasErrors())
            {
                GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 1000).ToValidationResult());
                messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
                return false;
            }

            if (validationResult.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 2000).ToValidationResult());
                return messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения",
                    true);
            }

            return true;
        }

        public ValidationFailsResult ValidateОтправкаИзвещения(Закупка закупка)
        {
            // The support check runs first, and its result is returned only if it has errors. In
            // that case the full validator is not run.
            var validationResult = EisExportValidator.ValidateПоддерживаетсяОтправкаИзвещений(закупка);
            if (validationResult.HasErrors())
            {
                return validationResult;
            }
            return validator.ValidateОтправкаИзвещения(закупка);
        }

        public ValidationFailsResult ValidateОтправкаИзмененияИзвещения(Закупка закупка)
        {
            // Uses the same short-circuit as ValidateОтправкаИзвещения, but runs the validator for
            // notice changes.
            var validationResult = EisExportValidator.ValidateПоддерживаетсяОтправкаИзвещений(закупка);
            if (validationResult.HasErrors())
            {
                return validationResult;
            }
            return validator.ValidateОтправкаИзмененияИзвещения(закупка);
        }

        private ValidationFailsResult ValidateОтменаОпределенияПоставщика(Закупка закупка)
        {
            return validator.ValidateОтправкаИзвещенияОбОтменеПоставщика(закупка);
        }

        /// <summary>
        /// Files are optional only for price requests with preliminary selection and for
        /// small-business procurement notices. Every other placing way requires them.
        /// </summary>
        private bool FilesRequired(Закупка закупка)
        {
            var placingWay = закупка.СпособЗакупки.ТипРазмещения;
            return placingWay != ТипРазмещения.Запрос_цен_Предварительный_отбор_участников && placingWay != ТипРазмещения.ИзвещениеОПроведенииЗакупкиУМалогоПредпринимательства;
        }

        private IEnumerable<ПрикрепленныйФайлВЗакупке> SelectFilesByPlacingWay(Закупка закупка)
        {
            // For electronic auctions, only files describing application review, procurement
            // documentation, the initial price justification and application content requirements
            // are kept. The filter runs lazily when the result is enumerated.
            if (закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Аукцион && закупка.СпособЗакупки.ВЭлектроннойФорме)
                return закупка.ПрикрепленныеФайлы.Where(файл => файл.Тип == ТипПрикрепленногоФайла.ПорядокРассмотренияЗаявок || файл.Тип == ТипПрикрепленногоФайла.ДокументацияЗакупки || файл.Тип == ТипПрикрепленногоФайла.ОбоснованиеНМЦК || файл.Тип == ТипПрикрепленногоФайла.ТребованиеКСоставуЗаявкиНаУчастие || файл.Тип == ТипПрикрепленногоФайла.ДокументацияЗакупки || файл.Тип == ТипПрикрепленногоФайла.ПорядокРассмотренияЗаявок);
            return закупка.ПрикрепленныеФайлы;
        }
    }
}
