/*
 * Runs the modal dialog that adds or edits a customer (Заказчик) together with its ЕИС login
 * credentials. The constructor subscribes to the view's events, creates the UI mapper, and builds
 * a MappedEditViewEditor that calls back into Commit when the user saves. Commit writes the
 * customer through IЗаказчикService, and only if that succeeds does it store the credentials in
 * the ЕИС settings, keyed by the customer's Id. After a confirmed dialog, ModalEdit sends a
 * statistics event and raises EntityChanged on the event bus. Searching by ИНН fetches
 * organisations from ЕИС, narrows them by КПП, picks one, and adds СГОЗ volumes before merging the
 * result into the form. Changing the organisation role switches between the organisation field and
 * the own-login fields and clears whichever group gets disabled.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Decree;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Infrastructure.Настройки;
using Costs.Licensing;
using Costs.NetUtils;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Editors;
using Costs.Statistic;
using Costs.Tools;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.UICommon;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Presenters.Editors
{
    public class ЗаказчикEditor : IЗаказчикEditor, IModalEditor<Заказчик>
    {
        private readonly ServiceFactory _serviceFactory;
        private readonly IMessageView _messageView;
        private readonly IЗаказчикEditView _заказчикEditView;
        private readonly IОпределениеСГОЗPresenter _определениеСГОЗPresenter;
        private readonly IНастройкиЕИС _настройки;
        private readonly IЗаказчикService _заказчикService;
        private readonly IEventBus _eventBus;
        /// <summary>
        /// The customer passed to the last ModalEdit call. EditedEntityId reads it, and the СГОЗ
        /// button handler dereferences it with "!", so that handler relies on ModalEdit having run
        /// first.
        /// </summary>
        private Заказчик? заказчик;
        private ЗаказчикViewModelUIMapper? _mapper;
        private MappedEditViewEditor<ЗаказчикViewModel>? modalEditor;
        /// <summary>
        /// Both help URLs are resolved through UrlHelper on every access rather than being cached.
        /// </summary>
        private string PasswordManualUrl => UrlHelper.GetUrlString(LinkType.SPRAVKA_LOGIN_AND_PASSWORD);
        private string Password223Url => UrlHelper.GetUrlString(LinkType.SPRAVKA_LOGIN_AND_PASSWORD_223);

        public ЗаказчикEditor(IЗаказчикEditView view, ServiceFactory serviceFactory, IMessageView messageView, IОпределениеСГОЗPresenter определениеСГОЗPresenter, IНастройкиЕИС настройки, IЗаказчикService заказчикService, IEventBus eventBus)
        {
            _serviceFactory = serviceFactory;
            _messageView = messageView;
            _заказчикEditView = view;
            _определениеСГОЗPresenter = определениеСГОЗPresenter;
            _заказчикEditView.SearchClick += ЗаказчикMappingViewOnSearchClick;
            _заказчикEditView.ОпределитьСГОЗClick += ЗаказчикEditViewOnОпределитьСгозClick;
            _заказчикEditView.УполномоченныйОрганMappingView.Роль.ValueChanged += ЗаказчикEditViewOnРольОрганизацииValueChanged;
            _заказчикEditView.PasswordManualClick += _заказчикEditView_PasswordManualClick;
            _заказчикEditView.Password223Click += _заказчикEditView_Password223Click;
            _mapper = new ЗаказчикViewModelUIMapper(view, view);
            
            modalEditor = new MappedEditViewEditor<ЗаказчикViewModel>(view, _mapper, null, Commit);
            // Whether ИНН/КПП can be edited depends on the license and on the customers that exist
            // at construction time. It is computed once, so customers added later do not change it
            // for this editor instance.
            License license = serviceFactory.GetUtilityService().GetLicenseInfo().License;
            _заказчикEditView.SetInnKppEnabled(LicenseCustomerLimitsClientSideHelper.ЗаказчикEditorInnKppEditEnabled(license, заказчикService.GetAll()));
            _настройки = настройки;
            _заказчикService = заказчикService;
            _eventBus = eventBus;
            
            // ValueChanged fires only when the role changes, so the role-dependent enabling and
            // clearing is also applied once the form is shown, which covers the role that was
            // loaded initially.
            view.Shown += View_Shown;
        }

        private void View_Shown(object? sender, System.EventArgs e)
        {
            UpdateOnРольОрганизацииChanged();
        }

        /// <summary>
        /// A dry run only validates and saves nothing. A transient customer is added, and an
        /// existing one is updated. Credentials are saved only when the service result is not a
        /// failure.
        /// </summary>
        private ValidationResult Commit(ЗаказчикViewModel vm, bool ignoreWarnings, bool dryRun)
        {
            if (dryRun)
                return _заказчикService.Validate(vm.Заказчик).GetValidationResult();

            if (vm.Заказчик.IsTransient())
            {
                var res = _заказчикService.Add(vm.Заказчик, ignoreWarnings);
                if (!res.IsFail)
                {
                    // The new Id is copied onto both the entity and the credentials before the
                    // credentials are saved, because settings look credentials up by ЗаказчикId.
                    // Without this copy they would be stored under Id 0.
                    vm.Заказчик.Id = res.Id!.Value;
                    vm.Credentials.ЗаказчикId = res.Id!.Value;
                    _настройки.UpdateЗаказчикCredentials(vm.Credentials);
                }
                return res.GetValidationResult();
            }
            else
            {
                var result = _заказчикService.Update(vm.Заказчик, ignoreWarnings);
                if (!result.IsFail)
                {
                    _настройки.UpdateЗаказчикCredentials(vm.Credentials);
                }
                return result.GetValidationResult();
            }
        }

        /// <summary>
        /// Opens the help page through the shell. Any failure is only logged, and the user sees no
        /// message.
        /// </summary>
        private void _заказчикEditView_PasswordManualClick(object? sender, System.EventArgs e)
        {
            try
            {
                Process.Start(PasswordManualUrl);
            }
            catch (System.Exception exception)
            {
                GlobalFormObjects.Log.Error("_заказчикEditView_PasswordManualClick: {0}", exception);
            }
        }

        private void _заказчикEditView_Password223Click(object sender, System.EventArgs e)
        {
            try
            {
                Process.Start(Password223Url);
            }
            catch (System.Exception exception)
            {
                GlobalFormObjects.Log.Error("_заказчикEditView_Password223Click: {0}", exception);
            }
        }

        /// <summary>
        /// Returns the stored credentials for the customer. If none are stored, it returns a new
        /// empty set carrying the customer's Id, which is 0 for an unsaved customer, so that the
        /// view model always has credentials to bind.
        /// </summary>
        private ЗаказчикCredentials GetNotNullЗаказчикCredentials(Заказчик? entity)
        {
            ЗаказчикCredentials? credentials = null;
            if (entity != null)
            {
                credentials = _настройки.GetЗаказчикCredentials(entity.Id);
            }
            if (credentials == null)
            {
                credentials = new ЗаказчикCredentials();
                credentials.ЗаказчикId = entity!.Id;
            }
            return credentials;
        }

        private void ЗаказчикEditViewOnРольОрганизацииValueChanged(object? sender, System.EventArgs args)
        {
            UpdateOnРольОрганизацииChanged();
        }

        /// <summary>
        /// Any role other than Заказчик means acting as an authorised body. In that case the
        /// organisation field is enabled, and all 44-ФЗ and 223-ФЗ logins, passwords and
        /// certificate thumbprints are cleared. With the Заказчик role, the logins are enabled and
        /// the linked organisation is cleared instead. The cast assumes the role control always
        /// holds a value.
        /// </summary>
        private void UpdateOnРольОрганизацииChanged()
        {
            var value = (РольОрганизации)_заказчикEditView.УполномоченныйОрганMappingView.Роль.Value!;
            var isУполномоченный = value != РольОрганизации.Заказчик;

            _заказчикEditView.SetОрганизацияEnabled(isУполномоченный);
            _заказчикEditView.SetLoginsEnabled(!isУполномоченный);
            if (isУполномоченный)
            {
                _заказчикEditView.Login223Fz.Value = null;
                _заказчикEditView.Password223Fz.Value = null;
                _заказчикEditView.Login44Fz.Value = null;
                _заказчикEditView.Password44Fz.Value = null;
                _заказчикEditView.CertificateThumbprint223Fz.Value = null;
                _заказчикEditView.CertificateThumbprint44Fz.Value = null;
            }
            else
            {
                _заказчикEditView.УполномоченныйОрганMappingView.Заказчик.Value = null;
            }
        }

        /// <summary>
        /// Needs the СПЗ registry number from the form. It requests the volume for the current year
        /// and overwrites that year's row (ifEmptyOnly: false) in the purchase-volume list.
        /// </summary>
        private void ЗаказчикEditViewOnОпределитьСгозClick(object sender, System.EventArgs eventArgs)
        {
            var реестровыйНомерВСПЗ = _заказчикEditView.РеестровыйНомерВСПЗ.Value;
            if (string.IsNullOrEmpty(реестровыйНомерВСПЗ))
            {
                _messageView.Warning("Для определения СГОЗ нужен код по СПЗ");
                return;
            }

            var (год, объемСгоз) = ПодгрузитьСГОЗ(заказчик!.Id, реестровыйНомерВСПЗ, System.DateTime.Now.Year, showDialogs: true);
            if (объемСгоз is not null)
            {
                // Null rows are dropped and a missing list becomes an empty one. The rebuilt list
                // is then assigned back to the value source so that the view shows the change.
                var объемыЗакупокНаГод = ((IObservableValueSource<IList<ОбъемЗакупокНаГод>?>)_заказчикEditView.ОбъемыЗакупокПоГодам).Value?
                    .Where(x => x != null)
                    .ToList() ?? new List<ОбъемЗакупокНаГод>();
                Заказчик.SetОбъемЗакупокЗаГод(год, объемСгоз.Value, ifEmptyOnly: false, объемыЗакупокНаГод);
                ((IObservableValueSource<IList<ОбъемЗакупокНаГод>?>)_заказчикEditView.ОбъемыЗакупокПоГодам).Value = объемыЗакупокНаГод;
            }
        }

        /// <summary>
        /// On ОпределениеСГОЗException the volume stays null, and the message is shown only when
        /// showDialogs is true. The year returned is the one carried in the params object.
        /// </summary>
        private (int год, decimal? объемСгоз) ПодгрузитьСГОЗ(int заказчикId, string реестровыйНомерВСПЗ, int year, bool showDialogs)
        {
            var @params = new ОпределениеСГОЗParams(заказчикId, реестровыйНомерВСПЗ, year);
            decimal? объемСгоз = null;
            try
            {
                объемСгоз = _определениеСГОЗPresenter.ExtractИзПГ(@params, showDialogs);
            }
            catch (ОпределениеСГОЗException ex)
            {
                if (showDialogs)
                    _messageView.Info(ex.Message);
                return (@params.Год, объемСгоз);
            }
            return (@params.Год, объемСгоз);
        }

        private void ЗаказчикMappingViewOnSearchClick(object? sender, System.EventArgs eventArgs)
        {
            // Confirmation is skipped when the form holds nothing except ИНН/КПП. Otherwise the
            // user must agree to overwrite the data. The search runs on the progress form with ИНН
            // and КПП trimmed.
            if (IsФормаПустая() || _messageView.Question("Загрузка данных по заказчику из ЕИС заменит текущую информацию по нему. Продолжить?", "Загрузка данных о заказчике с ЕИС по ИНН"))
            {
                var inn = _заказчикEditView.ИНН.Value;
                var kpp = _заказчикEditView.КПП.Value;
                ProgressForm.Wait(() => SearchCustomer(inn?.Trim(), kpp?.Trim()));
            }
        }

        /// <summary>
        /// Reads the current form into a fresh view model and blanks ИНН and КПП, so a form where
        /// only those two fields are filled still counts as empty.
        /// </summary>
        private bool IsФормаПустая()
        {
            var viewModel = new ЗаказчикViewModel() { Заказчик = new Заказчик() };
            _mapper.FillObject(viewModel);
            var заказчик = viewModel.Заказчик;
            заказчик.ИНН = null;
            заказчик.КПП = null;
            return заказчик.IsEmpty;
        }
        /// <summary>
        /// First validates that ИНН is present and well-formed, and shows validation problems as
        /// warnings. It then blocks on the ЕИС search task. A failed search is reported as a
        /// connection or proxy problem.
        /// </summary>
        private void SearchCustomer(string? inn, string? kpp)
        {
            try
            {
                
                if (string.IsNullOrEmpty(inn))
                    throw new System.Exception("Заполните поле ИНН");
                
                ИННHelper.ПроверитьИНН(inn, throwOnError: true);
            }
            catch (System.Exception ex)
            {
                ExceptionDialog.ShowWarning("Поиск организации по ИНН", ex.Message, owner: _заказчикEditView);
                return;
            }
            IЗагрузкаЗаказчикаService service = _serviceFactory.GetЗагрузкаЗаказчикаService();
            IList<ЗаказчикInfo> list;
            try
            {
                list = service.Search(inn).Result;
            }
            catch (System.Exception ex)
            {
                ExceptionDialog.ShowException(new ExceptionDialogException("Поиск организации по ИНН", "Ошибка при поиске заказчика на официальном сайте. Проверьте подключение к интернету и настройки прокси-сервера.", ex) { Owner = _заказчикEditView });
                return;
            }
            // Narrowing by КПП happens only when several organisations match. For example, 3
            // results and a КПП that matches one of them leave 1 result. If the КПП matches none,
            // the not-found warning names both ИНН and КПП.
            if (list.Count > 1 && !string.IsNullOrEmpty(kpp))
            {
                list = list.Where(z => z.Заказчик.КПП == kpp).ToList();
            }

            if (list.Count == 0)
            {
                var text = "Организация с ИНН " + inn;
                if (!string.IsNullOrEmpty(kpp))
                {
                    text = text + " и КПП " + kpp;
                }
                text += " не найдена на сайте ГосЗакупок.";
                ExceptionDialog.ShowWarning("Поиск организации по ИНН", text, owner: _заказчикEditView);
                return;
            }

            // With several matches, the user picks one through ЗаказчикиАгрегаторЗаконов. A null
            // choice leaves the form unchanged.
            var entity = list[0].Заказчик;
            if (list.Count > 1)
            {
                entity = ЗаказчикиАгрегаторЗаконов.ВыбратьЗаказчика(list);
            }

            if (entity != null)
            {
                // Loads silently the СГОЗ volumes for last year and the current year. For a
                // current year Y, it requests Y-1 and Y, and each one found overwrites its row in
                // the entity's volume list.
                var год = System.DateTime.Now.Year - 1;
                var (год1, объем1) = ПодгрузитьСГОЗ(entity.Id, entity.РеестровыйНомерВСПЗ, год, showDialogs: false);
                var (год2, объем2) = ПодгрузитьСГОЗ(entity.Id, entity.РеестровыйНомерВСПЗ, год + 1, showDialogs: false);
                if (объем1 is not null)
                {
                    var объемыЗакупокНаГод1 = entity.ОбъемыЗакупокНаГод ?? new List<ОбъемЗакупокНаГод>();
                    Заказчик.SetОбъемЗакупокЗаГод(год1, объем1.Value, ifEmptyOnly: false, объемыЗакупокНаГод1);
                    entity.ОбъемыЗакупокНаГод = объемыЗакупокНаГод1;
                }
                if (объем2 is not null)
                {
                    // Starts from the list the previous step may already have created, so both
                    // years end up in the same list.
                    var объемыЗакупокНаГод2 = entity.ОбъемыЗакупокНаГод ?? new List<ОбъемЗакупокНаГод>();
                    Заказчик.SetОбъемЗакупокЗаГод(год2, объем2.Value, ifEmptyOnly: false, объемыЗакупокНаГод2);
                    entity.ОбъемыЗакупокНаГод = объемыЗакупокНаГод2;
                }

                // Builds a customer from what the form currently holds, overlays the found entity,
                // reapplies each year's volume, and then writes the result back to the form.
                var viewModel = new Заказчик("");
                _mapper.ЗаказчикMapper.FillObject(viewModel);
                viewModel.FillFrom(entity);
                if (entity.ОбъемыЗакупокНаГод is not null)
                {
                    foreach (var объемГода in entity.ОбъемыЗакупокНаГод)
                    {
                        viewModel.SetОбъемЗакупокЗаГод(объемГода.Год, объемГода.Объем, ifEmptyOnly: false);
                    }
                }

                _mapper.ЗаказчикMapper.FillDataSource(viewModel);
            }
        }

        #region EditorStuff

        /// <summary>
        /// Null until ModalEdit has been given a customer.
        /// </summary>
        public int? EditedEntityId => заказчик.WithStruct(x => x.Id);

        public EditorMode Mode => modalEditor!.Mode;

        /// <summary>
        /// Loads the customer by Id through the service, then opens the same dialog as the entity
        /// overload.
        /// </summary>
        public Заказчик? ModalEdit(int id, ЗаказчикEditViewTab tab)
        {
            var entity = _заказчикService.Get(id);
            return ModalEdit(entity, tab);
        }

        public Заказчик? ModalEdit(Заказчик заказчик, ЗаказчикEditViewTab tab)
        {
            this.заказчик = заказчик;
            
            var entityCredentials = GetNotNullЗаказчикCredentials(заказчик);
            
            var viewModel = new ЗаказчикViewModel() { Заказчик = заказчик, Credentials = entityCredentials};
            _заказчикEditView.ActivateTab(tab);
            if ((заказчик?.Id ?? 0) == 0)
                _заказчикEditView.Title = $"Заказчик (добавление)";
            else
                _заказчикEditView.Title = $"Заказчик \"{ShortNameForTitle(заказчик?.ToString())}\"";
            // Always opened in Edit mode; a customer not yet saved (Id 0) is titled as an addition.
            // A null result means the dialog was cancelled: no statistics and no change event.
            viewModel = modalEditor!.Edit(viewModel, EditorMode.Edit);
            if (viewModel is null)
                return null;
            SendStat(viewModel.Заказчик);
            _eventBus.Raise(new EntityChangedEventArgs<Заказчик>(viewModel.Заказчик));
            return viewModel.Заказчик;
        }

        /// <summary>
        /// Names longer than 80 characters are cut to their first 80 characters plus "...". For
        /// example, a 100-character name becomes 83 characters. A null name gives an empty title
        /// part.
        /// </summary>
        private string? ShortNameForTitle(string? longName)
        {
            if (longName == null)
            {
                return string.Empty;
            }
            if (longName.Length > 80)
            {
                return longName.Substring(0, 80) + "...";
            }
            return longName;
        }

        /// <summary>
        /// Logs ИНН, КПП, СПЗ registry number and name as a JSON payload under the "Заказчик
        /// сохранение" event.
        /// </summary>
        private void SendStat(Заказчик entity)
        {
            Statistics.Event("Info", "Заказчик сохранение", Newtonsoft.Json.JsonConvert.SerializeObject(new { entity.ИНН, entity.КПП, entity.РеестровыйНомерВСПЗ, entity.Наименование }));
        }

        #endregion
        #region IModalEditor<Заказчик> Members

        /// <summary>
        /// A new customer has Id 0, so it opens on the Организация tab with the "добавление" title.
        /// </summary>
        public Заказчик? StartAdd()
        {
            var entity = new Заказчик();
            return StartEdit(entity);
        }

        public Заказчик? StartEdit(Заказчик заказчик)
        {
            return ModalEdit(заказчик, ЗаказчикEditViewTab.Организация);
        }

        #endregion
    }
}
