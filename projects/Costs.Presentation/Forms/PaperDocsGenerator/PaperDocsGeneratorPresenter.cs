/*
 * Drives the window that builds a contract from a template. The constructor wires view events and
 * pre-fills INN, KPP and customer from the license, so those fields are filled before Run shows
 * the modal window. Run also starts a background lead submission for the license, and its outcome
 * reaches the user through the message view on the UI synchronization context. A download collects
 * the request from the view and validates it. Only a valid request is sent to the generation
 * service, and the view then saves the result.
 */
using System;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Controls;
using Costs.Licensing;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.PaperDocsGenerator
{
    /// <summary>Презентер окна формирования договора из шаблона.</summary>
    public sealed class PaperDocsGeneratorPresenter : IRunable
    {
        private readonly IPaperDocsGeneratorView                                       _view;
        private readonly IPaperDocsGeneratorService                                    _paperDocsGeneratorService;
        private readonly ILeadsService                                                 _leadsService;
        private readonly LicenseInfo                                                   _licenseInfo;
        private readonly IMessageView                                                  _messageView;
        
        /// <summary>Конструктор презентера.</summary>
        /// <param name="view">Вью окна формирования договора.</param>
        /// <param name="paperDocsGeneratorService">Сервис клиента API для генерации бумажных документов.</param>
        /// <param name="leadsService">Сервис клиента API для работы с заявками.</param>
        /// <param name="licenseInfo">Информация о лицензии пользователя.</param>
        /// <param name="messageView">Вью для сообщений пользователю.</param>
        public PaperDocsGeneratorPresenter(
            IPaperDocsGeneratorView view,
            IPaperDocsGeneratorService paperDocsGeneratorService,
            ILeadsService leadsService,
            LicenseInfo licenseInfo,
            IMessageView messageView)
        {
            _view                          = view;
            _paperDocsGeneratorService     = paperDocsGeneratorService;
            _leadsService                  = leadsService;
            _licenseInfo                   = licenseInfo;
            _messageView                   = messageView;

            // OK and Cancel both just close the window; only DownloadRequested does any work.
            view.DownloadRequested += OnDownloadRequested;
            view.OkClicked         += (_, __) => view.Close();
            view.CancelClicked     += (_, __) => view.Close();
            SetLicenseDefaults();
        }

        /// <summary>Запуск презентера.</summary>
        public void Run()
        {
            // The returned task is not awaited, so the modal window opens at once while the lead
            // is still being sent; its failures are caught inside the method and shown later.
            SendProlongationRequestedAsync();
            _view.ShowModal(false);
        }
        
        private void OnDownloadRequested(object sender, EventArgs e)
        {
            // The finally block resets the loading state on every exit path, including the early
            // return on validation errors and both catch branches.
            _view.SetLoadingState(true);

            try
            {
                var request = _view.CollectRequest();
                var validation = request.Validate();
                _view.ShowHideErrors(validation);

                // Invalid input stops here, after the errors were shown, without calling the
                // generation service.
                if(validation.HasErrors())
                    return;

                var response = _paperDocsGeneratorService.Generate(request);
                // The content is handed over as a delegate over the response, while the file name
                // is passed as a value.
                _view.SaveGeneratedDocument(() => response.Content, response.FileName);
            }
            catch(ArgumentException error)
            {
                // Argument exceptions become a warning showing only their message; this catch has
                // to stay before the general one, which wraps any other failure in an error with a
                // fixed prefix.
                _messageView.Warning(error.Message, "PaperDocsGenerator");
            }
            catch(Exception error)
            {
                _messageView.Error(
                    "Не удалось сформировать договор." + Environment.NewLine + error.Message,
                    "PaperDocsGenerator");
            }
            finally
            {
                _view.SetLoadingState(false);
            }
        }

        private void SetLicenseDefaults()
        {
            try
            {
                // A null license info or a null license leaves the view fields untouched.
                var license = _licenseInfo?.License;

                if(license != null)
                {
                    _view.SetLicenseDefaults(
                        inn: license.ИНН,
                        kpp: license.КПП,
                        customer: license.Name
                    );
                }
            }
            catch(Exception ex)
            {
                // Any failure while reading the license becomes a warning instead of escaping,
                // because this runs inside the constructor.
                _messageView.Warning("Не удалось получить информацию о лицензии: " + ex.Message, "PaperDocsGenerator");
            }
        }

        private async Task SendProlongationRequestedAsync()
        {
            try
            {
                // ConfigureAwait(false) lets the continuation run off the UI thread, which is why
                // both outcomes below reach the message view through
                // GlobalFormObjects.SyncContext.Post.
                var result = await _leadsService.SendLead(_licenseInfo).ConfigureAwait(false);

                // A false result means the lead was not sent, and the user gets an info message
                // with other ways to ask for prolongation.
                if(!result)
                {
                    const string infoMessage =
                        "Не удалось отправить заявку. Для запроса продления позвоните по номеру 80000000000 или напишите на почту info@vendor.example.";

                    GlobalFormObjects.SyncContext.Post(_ => _messageView.Info(infoMessage, "Запрос продления"), null);
                }
            }
            catch(Exception ex)
            {
                GlobalFormObjects.SyncContext.Post(
                    _ => _messageView.Error(
                        "Произошла ошибка при отправке заявки: " + Environment.NewLine + ex.Message,
                        "Запрос продления"), null);
            }
        }
    }
}
