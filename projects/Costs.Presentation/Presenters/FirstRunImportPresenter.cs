/*
 * Runs a one-time first-launch import of a customer's purchases from the external registry. `Run`
 * checks `NeedRun`, saves the "done" flag, adjusts module settings from the license, stores
 * ИНН/КПП and shows the form modally. When the form is shown, `StartLoading` resolves the customer
 * on the UI thread: it searches by ИНН, filters by КПП, picks one and adds or updates it locally.
 * It then runs the notice import and the СГОЗ step one after the other on pool threads. Closing
 * the form cancels the shared token source, disposes the form and opens the purchase dictionary.
 * The loaders check that token before every progress or status update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.ClientApi.Exceptions;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Mirivex.Clr;
using Mirivex.Controls;
using Costs.Licensing;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    internal class FirstRunImportPresenter : IFirstRunImportPresenter
    {
        #region Private members

        private readonly IFirstRunImportForm importForm;
        private readonly Func<ЗаказчикRemoteService, bool, IDictionaryPresenter<Заказчик>> selectCustomerDialog;
        private readonly Func<IDictionaryPresenter<Закупка>> закупкаDictionaryProvider;
        private readonly ServiceFactory serviceFactory;
        private Заказчик заказчик;
        private readonly IKeyValueStorage keyValueStorage;
        private string инн;
        private string кпп;
        private readonly ModuleSettings moduleSettings;
        private readonly OkeiService _okeiService;
        private IЗагрузкаЗакупокИзЕисService загрузкаЗакупокИзЕисService;
        /// <summary>
        /// Shared by the loaders, the UI update helpers and the close handler. It is cancelled
        /// once, on close, and never recreated, so the presenter supports a single wizard run.
        /// </summary>
        private readonly System.Threading.CancellationTokenSource cancellationTokenSource;

        #endregion

        public FirstRunImportPresenter(
            IFirstRunImportForm importForm,
            Func<ЗаказчикRemoteService, bool, IDictionaryPresenter<Заказчик>> selectCustomerDialog,
            IЗагрузкаЗакупокИзЕисService загрузкаЗакупокИзЕисService,
            Func<IDictionaryPresenter<Закупка>> закупкаDictionaryProvider,
            ServiceFactory serviceFactory,
            ModuleSettings moduleSettings, 
            OkeiService okeiService)
        {
            this.importForm = importForm;
            this.selectCustomerDialog = selectCustomerDialog;
            this.закупкаDictionaryProvider = закупкаDictionaryProvider;
            this.serviceFactory = serviceFactory;
            this.moduleSettings = moduleSettings;
            _okeiService = okeiService;
            keyValueStorage = serviceFactory.GetKeyValueStorage();
            // `Closed` and `Shown` drive the whole lifecycle. Nothing starts until the form is
            // shown, and closing it stops the background loaders.
            this.importForm.Closed += ImportWizardOnClosed;
            this.importForm.Shown += ImportWizard_Shown;
            this.cancellationTokenSource = new System.Threading.CancellationTokenSource();
            this.загрузкаЗакупокИзЕисService = загрузкаЗакупокИзЕисService;
        }

        void ImportWizard_Shown(object sender, EventArgs e)
        {
            StartLoading();
        }

        /// <summary>
        /// The method is `async void` because it is started from an event handler. If the customer
        /// cannot be resolved, for example no registry match or a failed update, the form is told
        /// loading finished and nothing is imported. The `finally` block reports completion after
        /// the loaders end or are cancelled.
        /// </summary>
        private async void StartLoading()
        {
            try
            {
                // This must finish before the loaders run, because `LoadИзвещения` reads
                // `заказчик.Id`.
                TryGetЗаказчик(инн, кпп);
            }
            catch (Exception)
            {
                this.importForm.OnLoadCompleted();
                return;
            }

            try
            {
                // Load Извещения
                await RunLoadИзвещения();
                // Load СГОЗы
                await RunLoadСГОЗы();
            }
            catch (TaskCanceledException)
            {
            }
            finally
            {
                this.importForm.OnLoadCompleted();
            }
        }

        private Task RunLoadИзвещения()
        {
            // If the token is already cancelled when this is called, the task is cancelled without
            // running the loader. Awaiting it then throws the `TaskCanceledException` that
            // `StartLoading` swallows.
            return Task.Run(() => LoadИзвещения(), cancellationTokenSource.Token);
        }

        private Task RunLoadСГОЗы()
        {
            return Task.Run(() => LoadСГОЗы(), cancellationTokenSource.Token);
        }

        void ImportWizardOnClosed(object sender, EventArgs e)
        {
            // Cancelling comes before disposing, so a loader still polling sees the request and
            // stops touching the form through `ShowStatus` and `SetProgress`.
            cancellationTokenSource.Cancel();
            importForm.Dispose();
            закупкаDictionaryProvider().RunAsDictionary();
        }

        private const string DoneKey = "FirstRunWizardInvoked";

        /// <summary>
        /// The wizard is skipped once any customer exists locally or the flag under `DoneKey` has
        /// been saved. It runs only on a truly empty first start.
        /// </summary>
        public bool NeedRun()
        {
            if (serviceFactory.GetЗаказчикService().Exists())
                return false;

            if (keyValueStorage.LoadBoolValue(DoneKey, false))
                return false;

            return true;
        }

        public bool Run(string инн, string кпп)
        {
            if (!NeedRun()) return false;
            // The flag is saved before the form opens, so a failed, cancelled or closed import is
            // never offered again.
            keyValueStorage.SaveBoolValue(DoneKey, true);
            var license = serviceFactory.GetUtilityService().GetLicenseInfo().License;
            CorrectModuleSettingsByLicense(license);
            this.инн = инн;
            this.кпп = кпп;
            // ИНН and КПП must be stored before `ShowModal`, because the `Shown` handler reads
            // them.
            this.importForm.ShowModal(false);

            return true;
        }

        /// <summary>
        /// Maps the licensed law onto the module setting. A null `Zakon` or any other value leaves
        /// the setting as it was.
        /// </summary>
        private void CorrectModuleSettingsByLicense(License license)
        {
            if (license.Zakon != null)
            {
                if (license.Zakon == LicenseZakon.FZ44)
                {
                    moduleSettings.ИспользуемыйЗакон = Закон.ФЗ_44;
                    moduleSettings.SaveTo(serviceFactory.GetKeyValueStorage());
                }
                    
                else if (license.Zakon == LicenseZakon.FZ223)
                {
                    moduleSettings.ИспользуемыйЗакон = Закон.ФЗ_223;
                    moduleSettings.SaveTo(serviceFactory.GetKeyValueStorage());
                }
                    
                else if (license.Zakon == LicenseZakon.All)
                {
                    moduleSettings.ИспользуемыйЗакон = Закон.Оба;
                    moduleSettings.SaveTo(serviceFactory.GetKeyValueStorage());
                }
            }

            // With a license for one organisation, or an enabled allow-list holding exactly one
            // customer, the multi-customer setting is turned off. A null allow-list compares as
            // not equal to 1.
            if (license.MaxOrganzations == 1 || (license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled && license.СписокРазрешенныхЗаказчиков?.Count == 1))
            {
                moduleSettings.Заказчики = false;
                moduleSettings.SaveTo(serviceFactory.GetKeyValueStorage());
            }
        }

        /// <summary>
        /// This is null if the form is not a `Form`. It is only used as the owner passed to
        /// `ProgressForm.Wait`.
        /// </summary>
        Form ImportFormAsForm => importForm as Form;

        #region Загрузка закупок
        /// <summary>
        /// Runs on a pool thread. It starts a search job covering any activity from 1 January 2016
        /// to today under both laws, polls it to the end, then starts a load job for the found
        /// items and polls that too.
        /// </summary>
        private void LoadИзвещения()
        {
            int progress = 0;
            SetProgress(progress);

            ShowStatus("Мы ищем извещения и контракты");
            // Analyze
            var analyzeResult = загрузкаЗакупокИзЕисService.StartЗакупкаSearch(
                new ЗакупкаSearchParams()
                {
                    ДатаЛюбойАктивности = new Costs.ClientApi.Interfaces.SimpleDateInterval
                    {
                        FirstDate = new Costs.ClientApi.Interfaces.SimpleDate { Day = 1, Month = 1, Year = 2016 },
                        LastDate = new Costs.ClientApi.Interfaces.SimpleDate(DateTime.Now.Date)
                    },
                    ЗаказчикId= заказчик.Id,
                    Законы = new List<Закон> {Закон.ФЗ_44, Закон.ФЗ_223}
                });

            // Each pass blocks on `.Result` and checks cancellation only after the fetch returns.
            // A cancelled run discards the job and returns without throwing.
            while (!analyzeResult.Completed && !analyzeResult.Faulted)
            {
                analyzeResult = загрузкаЗакупокИзЕисService.GetSearchResultAsync(analyzeResult.JobId).Result;
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    загрузкаЗакупокИзЕисService.Discard(analyzeResult.JobId);
                    return;
                }
                SetProgress(analyzeResult.PercentCompleted);
            }

            // A faulted search discards the job and throws. That exception is not one of the two
            // `StartLoading` catches.
            if (analyzeResult.Faulted)
            {
                загрузкаЗакупокИзЕисService.Discard(analyzeResult.JobId);
                throw new Exception("Ошибка загрузки закупок");
            }

            SetProgress(0);
            ShowStatus("Мы загружаем извещения и контракты");

            // Import
            var importResult = загрузкаЗакупокИзЕисService.StartЗакупкаLoad
                (new ЗакупкаLoadParams
                {
                    JobId = analyzeResult.JobId,
                    PartsToImport = PurchasePart.Все,
                    ImportGuids = analyzeResult.ЗакупкаCorrespondences.Where(x => !(x.ЗакупкаИзЕисProjection.Errors?.Count > 0)).Select(x => x.ЗакупкаИзЕисProjection.ImportResultItemGuid).ToList()
                });

            while (!importResult.Completed && !importResult.Faulted)
            {
                importResult = загрузкаЗакупокИзЕисService.GetLoadResultAsync(importResult.JobId).Result;
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    загрузкаЗакупокИзЕисService.Discard(importResult.JobId);
                    return;
                }
                SetProgress(importResult.PercentCompleted);
            }

            if (importResult.Faulted)
            {
                загрузкаЗакупокИзЕисService.Discard(importResult.JobId);
                throw new Exception("Ошибка сохранения закупок");
            }

            // The search job is discarded only after the import has succeeded. The early-return
            // and fault paths discard it themselves.
            загрузкаЗакупокИзЕисService.Discard(analyzeResult.JobId);
        }
        #endregion
        
        #region Загрузка СГОЗы

        /// <summary>
        /// It saves nothing: it only reports a status and moves progress to 25.
        /// </summary>
        private void LoadСГОЗы()
        {
            int progress = 0;
            SetProgress(progress);

            ShowStatus("Мы не сохраняем СГОЗ");
            progress += 25;
            SetProgress(progress);
        }

        #endregion



        /// <summary>
        /// The form is disposed right after cancellation, so both helpers skip the call once cancel
        /// has been requested.
        /// </summary>
        private void ShowStatus(string message)
        {
            if (!cancellationTokenSource.IsCancellationRequested)
                importForm.ShowStatus(message);
        }

        private void SetProgress(int percents)
        {
            if (!cancellationTokenSource.IsCancellationRequested)
                importForm.SetProgress(percents);
        }

        private void ReloadЗаказчик()
        {
            var serviсe = serviceFactory.GetЗаказчикService();
            this.заказчик = serviсe.Get(заказчик.Id);
        }

        private void TryGetЗаказчик(string инн, string кпп)
        {
            // Throws if the registry has no match for the ИНН. `StartLoading` catches that and
            // ends the wizard.
            IEnumerable<ЗаказчикInfo> проекциииЗаказчиков = ProgressForm.Wait(() => FindЗаказчикиByИНН(инн), ImportFormAsForm);

            // Если есть КПП, то получаем более точно
            if (!кпп.IsNullOrEmpty())
                проекциииЗаказчиков = проекциииЗаказчиков
                    .Where(x => x.Заказчик.КПП == кпп);

            // After the КПП filter the list may hold zero, one or several entries. Exactly one is
            // taken directly, and any other count goes to the selection dialog.
            this.заказчик = ВыбратьЗаказчика(проекциииЗаказчиков.ToList());

            // Check and Create in DB
            this.заказчик = ProgressForm.Wait(
                () => UpdateDefaultЗаказчик(заказчик),
                ImportFormAsForm);
            importForm.SetЗаказчикInfo(заказчик.Наименование);
        }

        /// <summary>
        /// Looks for a stored customer by `РеестровыйНомерВСПЗ`. It adds the registry copy if there
        /// is none, otherwise updates the stored one. Either way it returns a fresh copy from the
        /// service.
        /// </summary>
        private Заказчик UpdateDefaultЗаказчик(Заказчик заказчикОос)
        {
            var service = serviceFactory.GetЗаказчикService();
            Заказчик существующийЗаказчик = service.GetAll().FirstOrDefault(x => x.РеестровыйНомерВСПЗ == заказчикОос.РеестровыйНомерВСПЗ);

            if (существующийЗаказчик == null)
            {
                service.Add(заказчикОос);
            }
            else
            {
                // Copying `Id` and `Version` makes `Update` target the stored record at its
                // current version instead of creating a new one.
                заказчикОос.Id = существующийЗаказчик.Id;
                заказчикОос.Version = существующийЗаказчик.Version;
                var result = service.Update(заказчикОос);
                if (result.IsFail)
                    throw new ValidationErrorException(result.GetValidationResult());
            }

            return service.Get(заказчикОос.Id);
        }

        /// <param name="инн"></param>
        /// <returns>Список заказчиков с таким ИНН, возможно их может быть несколько, если разные КПП</returns>
        private IList<ЗаказчикInfo> FindЗаказчикиByИНН(string инн)
        {
            // Blocks on the async search. It is called inside `ProgressForm.Wait` from
            // `TryGetЗаказчик`.
            var проекции = serviceFactory.GetЗагрузкаЗаказчикаService().Search(инн).Result.ToList();
            if (проекции.IsEmpty())
            {
                throw new NotFoundException<Заказчик>("Заказчик не найден");
            }

            return проекции;
        }

        private Заказчик ВыбратьЗаказчика(IList<ЗаказчикInfo> заказчикиОос)
        {
            if (заказчикиОос.Count == 1)
                return заказчикиОос[0].Заказчик;

            var helper = new Dialogs.ВыборЗаказчикаHelper(selectCustomerDialog);
            return helper.Выбрать(заказчикиОос);
        }
    }
}
