/*
 * Drives the detail panel of the upload history view. When the selection changes or the form is
 * shown, it loads the selected task's violations and shows or hides the detail panel and the
 * cancel button. The open and save XML buttons fetch the request or response document through
 * UploadTaskProcessingService and hand the bytes to a FilePresenter. The find-object button parses
 * a numeric key from the task's request document id and opens the purchase editor. Clicking a
 * validation entity opens a help link built from that row's error messages. All handlers are wired
 * in the constructor, so the view must already expose its detail view and validation-fails view at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.ИнтеграцияООС;
using Costs.Eis.Upload;
using Costs.GlobalValuesProviders;
using Costs.NetUtils;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Tools;
using Mirivex.Clr;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
    public class UploadTaskDetailPresenter
    {
        private readonly IИсторияВыгрузокView view;
        private readonly FilePresenter filePresenter;
        private readonly IAggregateRootEditorFactory editorFactory;
        private readonly ILog log;
        private readonly UploadTaskProcessingService uploadTaskProcessingService;
        private readonly IMessageView _messageView;

        public UploadTaskDetailPresenter(IИсторияВыгрузокView view,
                                         IAggregateRootEditorFactory editorFactory,
                                         IFileService fileService,
                                         IUploadTaskService uploadTaskService,
                                         ILog log,
                                         IMessageView messageView)
        {
            this.view = view;
            this.view.GetValidationFailsView().EntityClick += ViewOnEntityClick;
            this.editorFactory = editorFactory;
            this.log = log;
            // The processing service is built here rather than injected, so fileService and
            // uploadTaskService are used only through it.
            this.uploadTaskProcessingService = new UploadTaskProcessingService(fileService, log, uploadTaskService);

            var detailView = view.DetailView;

            this.filePresenter = new FilePresenter(detailView.SaveFileDialog);

            detailView.ОткрытьXmlClicked += DetailViewOnОткрытьXmlClicked;
            detailView.СохранитьXmlКакClicked += DetailViewOnСохранитьXmlКакClicked;

            detailView.НайтиОбъектClicked += (sender, args) => { TryOpen(); };

            view.SelectionChanged += ViewOnSelectionChanged;
            // Refreshing on Shown fills the panel for a row that is already selected at first
            // display, without waiting for a SelectionChanged event.
            view.Shown += (_, _) => UpdateSelected();

            _messageView = messageView;
        }

        //ошибки обрабатываем всегда в качестве ошибки.
        private void ViewOnEntityClick(object sender, ValidationFailsEntityClickEventArgs e)
        {
            // Only messages with IsError count, so a row with only warnings opens nothing.
            var validationErrors =  e.ValidationInfoRow.Messages.Where(msg => msg.IsError).ToList();
            if (validationErrors.Any())
            {
                // The errMsg value is the first three errors, each passed through TrimLength with
                // maxLen 100, joined with '&'. For example, errors A, B, C and D give "A&B&C".
                UrlHelper.OpenUrl(LinkType.SPRAVKA_VIGRUZKA_PROBLEMI, 
                    GlobalИннProvider.GetInstance(),
                    // временный параметр для определения чаще всего встречающихся ошибок 
                    new DummyValueProvider<object, string>("utm_source", "572K"),
                    new DummyValueProvider<object, string>(name: "errMsg",
                        value: string.Join("&",
                            validationErrors.Take(3).Select(x => x.Message.TrimLength(maxLen: 100)))));
            }
        }

        private void DetailViewOnСохранитьXmlКакClicked(object sender, EntityEventArgs<UploadTaskDocumentType> eventArgs)
        {
            var selectedTask = this.view.GetSelected();
            if (selectedTask == null)
            {
                return;
            }

            // A response can be fetched only once its content has a hash, so a response with no
            // stored content is silently ignored. Requests are not checked here.
            if (eventArgs.Entity == UploadTaskDocumentType.Response)
            {
                if (selectedTask.ResponseContentInfo?.Hash == null)
                {
                    return;
                }
            }

            this.filePresenter.СохранитьКак(() =>
            {
                // The async fetch runs inside Task.Run and the caller blocks on Result. This keeps
                // its continuations off the caller's synchronization context, which stays blocked
                // until the bytes arrive.
                return Task.Run(() => GetDocument(selectedTask, eventArgs.Entity).GetAwaiter().GetResult()).Result;
            }, defaultFileName: "отправка.xml");
        }

        private void DetailViewOnОткрытьXmlClicked(object sender, EntityEventArgs<UploadTaskDocumentType> eventArgs)
        {
            var selectedTask = this.view.GetSelected();
            if (selectedTask == null)
            {
                return;
            }

            if (eventArgs.Entity == UploadTaskDocumentType.Response)
            {
                if (selectedTask.ResponseContentInfo?.Hash == null)
                {
                    return;
                }
            }

            var documentData = Task.Run(() => GetDocument(selectedTask, eventArgs.Entity).GetAwaiter().GetResult()).Result;

            // A missing document is reported to the user here, unlike in the save path, which
            // passes the delegate straight to the FilePresenter.
            if (documentData == null)
            {
                _messageView.Error("Документ не найден");
                return;
            }
            this.filePresenter.Открыть(documentData);
        }

        private void ViewOnSelectionChanged(object sender, EventArgs eventArgs)
        {
            UpdateSelected();
        }

        private void UpdateSelected()
        {
            var task = view.GetSelected();

            // The detail panel is hidden whenever nothing is selected.
            view.SetDetailViewVisibility(task != null);
            if (task != null)
            {
                IList<Violation> violations;
                try
                {
                    // If the violations can't be read, the panel still shows one Fatal violation
                    // carrying the exception message. The response hash is logged so the stored
                    // file can be found.
                    violations = uploadTaskProcessingService.GetViolations(task);                   
                }
                catch (Exception e)
                {
                    log.Error("Не удалось получить перечень ошибок из ответа ЕИС. Ответ в файловом хранилище.  file:{0}", task.ResponseContentInfo?.Hash);
                    violations = new List<Violation>
                    {
                        new()
                        {
                            Level = ViolationErrorLevel.Fatal,
                            ErrCode = ViolationError.ErrorToString,
                            Description = e.Message,
                            Name = "Не удалось получить перечень ошибок",
                        }
                    };
                }

                view.DetailView.SetTask(task, violations);
            }
            // The cancel button is shown only for a selected task that is in progress and whose
            // protocol result is still None.
            var cancelButtonIsVisible = task != null && task.InProgress() && task.UploadProtocolResult == UploadProtocolResult.None;
            view.SetCancelVisible(cancelButtonIsVisible);            
        }

        private async Task<byte[]> GetDocument(UploadTask task, UploadTaskDocumentType documentType)
        {
            switch (documentType)
            {
                case UploadTaskDocumentType.Request:
                    // Request returns the modified request data and Response returns the stored
                    // response content. Any other enum value throws NotSupportedException.
                    return await uploadTaskProcessingService.GetModifiedRequestData(task);
                case UploadTaskDocumentType.Response:
                    return await uploadTaskProcessingService.GetResponseContentData(task);
                default:
                    throw new NotSupportedException();
            }
        }

        private bool TryOpen()
        {
            try
            {
                // Any exception from InnerTryOpen, including a missing selection or an unparsable
                // key, ends up in the exception dialog instead of escaping the click handler.
                InnerTryOpen();
                return true;
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowException(ex, "Не удалось найти и открыть объект");
                return false;
            }
        }

        private void InnerTryOpen()
        {
            var task = view.GetSelected();
            if (task == null)
            {
                throw new Exception("Запись не выбрана");
            }

            // The key is the last non-empty '_'-separated segment. For example, "abc_12_345" gives
            // "345", which parses to 345. A string with no segments yields null, which fails
            // TryParse below.
            var idStr = task.RequestDocumentId.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();

            int id = 0;
            if (!int.TryParse(idStr, out id))
            {
                throw new Exception("Не удалось определить ключ объекта");
            }

            // The Извещение label shares the default body, so every upload type opens the purchase
            // editor with the parsed id.
            switch (task.ТипЗагрузки)
            {
                case ТипЗагрузки.Извещение:
                    //нажатие - открывать закупку
                default:
                    editorFactory.CreateЗакупкаEditor().StartEdit(id);
                    break;
            }
        }
    }
}
