/*
 * Drives the modal supplier editor. It shows or hides form sections as the organisation type and
 * country change, fills the postal index from region reference data, and fills the form from a
 * remote supplier search by ИНН. Handlers are wired in the constructor, except the region handler,
 * which OnViewShown attaches. The search handler validates ИНН and КПП, resolves a missing КПП
 * through the remote service, and runs the search under a progress form. It then writes the result
 * into the form through the UI mapper, merging it with any valid data already entered.
 */
using System;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Presentation.Exceptions;
using Costs.Presentation.НсиServices;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Dialogs;
using Costs.ClientApi.ServerInteraction.Services;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public class ПоставщикEditor : ModalPersistingEntityEditor<Поставщик>
    {

        /// <summary>
        /// Written into КодСтраны when the country switches to Belarus or Kazakhstan, respectively.
        /// </summary>
        private const string кодБеларуси = "112";
        private const string кодКазахстана = "398";

        private readonly IПоставщикView view;
        private readonly IUIMapper _uiMapper;
        private readonly IEntityService<Поставщик> _entityService;
        private readonly ISuppliersSearchRemoteService suppliersSearchRemoteService;
        private readonly IMessageView messageView;
        private readonly РегионыНсиService регионыНсиService;

        /// <summary>
        /// Read only when the form data is invalid, to carry its Id and Version onto a search
        /// result.
        /// </summary>
        private Поставщик editEntity;

        public ПоставщикEditor(IПоставщикView            view,
                               IUIMapper                 uiMapper,
                               IEntityService<Поставщик> entityService,
                               ISuppliersSearchRemoteService suppliersSearchRemoteService,
                               IMessageView              messageView,
                               РегионыНсиService регионыНсиService
                              )
            : base(view, uiMapper, entityService)
        {
            this.view                      = view;
            _uiMapper                      = uiMapper;
            _entityService                 = entityService;
            this.suppliersSearchRemoteService = suppliersSearchRemoteService;
            this.messageView                  = messageView;

            view.ViewShown                 += OnViewShown;
            view.ТипОрганизации.ValueChanged += OnТипОрганизацииValueChanged;
            view.Страна.ValueChanged         += OnСтранаValueChanged;
            view.ЗаполнитьПоИННClick += ViewOnЗаполнитьПоИннClick;

            this.регионыНсиService = регионыНсиService;
        }

        private void ViewOnЗаполнитьПоИннClick(object sender, EventArgs eventArgs)
        {
            if (!view.ИНН.IsValid)
            {
                view.ИНН.ShowUserValidationResult();
                return;
            }

            // The first search is limited to 100 results from the last 50 days; the date limits
            // are dropped if that search is slow.
            var args = new SuppliersSearchArgs
            {
                Inn = view.ИНН.Value,
                Limit = 100,
                FromDate = DateTime.Now.AddDays(-50),
                ToDate = DateTime.Now
            };

            // Individuals need no КПП. Legal entities need a valid КПП, or one resolved from the
            // service. Any other guessed type stops the command with a hint about ИНН length.
            switch (args.GuessSupplierType())
            {
                case SupplierType.IndividualPersonRF:
                    break;
                case SupplierType.LegalEntityRF:
                    if (!view.КПП.IsValid)
                    {
                        view.КПП.ShowUserValidationResult();
                        return;
                    }

                    // An empty КПП is looked up by ИНН. If none is found, the command stops; if
                    // exactly one is found, it is used directly. If several are found, they are
                    // offered in a chooser, and cancelling it (signalled by
                    // UserCancelledException) also stops the command.
                    if (view.КПП.Value.IsNullOrEmpty())
                    {
                        var kppList = ProgressForm.Wait(() => suppliersSearchRemoteService.FindKpp(args.Inn), "Смотрим КПП...", view);
                        switch (kppList.Count)
                        {
                            case 0:
                                messageView.Info("По данному ИНН не найдено поставщиков");
                                return;
                            case 1:
                                args.Kpp = kppList.First();
                                break;
                            default:
                                try
                                {
                                    args.Kpp = ВыборЭлементаDialog.ChooseItem("Выберите КПП",
                                                                              kppList,
                                                                              new ColumnBuilder<string>().String("КПП", x => x));
                                }
                                catch (UserCancelledException)
                                {
                                    return;
                                }
                                break;
                        }
                    }
                    else
                    {
                        args.Kpp = view.КПП.Value;
                    }
                    break;
                default:
                    messageView.Info("Проверьте ИНН: ИНН физ. лиц состоит из 12 цифр, юр. лиц - из 10");
                    return;
            }

            var suppliersSearchResult = ProgressForm.Wait(() =>
            {
                // The dated search gets five seconds. If it has not finished by then, a second
                // search without dates is started and awaited with no time limit, and the first
                // task's outcome is not used.
                var searchTask = System.Threading.Tasks.Task.Factory.StartNew(() => suppliersSearchRemoteService.Find(args));
                if (searchTask.Wait(TimeSpan.FromSeconds(5)))
                    return searchTask.Result;

                // Clearing the dates on a clone leaves the object already given to the first
                // search unchanged.
                args = args.Clone();
                args.FromDate = null;
                args.ToDate = null;
                return System.Threading.Tasks.Task.Factory.StartNew(() => suppliersSearchRemoteService.Find(args)).Result;
            }, "Идет поиск…", view);

            if (suppliersSearchResult == null)
            {
                messageView.Info("Вероятно это поставщик ранее не заключал гос. контракты");
                return;
            }

            // With valid form data, a fresh Поставщик is filled from the form and combined with
            // the search result by ОбъединитьПоставщики before the result replaces the form
            // contents. Otherwise, the edited entity's Id and Version are placed on the result so
            // it keeps that identity.
            if (_uiMapper.IsDataSourceValid)
            {
                Поставщик existedEntity = new Поставщик();
                _uiMapper.FillObject(existedEntity);
                ПоставщикDto2ПоставщикConverter.ОбъединитьПоставщики(suppliersSearchResult, existedEntity);
            }
            else if (editEntity != null)
            {
                suppliersSearchResult.Id = editEntity.Id;
                suppliersSearchResult.Version = editEntity.Version;
            }

            _uiMapper.FillDataSource(suppliersSearchResult);
        }

        /// <summary>
        /// Fills the postal index only when a valid region with a non-empty code is chosen and the
        /// index field is valid but blank, so an index the user has typed is never overwritten.
        /// </summary>
        private void РегионOnValueChanged(object sender, ValueEventArgs<Регион> args)
        {
            if (args == null || args.ValueState == null)
                return;

            if (args.ValueState.IsValid &&
                args.ValueState.Value != null &&
                !args.ValueState.Value.КодРегиона.IsNullOrEmpty() &&
                view.ПочтовыйИндекс.IsValid &&
                string.IsNullOrWhiteSpace(view.ПочтовыйИндекс.Value)
                )
            {
                view.ПочтовыйИндекс.Value = Maybe.With(регионыНсиService.GetЭлемент(args.ValueState.Value.КодРегиона),
                                                       x => x.ПочтовыйИндекс);
            }
        }

        /// <summary>
        /// Applies the initial visibility from the values the view opens with, since the change
        /// handlers only react to later edits. The region handler is attached only from this point,
        /// so region changes before display do not touch the postal index.
        /// </summary>
        private void OnViewShown(object sender, EventArgs e)
        {
            view.VisibleИП(IsФизическоеЛицо(view.ТипОрганизации));
            view.VisibleСамозанятый(IsФизическоеЛицо(view.ТипОрганизации));
            view.VisibleРеквизитыВСтранеРегистрации(!IsРФ(view.Страна));

            view.Регион.ValueChanged += РегионOnValueChanged;
        }

        /// <summary>
        /// The ИП and Самозанятый sections follow the same condition: shown only for a valid
        /// ФизическоеЛицо type.
        /// </summary>
        private void OnТипОрганизацииValueChanged(object sender, ValueEventArgs<ТипОрганизацииПоставщика> e)
        {
            view.VisibleИП(IsФизическоеЛицо(view.ТипОрганизации));
            view.VisibleСамозанятый(IsФизическоеЛицо(view.ТипОрганизации));
        }

        /// <summary>
        /// Any other country leaves КодСтраны as it was. The registration-country details are shown
        /// for every value that is not a valid РФ selection.
        /// </summary>
        private void OnСтранаValueChanged(object sender, ValueEventArgs<ГосударствоПоставщика> e)
        {
            view.VisibleРеквизитыВСтранеРегистрации(!IsРФ(view.Страна));
            if (IsБеларусь(view.Страна))
                view.КодСтраны.Value = кодБеларуси;
            else if (IsКазахстан(view.Страна))
                view.КодСтраны.Value = кодКазахстана;
        }

        /// <summary>
        /// Each check requires IsValid first, so an invalid field counts as not matching; for IsРФ
        /// this means an invalid country shows the foreign registration details.
        /// </summary>
        private bool IsФизическоеЛицо(IDataSource<ТипОрганизацииПоставщика> типОрганизации)
        {
            return типОрганизации.IsValid && типОрганизации.Value == ТипОрганизацииПоставщика.ФизическоеЛицо;
        }

        private bool IsРФ(IDataSource<ГосударствоПоставщика> государство)
        {
            return государство.IsValid && государство.Value == ГосударствоПоставщика.РоссийскаяФедерация;
        }

        private bool IsБеларусь(IDataSource<ГосударствоПоставщика> государство)
        {
            return государство.IsValid && государство.Value == ГосударствоПоставщика.РеспубликаБеларусь;
        }

        private bool IsКазахстан(IDataSource<ГосударствоПоставщика> государство)
        {
            return государство.IsValid && государство.Value == ГосударствоПоставщика.РеспубликаКазахстан;
        }
    }
}
