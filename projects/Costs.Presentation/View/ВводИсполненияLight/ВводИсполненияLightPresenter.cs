/*
 * Runs a modal dialog for entering contract execution documents (payments and deliveries), typed
 * in by hand or read from scanned or disk files by a remote recognition service. Rows are held in
 * the view's Исполнения list, and the editors show one focused row at a time:
 * ЗаполнитьИсполнениеСФормы copies the editors into a row and ЗаполнитьДаннымиФорму copies a row
 * back, so each row switch saves the old row before loading the new one. On OK, ДобавитьИсполнение
 * turns the chosen rows into pairs of purchase and execution entry, which Run saves through the
 * purchase service before raising a change event. Files are recognized one at a time through a
 * locked queue and a counter. Sending to ЕИС validates, saves with a queue timestamp, then hands
 * each pair to the sending controller.
 */
using System;
using Costs.Presentation.View.ВводИсполнения.Альтернативный;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Scanner;
using Costs.Presentation.Events;
using Costs.Presentation.Forms.ВводИсполненияLight;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using DevExpress.XtraGrid.Views.Base;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    /// <summary>
    /// IRunable lets a caller use Run, which shows the dialog and saves the result. A caller can
    /// instead take the pairs from GetИнформацияОбИсполнении and save them itself.
    /// </summary>
    public class ВводИсполненияLightPresenter: IВводИсполненияLightPresenter, IRunable
    {
        private readonly IUIFactory _uiFactory;
        private readonly IВводИсполненияLightView _view;
        private readonly IMessageView _messageView;
        private readonly IUIMapper _документОбОплатеUiMapper;
        private readonly IUIMapper _документОПоставкеUiMapper;
        private readonly IUIMapper _документОбИсполненииUiMapper;
        private readonly IFileService _fileService;
        private readonly IЗакупкаService _закупкаService;
        private readonly IЗакупкаDtoService _закупкаDtoService;
        private readonly IОтправкаИсполненияВЕисController _отправкаИсполненияВЕисPresenter;
        private readonly ОбъемПоставленногоТовараLiteController _объемПоставленногоТовараLiteController;
        private readonly IScanRecognitionRemoteService _scanRecognitionRemoteService;
        /// <summary>
        /// БезФайла switches between one manually entered row and many file-based rows, and
        /// ФильтрКонтрактовПоУмолчанию seeds the contract picker in ChangeContract.
        /// </summary>
        private РежимАльтернативногоВводаИсполнения _режимВвода;
        /// <summary>
        /// May be null. It is called each time a default purchase is needed rather than once, so
        /// callers get whatever it returns at that moment.
        /// </summary>
        private readonly Func<Закупка> _закупкаДляДобавленияИсполненияProvider;
        private readonly ValidationFailsResultPresenter _validationFailsResultPresenter;
        private readonly IEventBus eventBus;
        /// <summary>
        /// When true, rows default to the provider's purchase, the contract editor is hidden on
        /// loaded rows, and saving without sending seeds the result with that purchase's existing
        /// entries.
        /// </summary>
        private readonly bool _открылиИзКонкретногоКонтракта;
        private readonly ILog _log;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
        /// <summary>
        /// Read once from the client config in the constructor; when true, focusing a row does not
        /// preview its file.
        /// </summary>
        private readonly bool _previewOff;
        /// <summary>
        /// Files waiting while another recognition is running; guarded by lockObject and taken
        /// first-in, first-out by PopPool.
        /// </summary>
        private List<string> filesPool = new List<string>();
        private object lockObject = new object();
        /// <summary>
        /// Backing field for the счетчикКоличестваРаспознаваний property, which also drives the
        /// view's busy indicator; write through the property, not here.
        /// </summary>
        private int _счетчикКоличестваРаспознаваний;

        public ВводИсполненияLightPresenter
        (
            IUIFactory ui,
            IВводИсполненияLightView view,
            IMessageView messageView,
            IUIMapper документОбИсполненииUiMapper,
            IUIMapper документОбОплатеUiMapper,
            IUIMapper документОПоставкеUiMapper,
            IFileService fileService,
            IЗакупкаService закупкаService,
            IЗакупкаDtoService закупкаDtoService,
            IОтправкаИсполненияВЕисController отправкаИсполненияВЕисPresenter,
            ОбъемПоставленногоТовараLiteController объемПоставленногоТовараLiteController,
            IScanRecognitionRemoteService scanRecognitionRemoteService,
            РежимАльтернативногоВводаИсполнения режимВвода,
            Func<Закупка> закупкаДляДобавленияИсполненияProvider,
            bool открылиИзКонкретногоКонтракта,
            ValidationFailsResultPresenter validationFailsResultPresenter,
            IEventBus eventBus,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            ILog log)
        {
            _previewOff = ui.GetClientConfig().ОплатаPreviewOff;

            this.eventBus = eventBus;
            _view = view;
            _messageView = messageView;
            _документОбОплатеUiMapper = документОбОплатеUiMapper;
            _документОПоставкеUiMapper = документОПоставкеUiMapper;
            _документОбИсполненииUiMapper = документОбИсполненииUiMapper;
            _fileService = fileService;
            _закупкаService = закупкаService;
            _закупкаDtoService = закупкаDtoService;
            _отправкаИсполненияВЕисPresenter = отправкаИсполненияВЕисPresenter;
            _объемПоставленногоТовараLiteController = объемПоставленногоТовараLiteController;
            _scanRecognitionRemoteService = scanRecognitionRemoteService;
            _режимВвода = режимВвода;
            _validationFailsResultPresenter = validationFailsResultPresenter;
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;

            _view.Load += _view_Load;
            _view.CloseClick += ViewOnCancelClick;
            _view.OkClick += ViewOnOkClick;
            _view.SendToEisClick += ViewOnSendToEisClick;
            _view.ScanPageClick += _view_ScanPage;
            _view.AddFileFromDisk += _view_AddFileFromDisk;
            _view.DeleteFromTableClicked += _view_DeleteFromTableClicked;
            _view.DeleteSeveralFromTableClicked += _view_DeleteSeveralFromTableClicked;
            _view.SelectionChanged += _view_SelectionChanged;
            _view.SelectedRowТипИсполненияChanged += _view_SelectedRowТипИсполненияChanged;
            _view.ПолнаяПоставкаClick += _view_ПолнаяПоставкаClick;
            // A valid new purchase refreshes the contract-dependent parts of the form. In every
            // case the per-stage numbers already stored on rows are cleared, so ДобавитьИсполнение
            // numbers them again against the purchase now chosen.
            _view.Закупка.ValueChanged += (_, args) =>
            {
                if (args.ValueState.IsValid)
                {
                    InitFromЗакупка(args.ValueState.Value);
                }
                ClearНомераИсполнений();
            };

            _uiFactory = ui;
            _закупкаДляДобавленияИсполненияProvider = закупкаДляДобавленияИсполненияProvider;
            _открылиИзКонкретногоКонтракта = открылиИзКонкретногоКонтракта;
            // NeedRefresh is subscribed through BindRefresh so ЗаполнитьДаннымиФорму can detach
            // and reattach the same handler while it writes to the editors.
            BindRefresh();
            _log = log;
        }

        /// <summary>
        /// Row numbers are nullable; a null number makes ДобавитьИсполнение assign the next free
        /// number for the row's purchase.
        /// </summary>
        private void ClearНомераИсполнений()
        {
            _view.GetВсеИсполнения().ForEach(x => { x.НомерИсполненияВРамкахЭтапа = null; });
        }

        private void BindRefresh()
        {
            _view.NeedRefresh += _view_NeedRefresh;
        }

        private void UnbindRefresh()
        {
            _view.NeedRefresh -= _view_NeedRefresh;
        }

        private void _view_Load(object sender, EventArgs e)
        {
            ViewToDefault(_режимВвода.БезФайла);
        }

        /// <summary>
        /// Hides the payment and delivery panels, shows the document and contract editors only in
        /// manual mode, and resets the VAT method. In manual mode the provider's purchase is put
        /// into the editor, which fires the purchase ValueChanged handler set up in the
        /// constructor.
        /// </summary>
        private void ViewToDefault(bool безФайла)
        {
            _view.SetДокументVisible(безФайла);
            _view.SetСвойстваОплатыVisible(false);
            _view.SetСвойстваПоставкиVisible(false);
            _view.SetКонтрактVisible(безФайла);
            _view.ResetСпособРасчетаНДС();

            if (безФайла && _закупкаДляДобавленияИсполненияProvider != null)
            {
                _view.Закупка.Value = _закупкаДляДобавленияИсполненияProvider();
            }
        }

        public List<(Закупка, ИнформацияОбИсполнении)> GetИнформацияОбИсполнении()
        {
            // The purchase editor is reset before each showing so a value from an earlier run does
            // not carry over.
            _view.Закупка.ResetToDefault();
            _view.SetРежимБезФайла(_режимВвода.БезФайла);
            // Cancel gives null. Otherwise the pairs are built with the send flag off, so an
            // opened contract's existing entries are included.
            return _view.ShowDialog() == DialogResult.Cancel ? null : ДобавитьИсполнение(false);
        }

        public void Run()
        {
            var результат = this.GetИнформацияОбИсполнении();
            if (результат == null)
            {
                return;
            }

            SaveИнформацияОбИсполнении(результат);
        }

        /// <summary>
        /// First attaches each entry to its purchase's contract unless an entry with the same Id is
        /// already there; new entries have Id 0 and are always added. Then each distinct purchase
        /// is updated once. Example: pairs over purchases 5, 5 and 7 give two Update calls and, if
        /// both pass, one event carrying Ids 5 and 7.
        /// </summary>
        private void SaveИнформацияОбИсполнении(List<(Закупка, ИнформацияОбИсполнении)> информацияОбИсполнении)
        {
            foreach ((var закупка, ИнформацияОбИсполнении пара) in информацияОбИсполнении)
            {
                if (пара.Id == 0 || !закупка.Контракт.ИнформацияОбИсполнении.Any(x => x.Id == пара.Id))
                {
                    закупка.Контракт.ИнформацияОбИсполнении.Add(пара);
                }
            }

            var изменённыеЗакупки = new List<int>();
            foreach (var закупка in информацияОбИсполнении.Select(x => x.Item1).Distinct(x => x.Id))
            {
                var updateResult = _закупкаService.Update(закупка);
                // A purchase whose update reports validation errors is shown to the user and left
                // out of the change event; the other purchases still go on.
                if (updateResult != null && updateResult.GetValidationResults()?.HasErrors() == true)
                {
                    GlobalFormObjects.ShowErrors(updateResult.GetValidationResults());
                    continue;
                }
                изменённыеЗакупки.Add(закупка.Id);
                
            }

            // The event is raised only when at least one update passed, and lists only the
            // purchases that passed.
            if (изменённыеЗакупки.Any())
            {
                eventBus.Raise(new ЗакупкаChangedBusEvent()
                {
                    ЗакупкаIds = изменённыеЗакупки
                });
            }
        }

        /// <summary>
        /// The scanned page is saved as a PNG file and queued like a disk file. Any scanner error
        /// is shown in a message box instead of propagating out of the click handler.
        /// </summary>
        private void _view_ScanPage(object sender, EventArgs e)
        {
            try
            {
                AddФайл(WIAScanner.ScanAndGetPng());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void _view_AddFileFromDisk(object sender, SelectFilesEventArgs e)
        {
            foreach (string fileName in e.FileNames)
            {
                AddФайл(fileName);
            }
        }

        private void _view_DeleteFromTableClicked(object sender, EventArgs e)
        {
            var selectedИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
            УдалитьИсполнения(new List<ИсполнениеИзФайла> { selectedИсполнение });
        }

        private void _view_DeleteSeveralFromTableClicked(object sender, EventArgs e)
        {
            var исполненияList = _view.GetВсеОтмеченныеДляУдаленияИсполнения();
            УдалитьИсполнения(исполненияList);
        }

        /// <summary>
        /// Rebuilds the row list without the given rows, then focuses the first remaining row. When
        /// nothing remains, the editors go back to their defaults.
        /// </summary>
        private void УдалитьИсполнения(List<ИсполнениеИзФайла> исполненияList)
        {
            _view.Исполнения.Value = 
                _view.Исполнения.Value.Where(x => !исполненияList.Contains(x)).ToList();
            if (_view.Исполнения.Value.Any())
            {
                _view.SelectИсполнение(_view.Исполнения.Value.First());
            }
            else
            {
                ViewToDefault(_режимВвода.БезФайла);
            }
        }

        /// <summary>
        /// The row that lost focus is saved from the editors before the new row is loaded, so edits
        /// made on it are kept. A null previous row, such as when there was no earlier focus, skips
        /// the save.
        /// </summary>
        private void _view_SelectionChanged(object sender, FocusedRowChangedEventArgs e)
        {
            HideValidation();
            var предыдущееИсполнение = _view.GetИсполнение(e.PrevFocusedRowHandle);
            if (предыдущееИсполнение != null)
            {
                ЗаполнитьИсполнениеСФормы(предыдущееИсполнение);
            }
            var сельщенноеИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
            ЗаполнитьДаннымиФорму(сельщенноеИсполнение);
            if (!_previewOff)
            {
                _view.Preview(сельщенноеИсполнение?.Файл);
            }
        }

        /// <summary>
        /// Acts only when there is exactly one row. The list is captured before
        /// ЗаполнитьИсполнениеСФормы and assigned back afterwards, so the grid holds that same list
        /// after the copy.
        /// </summary>
        private void _view_NeedRefresh(object sender, EventArgs e)
        {
            ИсполнениеИзФайла selectedИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
            if (selectedИсполнение != null)
            {

                if (_view.Исполнения.Value?.Count == 1)
                {
                    var saved = _view.Исполнения.Value;

                    ЗаполнитьИсполнениеСФормы(selectedИсполнение);

                    _view.Исполнения.Value = saved;
                }
            }
        }

        /// <summary>
        /// The form is saved into the row while the row still has its old type, and only then is
        /// the new type set. For a payment, the paid amount is prefilled from the recognized sum,
        /// or 0 when there is none. The form is then reloaded so the panel for the new type
        /// appears.
        /// </summary>
        private void _view_SelectedRowТипИсполненияChanged(object sender, EventArgs e)
        {
            var selectedИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
            ЗаполнитьИсполнениеСФормы(selectedИсполнение);

            selectedИсполнение.ТипИсполнения = _view.SelectedТипИсполнения;
            if (selectedИсполнение.ТипИсполнения == ТипДокументаОбИсполнении.Оплата)
            {
                (selectedИсполнение.РезультирующееИсполнение as ДокументОбОплатеLight).ФактическиОплачено =
                    selectedИсполнение.РаспознанноеИсполнение.Sum.GetValueOrDefault();
            }
            ЗаполнитьДаннымиФорму(selectedИсполнение);
        }

        /// <summary>
        /// Builds a fresh document from the delivery mapper for every type other than payment,
        /// including a null type, and from the payment mapper for payment. The common mapper then
        /// fills the fields both document kinds share.
        /// </summary>
        private void ЗаполнитьИсполнениеСФормы(ИсполнениеИзФайла исполнениеДляСохранения)
        {
            ДокументОбИсполненииLight documentFromUI = исполнениеДляСохранения.ТипИсполнения != ТипДокументаОбИсполнении.Оплата
                ? _документОПоставкеUiMapper.CreateObjectFromDataSource<ДокументОПоставкеLight>()
                : _документОбОплатеUiMapper.CreateObjectFromDataSource<ДокументОбОплатеLight>();

            _документОбИсполненииUiMapper.FillObject(documentFromUI);

            // An invalid purchase editor stores null on the row. The date, number and close flag
            // below are only overwritten when their editors are valid, and the date only when it
            // is set, so invalid input keeps the row's earlier values.
            исполнениеДляСохранения.Закупка = _view.Закупка.IsValid ? _view.Закупка.Value : null;
            исполнениеДляСохранения.РезультирующееИсполнение = documentFromUI;
            if (_view.Дата.IsValid)
            {
                if (_view.Дата.Value.HasValue)
                {
                    исполнениеДляСохранения.ДатаДокумента = _view.Дата.Value.Value;
                }
            }
            if (_view.НомерДокумента.IsValid)
            {
                исполнениеДляСохранения.НомерДокумента = _view.НомерДокумента.Value;
            }
            if (_view.ЗакрытьВЕис.IsValid)
            {
                исполнениеДляСохранения.ЗакрытьВЕис = _view.ЗакрытьВЕис.Value;
            }
        }

        /// <summary>
        /// A null purchase leaves the contract-dependent parts untouched. It still shows the
        /// full-delivery button, because null is not true.
        /// </summary>
        private void InitFromЗакупка(Закупка закупка)
        {
            if (закупка?.Контракт != null)
            {
                InitFromКонтракт(закупка.Контракт);
            }
            _view.SetУказатьПолнуюПоставкуVisible(закупка?.НевозможноОпределитьКоличество != true);
        }

        /// <summary>
        /// Sets up the delivered-volume controller for the contract. It also gives the payment view
        /// every delivery document of every existing entry, paired with that entry and its type
        /// name. The name is null when the directory service returns no type for the code.
        /// </summary>
        private void InitFromКонтракт(Контракт контракт)
        {
            _объемПоставленногоТовараLiteController.Setup(контракт);
            _view.ОплатаMappingView.FillПоставки(
                контракт?.ИнформацияОбИсполнении.SelectManyTuple(x => x.ДокументыОПоставке)
                    .Select(x => new ПоставкаИсполнениеPair
                    {
                        Поставка = x.Item2,
                        НазваниеТипаДокумента = GetТипДокумента(x.Item2.КодТипаДокумента)?.Название,
                        Исполнение = x.Item1
                    }));
        }

        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
        }

        /// <summary>
        /// Returns false when no rows are chosen. The focused row is saved from the form, then rows
        /// are validated in order; the first failing row is focused with its errors shown, and
        /// later rows are not checked.
        /// </summary>
        private bool IsValid()
        {
            var исполнения = GetВыбранныеИсполнения();

            if (исполнения.IsEmpty())
            {
                return false;
            }

            ИсполнениеИзФайла selectedИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);

            if (selectedИсполнение != null)
            {
                ЗаполнитьИсполнениеСФормы(selectedИсполнение);
            }

            foreach (ИсполнениеИзФайла последнееИсполнение in исполнения)
            {
                var validation = последнееИсполнение.Validate();
                if (validation.HasErrors())
                {
                    SelectAndShowValidation(последнееИсполнение, validation);
                    return false;
                }
            }

            return true;
        }

        private void SelectAndShowValidation(ИсполнениеИзФайла исполнение, ValidationResult validation)
        {
            _view.SelectИсполнение(исполнение);
            _view.ShowValidationOnForm(validation);
        }

        private void HideValidation()
        {
            _view.HideValidationOnForm();
        }

        /// <summary>
        /// Fills the focused delivery with what remains undelivered. It refuses with a message when
        /// the row has no contract.
        /// </summary>
        private void _view_ПолнаяПоставкаClick(object sender, EventArgs e)
        {
            ИсполнениеИзФайла selectedИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
            ЗаполнитьИсполнениеСФормы(selectedИсполнение);

            var res = selectedИсполнение.РезультирующееИсполнение as ДокументОПоставкеLight;
            var objemsForRes = new List<ОбъемПоставленногоТовараLight>();
            var контракт = selectedИсполнение.Закупка?.Контракт;
            if (контракт == null)
            {
                _messageView.Info("Пожалуйста, выберите контракт");
                return;
            }

            var есть = false;
            // A specification is added only when its sum differs from the delivered sum. The
            // volume is 0 when quantity cannot be determined, otherwise the remaining quantity.
            // Example: a specification of 10 units for 1000 with 4 units for 400 delivered gives
            // volume 6 and sum 600.
            foreach (var спецификация in selectedИсполнение.Закупка?.Контракт?.Спецификации.WithEnumerable())
            {
                if (спецификация.Сумма != контракт.СуммаПоставленогоТовара(спецификация))
                {
                    objemsForRes.Add(new ОбъемПоставленногоТовараLight
                    {
                        Спецификация = спецификация,
                        ОбъемПоставки = спецификация.НевозможноОпределитьКоличество
                            ? 0M
                            : спецификация.Количество.GetValueOrDefault() 
                        - контракт.КоличествоПоставленогоТовара(спецификация),
                        ПоставленоНаСумму = спецификация.Сумма - контракт.СуммаПоставленогоТовара(спецификация)
                    });
                    есть = true;
                }
            }

            // With no remainder on any specification the document is left unchanged and the user
            // is told the delivery is complete.
            if (есть)
            {
                res.ОбъемПоставленногоТовара = objemsForRes;
                ЗаполнитьДаннымиФорму(selectedИсполнение);
            }
            else
            {
                _messageView.Info("Поставка заведена полностью");
            }
        }

        /// <summary>
        /// In manual mode the result is always a one-item list holding the focused row saved from
        /// the form, even when that row is null. With files it is every row marked Выбрано, and
        /// those rows are not saved from the form here.
        /// </summary>
        private List<ИсполнениеИзФайла> GetВыбранныеИсполнения()
        {
            if (_режимВвода.БезФайла)
            {
                var asИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
                if (asИсполнение != null)
                {
                    ЗаполнитьИсполнениеСФормы(asИсполнение);
                }

                return new List<ИсполнениеИзФайла>() { asИсполнение };
            }

            return _view.GetВсеИсполнения().Where(x => x.Выбрано).ToList();
        }

        /// <summary>
        /// Builds the pairs from the chosen rows. When saving (not sending) from a specific
        /// contract, the provider purchase's existing entries are put in first so
        /// ПоискИлиСозданиеИсполнения can match new documents against them.
        /// </summary>
        private List<(Закупка, ИнформацияОбИсполнении)> ДобавитьИсполнение(bool дляОтправки)
        {
            var информацияОбИсполнении = new List<(Закупка, ИнформацияОбИсполнении)>();
            var исполнения = GetВыбранныеИсполнения();

            var менеджерИсполнения = new ПоискИлиСозданиеИсполнения();
            var закупки = new List<Закупка>();
            var номераВРамкахЭтапа = new Dictionary<Закупка, int>();

            if (_открылиИзКонкретногоКонтракта 
                && _закупкаДляДобавленияИсполненияProvider != null && !дляОтправки)
            {
                Закупка закупкаДляДобавленияИсполнения = _закупкаДляДобавленияИсполненияProvider();
                if (закупкаДляДобавленияИсполнения?.Контракт?.ИнформацияОбИсполнении != null)
                {
                    foreach (var исполнениеДляЗакупки in закупкаДляДобавленияИсполнения.Контракт.ИнформацияОбИсполнении)
                    {
                        информацияОбИсполнении.Add((закупкаДляДобавленияИсполнения, исполнениеДляЗакупки));
                    }
                }
            }

            // The sort key is 0 for delivery and 1 otherwise, so entries built from deliveries are
            // already in the list when the remaining rows are matched.
            foreach (var исполнение in исполнения.OrderBy(x => x.ТипИсполнения != ТипДокументаОбИсполнении.Поставка ? 1 : 0))
            {
                var resDoc = исполнение.РезультирующееИсполнение;
                var тип = исполнение.ТипИсполнения.Value;
                // GetAttachedFileInfo is passed as a callback; in file mode it uploads the row's
                // file and returns its hash.
                var документОбИсполнении = resDoc.CreateДокументОбИсполнении(исполнение, GetAttachedFileInfo);

                
                // Each purchase is loaded from the service once per call and then reused, so all
                // rows of one purchase change the same object.
                var закупка = закупки.FirstOrDefault(z => z.Id == исполнение.Закупка.Id);
                if (закупка == null)
                {
                    закупка = _закупкаService.Get(исполнение.Закупка.Id);
                    закупки.Add(закупка);
                }
                
                InitНомерВРамкахЭтапа(закупка, номераВРамкахЭтапа);

                var информацияОбИсполнение = менеджерИсполнения
                    .НайтиИлиСоздатьИнформациюОбИсполнении(закупка, 
                        информацияОбИсполнении.Select(x => x.Item2).ToList(), 
                        тип, документОбИсполнении,
                        resDoc, 
                        out bool добавилЗакупку);

                // A matched entry keeps its number. A new entry takes the row's earlier number if
                // it has one, else the purchase's next free number. That number is also written
                // back to the row so later calls reuse it.
                if (!информацияОбИсполнение.НомерИсполненияВРамкахЭтапа.HasValue)
                {
                    if (исполнение.НомерИсполненияВРамкахЭтапа.HasValue)
                    {
                        информацияОбИсполнение.НомерИсполненияВРамкахЭтапа = исполнение.НомерИсполненияВРамкахЭтапа.Value;
                    }
                    else
                    {
                        информацияОбИсполнение.НомерИсполненияВРамкахЭтапа = GetНомерВРамкахЭтапа(закупка, номераВРамкахЭтапа);
                        исполнение.НомерИсполненияВРамкахЭтапа = информацияОбИсполнение.НомерИсполненияВРамкахЭтапа;
                    }
                }

                информацияОбИсполнение.AddДокументОбИсполнении(документОбИсполнении);
                // The |= keeps an entry marked complete once any of its documents asks to close it
                // in ЕИС.
                информацияОбИсполнение.ИсполнениеЗавершено |= resDoc.ЗакрытьВЕис;

                // The pair is added when the purchase has no pair yet, or when the manager reports
                // that it created a new entry.
                if (!информацияОбИсполнении.Any(x => x.Item1.Id == закупка.Id) 
                    || добавилЗакупку)
                {
                    информацияОбИсполнении.Add((закупка, информацияОбИсполнение));
                }

                // An existing pair for this same entry is moved to the end of the list, so the
                // most recently touched entry comes last.
                if (!добавилЗакупку
                    && информацияОбИсполнении.Any(x => 
                        x.Item1.Id == закупка.Id && x.Item2 == информацияОбИсполнение))
                {
                    информацияОбИсполнении.Remove(информацияОбИсполнении.First(x =>
                        x.Item1.Id == закупка.Id && x.Item2 == информацияОбИсполнение));
                    информацияОбИсполнении.Add((закупка, информацияОбИсполнение));
                }

            }

            return информацияОбИсполнении;
        }

        /// <summary>
        /// Returns the purchase's current counter and then advances it. InitНомерВРамкахЭтапа must
        /// already have run for that purchase, or the dictionary lookup throws.
        /// </summary>
        private int? GetНомерВРамкахЭтапа(Закупка закупка, Dictionary<Закупка, int> номераВРамкахЭтапа)
        {
            var значение = номераВРамкахЭтапа[закупка];
            номераВРамкахЭтапа[закупка] = значение + 1;
            return значение;
        }

        /// <summary>
        /// Runs once per purchase per call. Numbering starts at 1 for a contract with no entries,
        /// otherwise at the highest existing number plus 1, with unnumbered entries counted as 0.
        /// Example: numbers 1, 3 and none give 4.
        /// </summary>
        private void InitНомерВРамкахЭтапа(Закупка закупка, Dictionary<Закупка, int> номераВРамкахЭтапа)
        {
            if (номераВРамкахЭтапа.ContainsKey(закупка))
            {
                return;
            }

            int инициализация;

            if (закупка.Контракт.ИнформацияОбИсполнении.Count == 0)
            {
                инициализация = 1;
            }
            else
            {
                инициализация = закупка.Контракт.ИнформацияОбИсполнении.Max(x => x.НомерИсполненияВРамкахЭтапа.GetValueOrDefault()) + 1;
            }

            номераВРамкахЭтапа[закупка] = инициализация;
        }

        /// <summary>
        /// Returns null in manual mode, or when the path is null or no such file exists. Otherwise
        /// it uploads the file and returns its name, hash and length.
        /// </summary>
        private AttachedFileInfo GetAttachedFileInfo(string fileName)
        {
            if (_режимВвода.БезФайла)
            {
                return null;
            }

            var fileInfo = new FileInfo(fileName ?? "");
            if (!fileInfo.Exists)
            {
                return null;
            }

            // FileShare.ReadWrite lets the file be read even while another program has it open for
            // writing.
            using (var fileHttpData = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                string hash = _fileService.PostFileAndGetHash(fileHttpData);

                return new AttachedFileInfo(
                    fileInfo.Name,
                    hash,
                    fileInfo.Length);
            }
        }

        /// <summary>
        /// Closing is cancelled unless the user confirms leaving without saving.
        /// </summary>
        private void ViewOnCancelClick(object sender, CancelEventArgs args)
        {
            args.Cancel = !_messageView.Question("Выйти без сохранения?", "Выход", true);
        }

        /// <summary>
        /// The dialog closes with OK only after validation passes; otherwise it stays open on the
        /// failing row.
        /// </summary>
        private void ViewOnOkClick(object sender, EventArgs args)
        {
            if (IsValid())
            {
                _view.Close(DialogResult.OK);
            }
        }

        private void AddФайл(string fileName)
        {
            TryRecognizeAsync(fileName);
        }

        /// <summary>
        /// Takes the oldest waiting file under the lock, then starts its recognition outside the
        /// lock. An empty string means the queue was empty, and then nothing starts.
        /// </summary>
        void PopPool()
        {
            string file = "";
            lock (lockObject)
            {
                if (filesPool.Any())
                {
                    file = filesPool.First();
                    filesPool.Remove(file);
                }

            }
            if (!string.IsNullOrEmpty(file))
            {
                TryRecognizeAsync(file);
            }
        }

        void PushPool(string value)
        {
            lock (lockObject)
            {
                filesPool.Add(value);
            }
        }

        /// <summary>
        /// Blank names are ignored. While a recognition is counted as running, the file is only
        /// queued.
        /// </summary>
        private void TryRecognizeAsync(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }

            if (счетчикКоличестваРаспознаваний > 0)
            {
                PushPool(fileName);
                return;
            }
            // A placeholder row with an empty recognition result and the default purchase is shown
            // at once. The continuation later finds this exact object and replaces it.
            var перваяСтраница = new ИсполнениеИзФайла(new ИсполнениеScanRecognitionResult(), FindЗакупка(null), fileName); 
            _view.Исполнения.Value =
                _view.Исполнения.Value.WithEnumerable().Concat(new[] { перваяСтраница }).ToList();
            счетчикКоличестваРаспознаваний++;

            // Runs on a pool thread, so UI work inside goes through _view.Invoke. An empty result
            // shows an error and returns null. An IOException shows a file-in-use message, removes
            // the placeholder and returns null. Any other exception faults the task.
            Task<IList<ИсполнениеScanRecognitionResult>> task = Task.Factory.StartNew<IList<ИсполнениеScanRecognitionResult>>(() =>
            {
                try
                {
                    _log.Debug("calling _scanRecognitionRemoteService.РаспознатьИсполнения");
                    var recognitionResults = _scanRecognitionRemoteService.РаспознатьИсполнения(fileName).ToList();
                    if (recognitionResults.Count == 0)
                    {
                        _view.Invoke(new Action(() => _messageView.Error("Ошибка распознавания файла")), null);
                        return null;
                    }
                    _log.Debug("res.Count: {0}", recognitionResults?.Count);
                    return recognitionResults;
                }
                catch (IOException)
                {
                    _view.Invoke(new Action(() =>
                    {
                        _messageView.Error("Файл используется другим приложением. Закройте его и повторите загрузку.");

                        var firstPage = _view.Исполнения.Value.First(x => 
                            x == перваяСтраница);
                        var other = _view.Исполнения.Value.Where(x => x != firstPage).ToList();
                        _view.Исполнения.Value = other;
                    }), null);
                    return null;
                }
            });

            // Runs on the UI thread. On a non-empty result, the first recognized document is
            // merged into the placeholder, which moves to the end, followed by new rows for the
            // rest, each with a purchase from FindЗакупка. Example: rows A, P, B with results r1,
            // r2, r3 become A, B, P+r1, r2, r3.
            UiThread.ContinueInUiThread(task, _view, x =>
                {
                    try
                    {
                        if (x.Status != TaskStatus.Faulted && x.Result != null
                            && !x.Result.IsEmpty())
                        {
                            var others = x.Result
                                .Select(r => new ИсполнениеИзФайла(r, FindЗакупка(r), fileName))
                                .ToList();
                            var firstPage = _view.Исполнения.Value
                                .First(xx => xx == перваяСтраница);
                            var other = _view.Исполнения.Value.Where(xx => xx != firstPage).ToList();
                            firstPage = firstPage.MergeFrom(others.First());
                            other = other.Concat(new[] { firstPage }).Concat(others.Skip(1))
                                .ToList();
                            _view.Исполнения.Value = other;
                            ЗаполнитьДаннымиФорму(_view.GetSelectedИсполнение(_режимВвода.БезФайла));
                        }
                    }
                    catch (Exception e)
                    {
                        _messageView.Error("Не удалось распознать документ " + fileName + ". Ошибка: " + e.Message);
                    }
                    finally
                    {
                        счетчикКоличестваРаспознаваний--;
                        PopPool();
                    }
                }).ContinueWith(t => { var exception = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Values at or below zero are stored as 0 and hide the recognition indicator; positive
        /// values show it.
        /// </summary>
        private int счетчикКоличестваРаспознаваний
        {
            get { return _счетчикКоличестваРаспознаваний; }
            set
            {
                if (value <= 0)
                {
                    _счетчикКоличестваРаспознаваний = 0;
                    _view.ShowИдетРаспознавание(false);
                }
                else
                {
                    _счетчикКоличестваРаспознаваний = value;
                    _view.ShowИдетРаспознавание(true);
                }
            }
        }

        /// <summary>
        /// Null rows leave the form unchanged. NeedRefresh is detached while the editors are
        /// written, so those writes do not run _view_NeedRefresh and copy the form back into the
        /// row. The finally block reattaches it even if filling throws.
        /// </summary>
        private void ЗаполнитьДаннымиФорму(ИсполнениеИзФайла исполнение)
        {
            if (исполнение == null)
            {
                return;
            }

            try
            {
                UnbindRefresh();

                _view.SetСвойстваОплатыVisible(исполнение.ТипИсполнения == ТипДокументаОбИсполнении.Оплата);
                _view.SetСвойстваПоставкиVisible(исполнение.ТипИсполнения == ТипДокументаОбИсполнении.Поставка);


                var recognized = исполнение.РаспознанноеИсполнение;

                // When recognition found something, its sum goes into the paid amount before the
                // mappers fill the row's stored document below.
                if (recognized != null && recognized.ЧтотоРаспознали())
                {
                    IДокументОбОплатеLightEditView mappingОпл = _view.ОплатаMappingView;

                    if(recognized.Sum.HasValue)
                        mappingОпл.ФактическиОплачено.Value = recognized.Sum.Value;
                }

                _view.Закупка.Value = исполнение.Закупка;
                InitFromЗакупка(исполнение.Закупка);
                // The contract editor is hidden for rows when the dialog was opened from a
                // specific contract.
                _view.SetКонтрактVisible(!_открылиИзКонкретногоКонтракта);
                _view.SetДокументVisible(true);

                if (исполнение.РезультирующееИсполнение != null)
                {
                    _view.ЗакрытьВЕис.Value = исполнение.ЗакрытьВЕис;
                    _view.Дата.Value = исполнение.ДатаДокумента;
                    _view.НомерДокумента.Value = исполнение.НомерДокумента;

                    // The type handler is detached while the type is set, so this write does not
                    // run _view_SelectedRowТипИсполненияChanged, which would save the form into
                    // the row again.
                    _view.SelectedRowТипИсполненияChanged -= _view_SelectedRowТипИсполненияChanged;
                    _view.SelectedТипИсполнения = исполнение.ТипИсполнения;
                    _view.SelectedRowТипИсполненияChanged += _view_SelectedRowТипИсполненияChanged;

                    if (исполнение.ТипИсполнения == ТипДокументаОбИсполнении.Оплата)
                    {
                        _документОбОплатеUiMapper.FillDataSource(исполнение.РезультирующееИсполнение);
                    }
                    else if (исполнение.ТипИсполнения == ТипДокументаОбИсполнении.Поставка)
                    {
                        _документОПоставкеUiMapper.FillDataSource(исполнение.РезультирующееИсполнение);
                    }
                }

                // Recognized VAT is applied last, as an amount in rubles.
                if (recognized != null && recognized.ЧтотоРаспознали())
                {
                    IДокументОбОплатеLightEditView mappingОпл = _view.ОплатаMappingView;
                    if (recognized.Nds.HasValue)
                    {
                        var НДС = new НДС
                        {
                            ЗначениеНДС = recognized.Nds.Value,
                            СпособРасчетаНДС = СпособРасчетаНДС.Рубли
                        };
                        mappingОпл.НДС.Value = НДС;
                    }
                }
            }
            finally
            {
                BindRefresh();
            }
        }

        /// <summary>
        /// The provider's purchase wins when the dialog was opened from a specific contract.
        /// Otherwise the recognized data is searched, and failing that the provider is asked again,
        /// which may give null.
        /// </summary>
        private Закупка FindЗакупка(ИсполнениеScanRecognitionResult recognitionResult)
        {
            Закупка result = null; 

            if (_открылиИзКонкретногоКонтракта
                && _закупкаДляДобавленияИсполненияProvider != null)
            {
                result = _закупкаДляДобавленияИсполненияProvider();
            }
            if (result == null && recognitionResult != null)
            {
                // The search is skipped when contract number, supplier INN and contract date are
                // all empty.
                if (!(recognitionResult.ContractNumber.IsNullOrEmpty()
                    && recognitionResult.SupplierInn.IsNullOrEmpty()
                    && recognitionResult.ContractDate == null))
                {
                    var contractFilter = new ЗакупкаGetAllFilter
                    {
                        НомерКонтракта = recognitionResult.ContractNumber,
                        ЗаключенКонтракт = true
                    };
                    // The date filter covers the whole recognized day, from 00:00:00 to 23:59:59.
                    if (recognitionResult.ContractDate != null)
                    {
                        contractFilter.ЗаключенСДаты = recognitionResult.ContractDate.Value.Date;
                        contractFilter.ЗаключенПоДату = recognitionResult.ContractDate.Value.Date.AddDays(1).AddSeconds(-1);
                    }
                    var список = _закупкаService.GetAll(contractFilter);
                    // With several matches and an INN that passes ИННChecker, a purchase is taken
                    // only if exactly one match has that supplier. Several matches with an invalid
                    // INN give no result, and a single match is used directly.
                    if (список.Count > 1 && ИННChecker.IsValid(recognitionResult.SupplierInn))
                    {
                        var gg = список.Where(x =>
                            x.Контракт.Поставщики.Any(a =>
                                a.ИНН == recognitionResult.SupplierInn)).ToArray();
                        if (gg.Length == 1)
                        {
                            result = gg[0];
                        }
                    }
                    else if (список != null && список.Count == 1)
                    {
                        result = список[0];
                    }
                }
            }

            if (result == null && _закупкаДляДобавленияИсполненияProvider != null)
            {
                result = _закупкаДляДобавленияИсполненияProvider();
            }

            return result;
        }

        /// <summary>
        /// Stops when validation fails. Pairs are built with the send flag on, so the opened
        /// contract's other entries are not included.
        /// </summary>
        private void ViewOnSendToEisClick(object sender, EventArgs args)
        {
            if (!IsValid())
            {
                return;
            }

            List<(Закупка, ИнформацияОбИсполнении)> информацияОбИсполнении = ДобавитьИсполнение(true);

            var результатПроверки = new ValidationFailsResult();
            var свалидированныеИсполнения = new List<(Закупка, ИнформацияОбИсполнении)>();

            // A single purchase under 223-FZ adds a warning to the whole check, not an error.
            Закупка закупкаНа223ФЗ = информацияОбИсполнении
                .Select(x => x.Item1)
                .FirstOrDefault(
                    z => z.СпособЗакупки?.Закон == Закон.ФЗ_223);
            if (закупкаНа223ФЗ != null)
            {
                результатПроверки.AddEntityWarning(закупкаНа223ФЗ, "Исполнения по 223-ФЗ не будут отправлены в ЕИС.");
            }

            foreach ((Закупка, ИнформацияОбИсполнении) паказкупкаИсполнение in информацияОбИсполнении)
            {
                // Each purchase is reloaded from the service. One that no longer exists becomes an
                // error, and its pair is left out of the send list.
                var закупка = _закупкаService.Get(паказкупкаИсполнение.Item1.Id);
                if (закупка == null)
                {
                    результатПроверки.AddEntityError(паказкупкаИсполнение.Item1,
                        "Похоже закупку " + паказкупкаИсполнение.Item1 + " уже удалили");
                    continue;
                }

                результатПроверки.AddFromAnotherValidationResult(
                    _отправкаИсполненияВЕисPresenter.GetИсполнениеИКонтрактValidationResult(закупка, паказкупкаИсполнение.Item2));
                свалидированныеИсполнения.Add((закупка, паказкупкаИсполнение.Item2));
            }

            if (результатПроверки.HasErrorsOrWarnings())
            {
                _validationFailsResultPresenter.ShowErrors(результатПроверки,
                    "Ошибки при отправке");
                _view.ShowValidationPanel();
            }

            // Sending goes ahead when there are no errors or warnings, or when there are only
            // warnings and the user chooses to continue.
            if (!результатПроверки.HasErrorsOrWarnings() ||
                (!результатПроверки.HasErrors() && _view.IsContinueBecauseWarnings()))
            {
                // The queue time is stamped before saving, so the saved entries already carry it.
                foreach ((Закупка, ИнформацияОбИсполнении) пара in свалидированныеИсполнения)
                {
                    пара.Item2.ВремяПостановкиВОчередьUtc = DateTime.UtcNow;
                }
                SaveИнформацияОбИсполнении(свалидированныеИсполнения);

                int countSuccess = 0;
                foreach ((Закупка, ИнформацияОбИсполнении) пара in свалидированныеИсполнения)
                {
                    // Each pair is passed to the sending controller one at a time, after
                    // everything has been saved.
                    var был =
                        _отправкаИсполненияВЕисPresenter.ОтправитьВыбранноеИсполнение(пара.Item1, пара.Item2);
                    if (был)
                    {
                        countSuccess++;
                    }
                }

                _messageView.Info("Сведения сохранены и поставлены в очередь на отправку", "Отправка в ЕИС");
            }
        }


        [SuppressMessage("ReSharper", "RedundantNameQualifier")]
        public bool ChangeContract(Закупка @in, out Закупка @out)
        {
            var result = _режимВвода.ФильтрКонтрактовПоУмолчанию;
            КонтрактDto выбранныйДокумент = new КонтрактДляВыбораPresenter(_uiFactory, result,
                    @in == null ? (int?)null : @in.Id,
                    null, _закупкаDtoService)
                .GetResult();
            @out = выбранныйДокумент != null ? _закупкаService.Get(выбранныйДокумент.Id) : null;
            var selectedИсполнение = _view.GetSelectedИсполнение(_режимВвода.БезФайла);
            if (selectedИсполнение != null)
            {
                selectedИсполнение.Закупка = @out;
                _view.RefreshGrid();
            }
            return выбранныйДокумент != null;
        }
        
}
}
