/*
 * Sends a Закупка's ЗапросЦен to the ЕИС upload queue. PutUploadTaskToSendingQueue shows a dialog
 * for picking attached files and, for a modification, the reason and version number. It then
 * generates the XML, wraps it in a ДокументДляВыгрузкиВЕис, posts an UploadTask through
 * IUploadTaskService and opens the upload history. Validation has two layers: CheckCommon merges
 * the entity's own Validate result, ЗапросЦенValidator and a customer registry-code check, and the
 * modification path adds registry-number and edition checks on top. CheckResult turns each
 * ValidationResult into a yes or no: it blocks on errors and asks the user about warnings.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using ClientApi.ExternalServices.Interfaces;
    using ClientApi.Interfaces;
    using ClientApi.ServerInteraction.Services;
    using Costs.Controls;
    using Costs.Domain;
    using Costs.Domain.Закупки;
    using Costs.Domain.ИнтеграцияООС;
    using Eis.FZ44.Export;
    using Eis.FZ44.Export.XmlGenerators;
    using Licensing;
    using Statistic;

    public class ОтправкаЗапросаЦенController : IОтправкаЗапросаЦенController
    {
        /// <summary>
        /// Called once per send, as are the generator and history factories, so each send gets
        /// whatever object the factory returns at that moment.
        /// </summary>
        private readonly Func<ОтправкаЗапросаЦенPresenter> отправкаЗапросаЦенPresenterCreator;
        private readonly Func<IЗапросЦенXmlGenerator> запросЦенXmlGeneratorCreator;
        private readonly IMessageView messageView;
        private readonly IUploadTaskService taskService;
        private readonly Func<ИсторияВыгрузокВЕис.ИсторияВыгрузокPresenter> историяВыгрузокPresenterCreator;
        private readonly UploadTaskCreator uploadTaskCreator;
        private readonly ЗапросЦенValidator запросЦенValidator;

        public ОтправкаЗапросаЦенController(
            Func<ОтправкаЗапросаЦенPresenter> отправкаЗапросаЦенPresenterCreator,
            Func<IЗапросЦенXmlGenerator> запросЦенXmlGeneratorCreator,
            IMessageView messageView,
            IUploadTaskService taskService,
            Func<ИсторияВыгрузокВЕис.ИсторияВыгрузокPresenter> историяВыгрузокPresenterCreator,
            IFileService fileService,
            IПоискКТРУService поискКТРУService)
        {
            this.отправкаЗапросаЦенPresenterCreator = отправкаЗапросаЦенPresenterCreator;
            this.запросЦенXmlGeneratorCreator = запросЦенXmlGeneratorCreator;
            this.messageView = messageView;
            this.taskService = taskService;
            this.историяВыгрузокPresenterCreator = историяВыгрузокPresenterCreator;
            // The user name is read from GlobalFormObjects.UserName once, when the controller is
            // built, and that string is what the creator keeps.
            this.uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
            запросЦенValidator = new ЗапросЦенValidator(поискКТРУService);
        }

        public void PutUploadTaskToSendingQueue(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo)
        {
            // The dialog offers only the attached files that FilterFiles lets through, and a
            // cancelled dialog ends the send with nothing queued.
            var presenterRes = отправкаЗапросаЦенPresenterCreator().ShowView(FilterFiles(отправкаЗапросаЦенInfo.Закупка), отправкаЗапросаЦенInfo.IsModification);
            if (presenterRes.Cancel)
            {
                return;
            }

            // The chosen files are appended to the info's own list, so calling this twice with the
            // same info object adds them twice.
            отправкаЗапросаЦенInfo.ПрикрепленныеФайлы.AddRange(presenterRes.Files);
            отправкаЗапросаЦенInfo.ModificationReason = presenterRes.ModificationReason;
            отправкаЗапросаЦенInfo.ModificationVersionNumber = presenterRes.ModificationVersionNumber;

            // Only the modification path validates here, now using the reason and version number
            // just entered. A false result, from errors or a declined warnings question, stops the
            // send before any XML is built.
            if (отправкаЗапросаЦенInfo.IsModification &&
                !CheckModification(отправкаЗапросаЦенInfo.Закупка, отправкаЗапросаЦенInfo.ModificationReason, отправкаЗапросаЦенInfo.ModificationVersionNumber, validateModificationParams: true))
            {
                return;
            }

            // Recorded after the dialog and checks pass but before generation, so it also counts
            // sends that later fail.
            Statistics.Event(new ОтправкаЗапросаЦенControllerStatistic.ButtonClick { Value = "Продолжить отправку" });

            try
            {
                // A NotSupportedException thrown anywhere in this block becomes the "not
                // supported" warning below, and any other exception propagates to the caller.
                var xml = запросЦенXmlGeneratorCreator().Generate(отправкаЗапросаЦенInfo);

                var documentForUpload = new ДокументДляВыгрузкиВЕис
                {
                    DocumentId = UploadTaskIdGenerator.GetИзвещениеDocumentTaskId(отправкаЗапросаЦенInfo.Закупка),
                    RequestDocumentName = GetRequestDocumentName(отправкаЗапросаЦенInfo),
                    Xml = xml,
                    ТипЗагрузки = ТипЗагрузки.ЗапросЦенНаПоставкуТоваровВыполнениеРаботОказаниеУслуг,
                    Закон = отправкаЗапросаЦенInfo.Закупка.СпособЗакупки.Закон,
                    ЗаказчикId = отправкаЗапросаЦенInfo.Закупка.Заказчик.Id,
                    ЗакупкаId = отправкаЗапросаЦенInfo.Закупка.Id
                };

                UploadTask uploadTask = uploadTaskCreator.Create(documentForUpload);
                // The predicate asks LicenseHelper.ВыгрузкаРазрешена whether the license allows
                // the given upload type, and the task service decides when to apply it.
                this.taskService.PostToQueue(uploadTask, (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));

                // The success message and the history view appear only after PostToQueue has
                // returned normally.
                this.messageView.Info(GetSuccessMessage(отправкаЗапросаЦенInfo), "Отправка запроса цен");
                историяВыгрузокPresenterCreator().Run();
            }
            catch (NotSupportedException)
            {
                this.messageView.Warning("Выгрузка этого типа извещения не поддерживается", "Отправка запроса цен");
            }
        }

        /// <summary>
        /// Runs only the common checks. It returns false without any message when the Закупка has
        /// no ЗапросЦен.
        /// </summary>
        public bool Check(Закупка закупка)
        {
            return CheckCommon(закупка);
        }

        /// <summary>
        /// Skips the reason and version checks, which are only known after the dialog, but still
        /// requires a valid registry number.
        /// </summary>
        public bool CheckModification(Закупка закупка)
        {
            return CheckModification(закупка, null, null, validateModificationParams: false);
        }

        /// <summary>
        /// All three sources of problems go into one result, so the user sees them as a single
        /// list. A null Заказчик counts as a missing registry code because of the ?. operator.
        /// </summary>
        private bool CheckCommon(Закупка закупка)
        {
            if (закупка.ЗапросЦен == null)
            {
                return false;
            }

            var validationResult = закупка.ЗапросЦен.Validate();
            validationResult.AddFromAnotherValidationResult(запросЦенValidator.Validate(закупка.ЗапросЦен));

            if (string.IsNullOrEmpty(закупка.Заказчик?.РеестровыйНомерВСПЗ))
            {
                validationResult.AddError("Не задан уникальный учетный номер организации (код в СПЗ)");
            }

            return CheckResult(validationResult);
        }

        /// <summary>
        /// CheckCommon shows its own messages, and may ask its own warnings question, before the
        /// modification checks run. The user can therefore see two rounds of messages, and a false
        /// from the first round stops here.
        /// </summary>
        private bool CheckModification(Закупка закупка, string modificationReason, string modificationVersionNumber, bool validateModificationParams)
        {
            if (закупка.ЗапросЦен == null)
            {
                return false;
            }

            // Created up front but filled only after CheckCommon passes, so it holds modification
            // errors alone.
            var validationResult = new Mirivex.Clr.Standard.ValidationResult();

            if (!CheckCommon(закупка))
            {
                return false;
            }

            CheckRegistryNum(закупка.ЗапросЦен.RegistryNum, validationResult);
            CheckModificationParams(modificationReason, modificationVersionNumber, validateModificationParams, validationResult);

            return CheckResult(validationResult);
        }

        private void CheckRegistryNum(string registryNum, Mirivex.Clr.Standard.ValidationResult validationResult)
        {
            // A blank value gets only the "not filled" error and returns early, so the format
            // error is not added as well.
            if (string.IsNullOrWhiteSpace(registryNum))
            {
                validationResult.AddError("Не заполнено поле \"реестровый номер опубликованного запроса цен\"");
                return;
            }

            // The value must be exactly 19 digits and nothing else. Any 19-digit string passes,
            // while 18 or 20 digits, spaces or a letter fail.
            if (!Regex.IsMatch(registryNum, "^\\d{19}$"))
            {
                validationResult.AddError("Реестровый номер опубликованного запроса цен должен состоять из 19 цифр");
            }
        }

        private void CheckModificationParams(string modificationReason, string modificationVersionNumber, bool validateModificationParams, Mirivex.Clr.Standard.ValidationResult validationResult)
        {
            // With false, which the public CheckModification overload passes, neither field is
            // checked, so its null arguments never reach the checks below.
            if (!validateModificationParams)
            {
                return;
            }

            // The version must be one to three digits, so "1" and "123" pass and "1234" or "1a"
            // fail. The reason only has to be non-blank, and both errors can be reported together.
            if (string.IsNullOrWhiteSpace(modificationVersionNumber))
            {
                validationResult.AddError("Не заполнено поле \"номер редакции\"");
            }
            else if (!Regex.IsMatch(modificationVersionNumber, "^\\d{1,3}$"))
            {
                validationResult.AddError("Номер редакции должен состоять из 1-3 цифр");
            }

            if (string.IsNullOrWhiteSpace(modificationReason))
            {
                validationResult.AddError("Не заполнено поле \"причина изменения\"");
            }
        }

        /// <summary>
        /// The name embeds the Закупка's string form through {0}, and only the prefix changes for a
        /// modification.
        /// </summary>
        private string GetRequestDocumentName(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo)
        {
            if (!отправкаЗапросаЦенInfo.IsModification)
            {
                return string.Format("Запрос цен ({0})", отправкаЗапросаЦенInfo.Закупка);
            }

            return string.Format("Изменение запроса цен ({0})", отправкаЗапросаЦенInfo.Закупка);
        }

        private string GetSuccessMessage(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo)
        {
            if (!отправкаЗапросаЦенInfo.IsModification)
            {
                return "Запрос цен поставлен в очередь на отправку";
            }

            return "Изменение запроса цен поставлено в очередь на отправку";
        }

        /// <summary>
        /// Errors take priority: any error shows the list and an error box and returns false. With
        /// warnings only, the list is shown and the user's yes or no is returned, and with neither,
        /// true is returned silently. The showNoErrorInfo branch only adds a "nothing found"
        /// message.
        /// </summary>
        private bool CheckResult(Mirivex.Clr.Standard.ValidationResult validationResult, bool showNoErrorInfo = false)
        {
            if (showNoErrorInfo && !validationResult.HasErrorsOrWarnings())
            {
                messageView.Info("Ошибок и предупреждений не обнаружено", "Информация");
                return true;
            }

            if (validationResult.HasErrors())
            {
                GlobalFormObjects.ShowErrors(validationResult);
                messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
                return false;
            }

            if (validationResult.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(validationResult);
                return messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения");
            }

            return true;
        }

        private IEnumerable<ПрикрепленныйФайлВЗакупке> FilterFiles(Закупка закупка)
        {
            // Where is lazy, so the filter runs when the view enumerates the files.
            return закупка.ПрикрепленныеФайлы.Where(c => global::Costs.Domain.ТипыПрикрепленныхДокументов.ТипПрикрепленногоФайлаManager.ТипДляИзвещения(c.Тип));
        }
    }

    /// <summary>
    /// When Cancel is true the other properties stay null, and the controller returns before
    /// reading them.
    /// </summary>
    public class ОтправкаЗапросаЦенResult
    {
        public bool Cancel { get; set; }

        public ICollection<ПрикрепленныйФайлВЗакупке> Files { get; set; }

        public string ModificationReason { get; set; }

        public string ModificationVersionNumber { get; set; }
    }

    /// <summary>
    /// The constructor subscribes to the view's events. OkClicked closes the dialog only when
    /// Validate returns true, and this class's Validate always does, so a subclass can override it
    /// to keep the dialog open.
    /// </summary>
    public class ОтправкаЗапросаЦенPresenter
    {
        private IОтправкаЗапросаЦенView _view;
        private readonly Func<ПрикрепленныйФайлEditView> fileEditViewFunc;
        private readonly IMessageView messageView;

        public ОтправкаЗапросаЦенPresenter(IОтправкаЗапросаЦенView view, Func<ПрикрепленныйФайлEditView> fileEditViewFunc, IMessageView messageView)
        {
            _view = view;
            _view.OnAddFile += new EventHandler(OnAddFile);
            _view.OkClicked += new Action(OkClicked);
            this.fileEditViewFunc = fileEditViewFunc;
            this.messageView = messageView;
        }

        public ОтправкаЗапросаЦенResult ShowView(IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles, bool showModificationReason = false)
        {
            // The view's getters are read only after an OK result, and any other DialogResult
            // yields a cancelled result.
            if (_view.ShowDialogView(allFiles, showModificationReason) == System.Windows.Forms.DialogResult.OK)
            {
                return new ОтправкаЗапросаЦенResult
                {
                    Cancel = false,
                    Files = _view.GetSelectedFiles(),
                    ModificationReason = _view.GetModificationReason(),
                    ModificationVersionNumber = _view.GetModificationVersionNumber()
                };
            }

            return new ОтправкаЗапросаЦенResult
            {
                Cancel = true
            };
        }

        private void OkClicked()
        {
            if (!Validate())
            {
                return;
            }

            _view.CloseDialogView();
        }

        protected virtual bool Validate()
        {
            return true;
        }

        private void OnAddFile(object sender, EventArgs e)
        {
            var fileEditView = CreateFileDescriptionEditView();
            fileEditView.ShowEditor();
            // The item is added only when the editor ended with a file set, and it takes its
            // description and type from the editor fields.
            if (fileEditView.FileInfo.Value != null)
            {
                var item = new ПрикрепленныйФайлВЗакупке(fileEditView.FileInfo.Value)
                {
                    Description = fileEditView.Description.Value,
                    Тип = fileEditView.Тип.Value
                };

                _view.AddFileItem(item);
            }
        }

        /// <summary>
        /// OK and Cancel both just close the editor, so OnAddFile decides whether to add a file
        /// from FileInfo.Value alone.
        /// </summary>
        private ПрикрепленныйФайлEditView CreateFileDescriptionEditView()
        {
            var fileEditView = fileEditViewFunc();
            fileEditView.OkClicked += (sender, e) => fileEditView.Close();
            fileEditView.CancelClicked += (sender1, e1) => fileEditView.Close();

            return fileEditView;
        }
    }
}
