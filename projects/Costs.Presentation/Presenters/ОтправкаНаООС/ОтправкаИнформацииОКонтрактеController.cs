/*
 * Validates a purchase's contract data for three kinds of EIS sends and, when sending, queues the
 * export. The Check methods only validate and report, and say so when nothing is found. The Send
 * methods validate, then PutToSend runs the confirmation dialog, resolves matching of contract and
 * notice specifications if needed, builds the export document and posts an upload task. Every
 * validation passes through CheckResult, which stores its result in lastFails, so LastErrors
 * reflects only the most recent check or send. The view interface and send-type enum used by the
 * dialog presenter are declared here too.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Контракты;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты;
using Costs.ClientApi.Interfaces;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Licensing;
using Mirivex.Domain;
using Mirivex.Presentation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    /// <summary>
    /// Implemented by the confirmation dialog. ShowDialogView returns true when the user confirms,
    /// and the presenter treats false as a cancel.
    /// </summary>
    public interface IОтправкаИзменениеВКонтрактеView
    {
        event EventHandler ViewShown;
        IDataSource<int> ВерсияИзмененияКонтракта { get; }
        IDataSource<ТипИзмененияКонтракта> ТипИзменений { get; }
        IDataSource<ПричинаИзмененияУсловийКонтракта> ПричинаИзменения { get; }
        IDataSource<string> НаименованиеДокументаОбИзмененииКонтракта { get; }
        IDataSource<DateTime> ДатаДокумента { get; }
        IDataSource<string> РеквизитыДокументаОбИзмененииКонтракта { get; }
        IDataSource<string> ОснованиеДляИсправленияСведений { get; }
        IObservableValueSource<bool> ИзменениеУсловийКонтрактаActivator { get; }
        IObservableValueSource<bool> ИсправлениеСведенийActivator { get; }

        void SetИзменениеКонтрактаView();
        void SetИсправлениеСведенийView();
        ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles();
        bool ShowDialogView(ICollection<ПрикрепленныйФайлВЗакупке> allFiles, КонтрактSendTypeEnum sendType);
        event Action OkClicked;
        void CloseDialogView();
    }

    /// <summary>
    /// ОтправкаКонтракта is the first member and so the default value of an unset field of this
    /// type.
    /// </summary>
    public enum КонтрактSendTypeEnum
    {
        ОтправкаКонтракта,
        ОтправкаИзмененийКонтракта,
        ОтправкаИсправленияСведенийКонтракта
    }

    public interface IОтправкаИнформацииОКонтрактеController
    {
        bool Send(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool SendChanges(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool SendCorrection(ОтправкаЗакупкиInfo отправкаЗакупки);
        bool Check(Закупка закупка);
        bool CheckChanges(Закупка закупка);
        bool CheckCorrection(Закупка закупка);
        IEnumerable<string> LastErrors { get; }
    }

    public class ОтправкаИнформацииОКонтрактеController : IОтправкаИнформацииОКонтрактеController
    {
        private readonly IMessageView messageView;
        private readonly Func<ОтправкаИзменениеВКонтрактеPresenter> отправкаИзменениеВКонтрактеPresenterCreator;
        private readonly EisExportFacade facade;
        private readonly EisExportValidator validator;
        private readonly IUploadTaskService taskService;
        private readonly Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator;
        private readonly IFileService fileService;
        private readonly UploadTaskCreator uploadTaskCreator;
        private readonly Func<СоответствиеСпецификацийPresenter> установлениеСоответствияСпецификацийProvider;
        private readonly IПоискКТРУService поискКтруService;
        /// <summary>
        /// Null until the first validation; overwritten by every Send or Check call.
        /// </summary>
        private ValidationFailsResult lastFails;

        /// <summary>
        /// Returns an empty array before any validation has run.
        /// </summary>
        public IEnumerable<string> LastErrors => lastFails == null ? new string[0] : lastFails.GetErrorStrings();

        public ОтправкаИнформацииОКонтрактеController(IMessageView messageView,
                                                      Func<ОтправкаИзменениеВКонтрактеPresenter> отправкаИзменениеВКонтрактеPresenterCreator,
                                                      EisExportFacade facade,
                                                      EisExportValidator validator,
                                                      IUploadTaskService taskService,
                                                      Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator,
                                                      IFileService fileService,
                                                      Func<СоответствиеСпецификацийPresenter> установлениеСоответствияСпецификацийProvider,
                                                      IПоискКТРУService поискКТРУService)
        {
            this.messageView = messageView;
            this.отправкаИзменениеВКонтрактеPresenterCreator = отправкаИзменениеВКонтрактеPresenterCreator;
            this.facade = facade;
            this.validator = validator;
            this.taskService = taskService;
            this.uploadInfoPresenterCreator = uploadInfoPresenterCreator;
            this.установлениеСоответствияСпецификацийProvider = установлениеСоответствияСпецификацийProvider;
            this.поискКтруService = поискКТРУService;
            this.fileService = fileService;

            // The user name is captured once, when the controller is built, and reused for every
            // task.
            uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
        }

        /// <summary>
        /// The result reports validation only: true is still returned when the user cancels the
        /// dialog or the send stops later in PutToSend.
        /// </summary>
        public bool Send(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            var validationResult = ValidateОтправкаКонтракта(отправкаЗакупки.Закупка);
            var isValidationOk = CheckResult(validationResult);

            if (isValidationOk)
                PutToSend(отправкаЗакупки, КонтрактSendTypeEnum.ОтправкаКонтракта);

            return isValidationOk;
        }

        public bool SendChanges(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            var validationResult = ValidateОтправкаИзмененияКонтракта(отправкаЗакупки.Закупка);
            bool isValidationOk = CheckResult(validationResult);

            if (isValidationOk)
                PutToSend(отправкаЗакупки, КонтрактSendTypeEnum.ОтправкаИзмененийКонтракта);

            return isValidationOk;
        }

        public bool SendCorrection(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            var validationResult = ValidateОтправкаИсправленияСведенийОКонтракте(отправкаЗакупки.Закупка);
            bool isValidationOk = CheckResult(validationResult);

            if (isValidationOk)
                PutToSend(отправкаЗакупки, КонтрактSendTypeEnum.ОтправкаИсправленияСведенийКонтракта);

            return isValidationOk;
        }

        /// <summary>
        /// Passing showNoErrorInfo makes a clean result show an information message instead of
        /// returning silently.
        /// </summary>
        public bool Check(Закупка закупка)
        {
            var validationResult = ValidateОтправкаКонтракта(закупка);
            return CheckResult(validationResult, showNoErrorInfo: true);
        }

        public bool CheckChanges(Закупка закупка)
        {
            var validationResult = ValidateОтправкаИзмененияКонтракта(закупка);
            return CheckResult(validationResult, showNoErrorInfo: true);
        }

        public bool CheckCorrection(Закупка закупка)
        {
            var validationResult = ValidateОтправкаИсправленияСведенийОКонтракте(закупка);
            return CheckResult(validationResult, showNoErrorInfo: true);
        }

        private ValidationFailsResult ValidateОтправкаКонтракта(Закупка закупка)
        {
            return validator.ValidateОтправкаИнформацииОКонтракте(закупка);
        }

        private ValidationFailsResult ValidateОтправкаИзмененияКонтракта(Закупка закупка)
        {
            return validator.ValidateОтправкаИзмененияИнформацииОКонтракте(закупка);
        }

        private ValidationFailsResult ValidateОтправкаИсправленияСведенийОКонтракте(Закупка закупка)
        {
            return validator.ValidateОтправкаИсправленияСведенийОКонтракте(закупка);
        }

        /// <summary>
        /// Steps run in order, and any of them can end the send without queuing: the confirmation
        /// dialog, file size fill-in, specification matching, document creation, then task creation
        /// and posting. Cancelling the dialog or the matching step returns with no message.
        /// </summary>
        private void PutToSend(ОтправкаЗакупкиInfo отправкаЗакупки, КонтрактSendTypeEnum sendType)
        {
            var commodity = отправкаЗакупки?.Закупка;
            if (commodity == null)
                return;

            var dialog = отправкаИзменениеВКонтрактеPresenterCreator();
            // No file is required, so a contract can be sent with an empty selection.
            dialog.FilesRequired = false;
            dialog.SendType = sendType;
            // Prefill runs before ShowView so that the dialog opens with the latest agreement's
            // reason and date.
            dialog.AssignLastДопСоглашение(commodity);

            var result = dialog.ShowView(commodity.ПрикрепленныеФайлы);

            if (result.Cancel)
                return;

            ДокументДляВыгрузкиВЕис документДляВыгрузки;
            UploadTask uploadTask;
            try
            {
                // The list is materialized once, and file sizes of zero or less are replaced in
                // place with the length the file service reports for the file's hash, so the
                // export receives real sizes.
                var filesInfo = result.Files.ToList();
                foreach (var f in filesInfo)
                {
                    if (f.FileInfo.Size <= 0)
                    {
                        f.FileInfo.Size = fileService.GetFileLengthByHash(f.FileInfo.Hash);
                    }
                }

                if (отправкаЗакупки.Закупка.Контракт != null && отправкаЗакупки.Закупка.ТребуетсяВыгрузкаPurchaseObjectSid())
                {
                    // Matching runs only for a purchase that has a contract and needs the purchase
                    // object identifiers exported.
                    var сопоставления = new List<СоответствиеСпецификацийКонтрактаИИзвещения>();

                    var всеСпецификацииИзвещения = commodity.ExplicitSpecifiedПланированиеЗакупки?.Спецификации?.ToList();
                    foreach (var спецификацияИзКонтракта in отправкаЗакупки.Закупка.Контракт.Спецификации)
                    {
                        var сопоставление = СоответствиеСпецификацийКонтрактаИИзвещения.НайтиСоответствие(всеСпецификацииИзвещения, спецификацияИзКонтракта, GetОкпдByКтру);
                        // A unique match removes that notice specification from the candidates, so
                        // later contract specifications cannot take it. For example, with contract
                        // specs A and B and notice specs X and Y, if A matches only X, B is
                        // searched among Y alone.
                        if (сопоставление.ЕдинственноеСоответствие)
                            всеСпецификацииИзвещения.Remove(сопоставление.ПредполагаемыеСпецификацияЗакупки.Single());

                        сопоставления.Add(сопоставление);
                    }

                    // Any specification with no match or with several matches sends the whole list
                    // to the user. Cancelling there aborts the send, and the user's list replaces
                    // the automatic one.
                    if (сопоставления.Any(x => !x.ЕдинственноеСоответствие))
                    {
                        var presenter = установлениеСоответствияСпецификацийProvider();
                        var установкаResult = presenter.Run(сопоставления);

                        if (установкаResult.Cancel)
                            return;

                        сопоставления = установкаResult.ResultList;
                    }

                    отправкаЗакупки.СоответствиеСпецификаций = сопоставления;
                }

                // A plain contract send builds the contract document without change info; the
                // change and correction sends pass the change info collected by the dialog.
                документДляВыгрузки = sendType == КонтрактSendTypeEnum.ОтправкаКонтракта ? facade.CreateИнформацияОКонтракте(отправкаЗакупки, filesInfo) : facade.CreateИнформацияОбИзмененииКонтракта(отправкаЗакупки, result.Info, filesInfo);
            }
            catch (FileNotFoundException)
            {
                messageView.Error(
                    "Файл отсутствует на диске.\r\nСкорее всего он исчез после переноса базы (была отключена опция \"Включить документы\").\r\nВам следует удалить, а затем прикрепить файлы снова.");
                return;
            }

            // The document ID is derived from the purchase. КонтрактId falls back to 0 when the
            // purchase has no contract.
            документДляВыгрузки.DocumentId = UploadTaskIdGenerator.GetКонтрактTaskId(commodity);
            документДляВыгрузки.RequestDocumentName = $"Информация о контракте ({commodity.Контракт})";
            документДляВыгрузки.ТипЗагрузки = ТипЗагрузки.Контракт;
            документДляВыгрузки.Закон = commodity.СпособЗакупки.Закон;
            документДляВыгрузки.ЗаказчикId = commodity.Заказчик.Id;
            документДляВыгрузки.КонтрактId = commodity.Контракт?.Id ?? 0;

            uploadTask = uploadTaskCreator.Create(документДляВыгрузки);

            // The lambda passes the license check for the upload type to the task service along
            // with the task.
            taskService.PostToQueue(uploadTask, (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));
            messageView.Info("Информация о контракте поставлена в очередь на отправку", "Отправка информации о контракте");

            // Opens the upload history after queuing, so the user can follow the new task.
            uploadInfoPresenterCreator().Run();
        }

        /// <summary>
        /// Returns null when the КТРУ code is not found.
        /// </summary>
        private string GetОкпдByКтру(string ктруКод)
        {
            return поискКтруService.FindFullКтру(ктруКод)?.КодОКПД;
        }

        /// <summary>
        /// Stores the result first, so LastErrors matches even when this returns early. For a Check
        /// with no errors or warnings, it shows an information message and returns true. Errors
        /// show a limited list and return false. Warnings alone show the list and return the user's
        /// answer to whether to continue. A clean result without showNoErrorInfo returns true
        /// silently.
        /// </summary>
        private bool CheckResult(ValidationFailsResult validationResult, bool showNoErrorInfo = false)
        {
            lastFails = validationResult;

            if (showNoErrorInfo && !validationResult.HasErrorsOrWarnings())
            {
                messageView.Info("Ошибок и предупреждений не обнаружено", "Информация");
                return true;
            }

            if (validationResult.HasErrors())
            {
                GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 2000).ToValidationResult());
                messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
                return false;
            }

            if (validationResult.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(validationResult.Limit(1000, 2000).ToValidationResult());
                return messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения", true);
            }
            return true;
        }
    }
}
