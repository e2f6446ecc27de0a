/*
 * Runs a modal dialog for editing a supplier inside a contract. The constructor subscribes to the
 * view's events. Edit loads a record into the view through the UI mapper and blocks in ShowModal
 * while the handlers work. The handlers fill fields from a dictionary pick or a remote ИНН/КПП
 * search, show or hide field groups, or close the dialog. OK writes the form into
 * ПоставщикВКонтракте and sets Success, and Edit returns both once the modal loop ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Domain.Справочники;
using Costs.ClientApi.Interfaces;
using Costs.Presentation.Exceptions;
using Costs.Presentation.НсиServices;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Dialogs;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки
{
    internal class ПоставщикВКонтрактеEditor
    {
        private const string кодБеларуси = "112";
        private const string кодКазахстана = "398";

        /// <summary>
        /// Set only by the OK and Cancel handlers, so it stays false if the dialog closes any other
        /// way.
        /// </summary>
        public bool Success;

        private readonly IПоставщикВКонтрактеView view;
        private readonly ПоставщикВКонтрактеUIMapper uiMapper;
        private readonly ISuppliersSearchRemoteService suppliersSearchRemoteService;
        private readonly IMessageView messageView;
        private readonly Func<IDictionaryPresenter<Поставщик>> поставщикDictionaryProvider;
        private readonly РегионыНсиService регионыНсиService;

        /// <summary>
        /// The record being edited. Edit sets it, and OK copies the form into it without its id, so
        /// the caller's instance is changed in place.
        /// </summary>
        public Domain.Контракты.ПоставщикВКонтракте ПоставщикВКонтракте;

        /// <summary>
        /// The Регион handler is not attached here but in OnViewShown.
        /// </summary>
        public ПоставщикВКонтрактеEditor(IПоставщикВКонтрактеView view,
            ISuppliersSearchRemoteService suppliersSearchRemoteService, IMessageView messageView,
            Func<IDictionaryPresenter<Поставщик>> поставщикDictionaryProvider, РегионыНсиService регионыНсиService)
        {
            this.view = view;
            uiMapper = new ПоставщикВКонтрактеUIMapper(view);
            this.suppliersSearchRemoteService = suppliersSearchRemoteService;
            this.messageView = messageView;
            this.поставщикDictionaryProvider = поставщикDictionaryProvider;
            this.регионыНсиService = регионыНсиService;
            view.ViewShown += OnViewShown;
            view.ТипОрганизации.ValueChanged += OnТипОрганизацииValueChanged;
            view.Страна.ValueChanged += OnСтранаValueChanged;
            view.ЗаполнитьПоИННClick += ViewOnЗаполнитьПоИннClick;
            view.OkClicked += View_OkClicked;
            view.CancelClicked += View_CancelClicked;
            view.ЗаполнитьИзСправочникаClick += View_ЗаполнитьИзСправочникаClick;
        }

        /// <summary>
        /// The current form contents are passed as the starting selection for the dictionary
        /// chooser. A null result leaves the form unchanged, and the presenter is disposed either
        /// way.
        /// </summary>
        private void View_ЗаполнитьИзСправочникаClick(object sender, EventArgs e)
        {
            Domain.Контракты.ПоставщикВКонтракте текПоставщик = uiMapper.CreateObjectFromDataSource();
            using (var presenter = поставщикDictionaryProvider())
            {
                Поставщик выбранныйПоставщик = presenter.RunChoose(new Поставщик(текПоставщик));
                if (выбранныйПоставщик == null)
                {
                    // Диалог был закрыт без выбора элемента
                    return;
                }
                uiMapper.FillDataSource(new Domain.Контракты.ПоставщикВКонтракте(выбранныйПоставщик));
            }
        }

        private void View_CancelClicked(object sender, EventArgs e)
        {
            Success = false;
            view.CloseDialog(System.Windows.Forms.DialogResult.Cancel);
        }

        /// <summary>
        /// On invalid input the errors are shown and the dialog stays open, with nothing written to
        /// ПоставщикВКонтракте.
        /// </summary>
        private void View_OkClicked(object sender, EventArgs e)
        {
            var newPostavsik = uiMapper.CreateObjectFromDataSource();
            if (!uiMapper.IsDataSourceValid)
            {
                uiMapper.ShowUserValidationResult();
                return;
            }
            // For an existing record the values are copied without the id, so the record keeps its
            // identity.
            if (ПоставщикВКонтракте == null)
            {
                ПоставщикВКонтракте = newPostavsik;
            }
            else
            {
                newPostavsik.CopyWithoutIdTo(ПоставщикВКонтракте);
            }

            Success = true;
            view.CloseDialog(System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Looks a supplier up by the entered ИНН and fills the form with the result.
        /// </summary>
        private void ViewOnЗаполнитьПоИннClick(object sender, EventArgs eventArgs)
        {
            if (!view.ИНН.IsValid)
            {
                view.ИНН.ShowUserValidationResult();
                return;
            }
            // The first search is limited to 100 results and to the last 50 days before now.
            var args = new SuppliersSearchArgs { Inn = view.ИНН.Value, Limit = 100, ToDate = DateTime.Now, FromDate = DateTime.Now.AddDays(-50), };
            // Найдём КПП, если нужно
            var supplierType = args.GuessSupplierType();
            // A null type means the ИНН length matched neither kind, so the user is asked to check
            // it.
            if (!supplierType.HasValue)
            {
                messageView.Info("Проверьте ИНН: ИНН физ. лиц состоит из 12 цифр, юр. лиц - из 10");
                return;
            }
            switch (supplierType.Value)
            {
                case SupplierType.LegalEntityRF:
                    if (!view.КПП.IsValid)
                    {
                        view.КПП.ShowUserValidationResult();
                        return;
                    }
                    // With no КПП entered, the known КПП values for this ИНН are fetched. None
                    // ends with a message, one is used directly, and several are offered in a
                    // chooser where cancelling exits silently.
                    if (view.КПП.Value.IsNullOrEmpty())
                    {
                        // КПП не ввели, выводим список доступных
                        IList<string> кпп = ProgressForm.Wait(() => suppliersSearchRemoteService.FindKpp(args.Inn), "Смотрим КПП...", view);
                        switch (кпп.Count)
                        {
                            case 0: // Не нашли -> выводим сообщение
                                messageView.Info("По данному ИНН не найдено поставщиков");
                                return;
                            case 1: // Поставщик всего один -> заполним запрос по КПП
                                args.Kpp = кпп.First();
                                break;
                            default:
                                try
                                {
                                    args.Kpp = ВыборЭлементаDialog.ChooseItem("Выберите КПП", кпп, new ColumnBuilder<string>().String("КПП", x => x));
                                }
                                catch (UserCancelledException)
                                {
                                    // тихо ничего не делаем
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
                // A natural person is searched by ИНН alone, without a КПП.
                case SupplierType.IndividualPersonRF:
                    break;
                // Any other supplier type gets the same ИНН-length message as a null type.
                default:
                    messageView.Info("Проверьте ИНН: ИНН физ. лиц состоит из 12 цифр, юр. лиц - из 10");
                    return;
            }
            // The dated search is given 5 seconds. If it has not finished, the dates are cleared
            // on a clone of the arguments and a second search runs with no time limit. The first
            // task is left running and its result is not used.
            Поставщик новыйПоставщик = ProgressForm.Wait(() =>
            {
                var task2 = System.Threading.Tasks.Task.Factory.StartNew(() => suppliersSearchRemoteService.Find(args));
                var siuccess = task2.Wait(TimeSpan.FromSeconds(5));
                if (siuccess)
                {
                    return task2.Result;
                }
                args = args.Clone();
                args.FromDate = null;
                args.ToDate = null;
                return System.Threading.Tasks.Task.Factory.StartNew(() => suppliersSearchRemoteService.Find(args)).Result;
            }, "Идет поиск…", view);
            if (новыйПоставщик == null)
            {
                messageView.Info("Вероятно это поставщик ранее не заключал гос. контракты");
                return;
            }
            // Есть вероятность, что в таблице уже есть поставщик, пусть сохранится id
            var текПоставщик = uiMapper.CreateObjectFromDataSource();

            новыйПоставщик.CopyWithoutIdTo(текПоставщик);
            uiMapper.FillDataSource(текПоставщик);
        }

        /// <summary>
        /// Fills the postal index from the region reference data. This happens only when the region
        /// is valid, non-null and has a КодРегиона, and the index field is valid and blank, so a
        /// typed index is never overwritten.
        /// </summary>
        private void РегионOnValueChanged(object sender, ValueEventArgs<Domain.ReadonlyСправочники.Регион> args)
        {
            if (args == null || args.ValueState == null) { return; }
            if (args.ValueState.IsValid && args.ValueState.Value != null && !args.ValueState.Value.КодРегиона.IsNullOrEmpty() && view.ПочтовыйИндекс.IsValid && string.IsNullOrWhiteSpace(view.ПочтовыйИндекс.Value))
            {
                view.ПочтовыйИндекс.Value = регионыНсиService.GetЭлемент(args.ValueState.Value.КодРегиона).With(x => x.ПочтовыйИндекс);
            }
        }

        /// <summary>
        /// Visibility is set from the values Edit loaded. The Регион handler is attached only now,
        /// after Edit's FillDataSource has run, so loading a record does not trigger postal-index
        /// filling.
        /// </summary>
        private void OnViewShown(object sender, EventArgs e)
        {
            this.view.VisibleИП(IsФизическоеЛицо(this.view.ТипОрганизации));
            this.view.VisibleСамозанятый(IsФизическоеЛицо(this.view.ТипОрганизации));
            this.view.VisibleРеквизитыВСтранеРегистрации(!IsРФ(this.view.Страна));
            this.view.Регион.ValueChanged += РегионOnValueChanged;
            uiMapper.ShowUserValidationResult();
        }

        /// <summary>
        /// The ИП and Самозанятый fields are shown only for a natural person. The state is read
        /// from the view rather than from the event arguments.
        /// </summary>
        private void OnТипОрганизацииValueChanged(object sender, ValueEventArgs<ТипОрганизацииПоставщика> e)
        {
            this.view.VisibleИП(IsФизическоеЛицо(this.view.ТипОрганизации));
            this.view.VisibleСамозанятый(IsФизическоеЛицо(this.view.ТипОрганизации));
        }

        /// <summary>
        /// The registration-country fields are shown for any country other than the Russian
        /// Federation, including an invalid or empty value. КодСтраны is set only for Беларусь and
        /// Казахстан, and any other country leaves it as it was.
        /// </summary>
        private void OnСтранаValueChanged(object sender, ValueEventArgs<ГосударствоПоставщика> e)
        {
            this.view.VisibleРеквизитыВСтранеРегистрации(!IsРФ(this.view.Страна));
            if (IsБеларусь(this.view.Страна))
            {
                this.view.КодСтраны.Value = кодБеларуси;
            }
            else if (IsКазахстан(this.view.Страна))
            {
                view.КодСтраны.Value = кодКазахстана;
            }
        }

        /// <summary>
        /// A null argument starts a new empty record. The call blocks until the dialog closes. It
        /// returns the same instance it edited and whether OK was pressed.
        /// </summary>
        internal (Domain.Контракты.ПоставщикВКонтракте Поставщик, bool OkPressed) Edit(Domain.Контракты.ПоставщикВКонтракте o)
        {
            if (o == null)
            {
                o = new Domain.Контракты.ПоставщикВКонтракте();
            }
            ПоставщикВКонтракте = o;
            uiMapper.FillDataSource(o);
            view.ShowModal(false);
            return (ПоставщикВКонтракте, Success);
        }

        /// <summary>
        /// Each of these helpers treats an invalid data source as not matching.
        /// </summary>
        private bool IsФизическоеЛицо(IDataSource<ТипОрганизацииПоставщика> типОрганизации)
            => типОрганизации.IsValid && типОрганизации.Value == ТипОрганизацииПоставщика.ФизическоеЛицо;

        private bool IsРФ(IDataSource<ГосударствоПоставщика> государство)
            => государство.IsValid && государство.Value == ГосударствоПоставщика.РоссийскаяФедерация;

        private bool IsБеларусь(IDataSource<ГосударствоПоставщика> государство)
            => государство.IsValid && государство.Value == ГосударствоПоставщика.РеспубликаБеларусь;

        private bool IsКазахстан(IDataSource<ГосударствоПоставщика> государство)
           => государство.IsValid && государство.Value == ГосударствоПоставщика.РеспубликаКазахстан;
    }
}
