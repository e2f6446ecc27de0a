/*
 * Run creates a fresh view from the factory, wires its send handler and shows it modally. Each
 * press of "Отправить" calls Send, which checks in a fixed order: a file that exists, a chosen
 * customer, the customer's ЕИС parameters for the chosen law, and XML that parses. Only then does
 * it build the upload document and post the task to the queue. A successful send closes the dialog
 * with OK, which is what Run reports. Any failed check leaves the dialog open so the user can
 * correct the fields and press again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain.ИнтеграцияООС;
using Costs.Eis.FZ44.Export;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Mirivex.Presentation;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Sends an XML file chosen by the user to ЕИС: checks the fields and the customer's ЕИС settings,
    /// then queues an upload task of type ИзФайла. The licence check of the queue stays in force.
    /// Run returns true when a task was queued.
    /// </summary>
    internal class ManualXmlSenderPresenter : IRunable<bool>
    {
        private readonly Func<IManualXmlSenderView> viewCreator;
        private readonly IMessageView messageView;
        private readonly EisAuthenticationParamsValidatorPresenter eisParamsValidator;
        private readonly IUploadTaskService uploadTaskService;
        private readonly IFileService fileService;

        public ManualXmlSenderPresenter(
            Func<IManualXmlSenderView> viewCreator,
            IMessageView messageView,
            EisAuthenticationParamsValidatorPresenter eisParamsValidator,
            IUploadTaskService uploadTaskService,
            IFileService fileService)
        {
            this.viewCreator = viewCreator;
            this.messageView = messageView;
            this.eisParamsValidator = eisParamsValidator;
            this.uploadTaskService = uploadTaskService;
            this.fileService = fileService;
        }

        public bool Run()
        {
            // The using block disposes the view once ShowDialog returns, whatever the outcome.
            using (var view = viewCreator())
            {
                // The handler must be attached before ShowDialog, because ShowDialog blocks until
                // the dialog closes.
                view.ОтправитьClick += (s, e) =>
                {
                    // Only a successful send closes the dialog. A failure keeps it open, so a
                    // single Run may call Send several times.
                    if (Send(view))
                    {
                        view.Exit(DialogResult.OK);
                    }
                };
                return view.ShowDialog() == DialogResult.OK;
            }
        }

        private bool Send(IManualXmlSenderView view)
        {
            const string caption = "Отправка XML в ЕИС";
            var файл = view.Файл.Value;
            // A blank path is rejected before File.Exists is consulted.
            if (string.IsNullOrWhiteSpace(файл) || !File.Exists(файл))
            {
                messageView.Warning("Выберите существующий XML-файл", caption);
                return false;
            }
            var заказчик = view.Заказчик.Value;
            if (заказчик == null)
            {
                messageView.Warning("Выберите заказчика", caption);
                return false;
            }
            var закон = view.Закон.Value;
            // Only the validator's result is checked here; this method adds no message of its own
            // when the check fails.
            if (!eisParamsValidator.CheckEisParams(заказчик, закон))
            {
                return false;
            }

            var xml = new XmlDocument();
            try
            {
                // Only XmlException is caught; a malformed file produces an error message and the
                // dialog stays open.
                xml.Load(файл);
            }
            catch (XmlException ex)
            {
                messageView.Error("Файл не является корректным XML-документом: " + ex.Message, caption);
                return false;
            }

            // A new Guid is made on every send, so sending the same file twice queues two separate
            // documents. RequestDocumentName keeps only the file name, without its folder.
            var doc = new ДокументДляВыгрузкиВЕис
            {
                DocumentId = Guid.NewGuid().ToString(),
                RequestDocumentName = Path.GetFileName(файл),
                Xml = xml,
                ТипЗагрузки = ТипЗагрузки.ИзФайла,
                Закон = закон,
                ЗаказчикId = заказчик.Id,
            };
            var task = new UploadTaskCreator(fileService, GlobalFormObjects.UserName).Create(doc);
            uploadTaskService.PostToQueue(task, (license, типЗагрузки) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузки));
            messageView.Info("Документ поставлен в очередь на отправку", caption);
            return true;
        }
    }
}
