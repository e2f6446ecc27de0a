/*
 * Builds the modal editors for rows of a contract-execution document list, one kind of editor for
 * each EditorType value. Each editor is built in two steps. First a document-specific view-model
 * view is created, then a row editor wraps that view's Presenter. Nearly all data arrives through
 * delegates captured at construction, so execution info, stages and payment documents are read
 * when a delegate is invoked. Values such as the multi-stage flag and the file-size flag are fixed
 * when an editor is created. GetEditorTypeFor turns a row's entity back into the EditorType that
 * CreateДокументEditor expects. Combo items and GetИИ tie each editor's execution-info selection
 * to the same shared collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Forms.Закупки.Исполнение;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    /// <summary>
    /// Holds only readonly providers, services and flags, so it keeps no mutable state of its own.
    /// Every Create call builds a fresh editor.
    /// </summary>
    internal class VMEditorCreator
    {
        private readonly IFileService _fileService;
        /// <summary>
        /// Invoked once per editor creation, and the resulting bool is passed on. The file-size
        /// check is therefore fixed for the lifetime of that editor.
        /// </summary>
        private readonly Func<bool> _checkFileSize;
        private readonly Func<IEnumerable<СпецификацияКонтракта>> _спецификацииProvider;
        private readonly Func<ICollection<ИнформацияОбИсполнении>> _getИнформацияОбИсполнении;
        /// <summary>
        /// Feeds the combo items only. Selections are later resolved by GetИИ against the full
        /// collection from _getИнформацияОбИсполнении, so every item offered here must also exist
        /// there.
        /// </summary>
        private readonly Func<List<ИнформацияОбИсполнении>> _getДоступнаяИнформацияОбИсполнении;
        /// <summary>
        /// Used by GetИИ when the user picks the NewИИ combo item instead of an existing execution
        /// info.
        /// </summary>
        private readonly Func<ИнформацияОбИсполнении> _createNewИИ;
        private readonly Func<IEnumerable<ЭтапИсполненияВКонтракте>> _этапыProvider;
        private readonly Func<int> _этапыCountProvider;
        private readonly IUIFactory _ui;
        private readonly IDataSource<ICollection<Costs.Domain.ПланыОплат.ПланОплатыКонтракта>> _планыОплатыProvider;
        private readonly Func<Mirivex.Domain.Standard_1_2.Закон> _законProvider;
        private readonly Func<Costs.Domain.Закупки.Закупка> _закупкаProvider;
        private readonly FormManager _formManager;
        private readonly Func<bool> _известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider;
        private readonly Func<bool> суммыБудутУменьшеныНаРазмерНалогов;
        private readonly Func<bool> удержаниеНеустоек;
        private readonly IDataSource<Costs.Domain.СпособЗакупки> _способЗакупкиDataSource;
        private readonly Func<Costs.Domain.Контракты.Контракт> _контрактProvider;
        private readonly IDataSource<Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП> _основаниеЗаключенияКонтрактаDataSource;
        private readonly OkeiService _okeiService;
        private readonly Func<IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте>> getПлатежныеРеквизитыПоставщика;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
        private readonly Func<IList<Страна>> _всеСтраныProvider;
        /// <summary>
        /// Passed unchanged to every document view. The penalty view receives it wrapped in a
        /// lambda, so it is still invoked on each call.
        /// </summary>
        private readonly Func<(ИнформацияОбИсполнении ио, bool hasИО)> _getИИForNewDoc;
        private readonly ILog log;
        /// <summary>
        /// Only forwarded to the payment view; no other editor uses it.
        /// </summary>
        private readonly bool _оплатаPreviewOff;
        private readonly IModuleSettings _moduleSettings;
        private readonly СтатьяCachedService _статьяCachedService;

        public VMEditorCreator(
            IFileService fileService,
            Func<bool> checkFileSize,
            Func<ICollection<ИнформацияОбИсполнении>> getИнформацияОбИсполнении,
            Func<int> этапыCountProvider,
            IUIFactory ui,
            IDataSource<ICollection<Costs.Domain.ПланыОплат.ПланОплатыКонтракта>> планыОплатыProvider,
            Func<Mirivex.Domain.Standard_1_2.Закон> законProvider,
            Func<Costs.Domain.Закупки.Закупка> закупкаProvider,
            FormManager formManager,
            Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider,
            IDataSource<Costs.Domain.СпособЗакупки> способЗакупкиDataSource,
            Func<Costs.Domain.Контракты.Контракт> контрактProvider,
            IDataSource<Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаDataSource,
            OkeiService okeiService,
            Func<List<ИнформацияОбИсполнении>> getДоступнаяИнформацияОбИсполнении,
            Func<ИнформацияОбИсполнении> createNewИИ,
            Func<IEnumerable<ЭтапИсполненияВКонтракте>> этапыProvider,
            Func<bool> суммыБудутУменьшеныНаРазмерНалогов,
            Func<bool> удержаниеНеустоек,
            Func<IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте>> getПлатежныеРеквизитыПоставщика,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            Func<IList<Страна>> всеСтраныProvider,
            Func<(ИнформацияОбИсполнении ио, bool hasИО)> getИИForNewDoc,
            ILog log,
            bool оплатаPreviewOff,
            IModuleSettings moduleSettings,
            СтатьяCachedService статьяCachedService
        )
        {
            // The constructor only stores its arguments and checks none of them. A null delegate
            // fails only when some editor later invokes it.
            _moduleSettings = moduleSettings;
            _статьяCachedService = статьяCachedService;
            _fileService = fileService;
            _checkFileSize = checkFileSize;
            _спецификацииProvider = спецификацииProvider;
            _getИнформацияОбИсполнении = getИнформацияОбИсполнении;
            _этапыCountProvider = этапыCountProvider;
            _ui = ui;
            _планыОплатыProvider = планыОплатыProvider;
            _законProvider = законProvider;
            _закупкаProvider = закупкаProvider;
            _formManager = formManager;
            _известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider = известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider;
            _способЗакупкиDataSource = способЗакупкиDataSource;
            _контрактProvider = контрактProvider;
            _основаниеЗаключенияКонтрактаDataSource = основаниеЗаключенияКонтрактаDataSource;
            _okeiService = okeiService;
            _getДоступнаяИнформацияОбИсполнении = getДоступнаяИнформацияОбИсполнении;
            _createNewИИ = createNewИИ;
            _этапыProvider = этапыProvider;
            this.суммыБудутУменьшеныНаРазмерНалогов = суммыБудутУменьшеныНаРазмерНалогов;
            this.удержаниеНеустоек = удержаниеНеустоек;
            this.getПлатежныеРеквизитыПоставщика = getПлатежныеРеквизитыПоставщика;
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
            _всеСтраныProvider = всеСтраныProvider;
            _getИИForNewDoc = getИИForNewDoc;
            this.log = log;
            _оплатаPreviewOff = оплатаPreviewOff;
        }

        /// <summary>
        /// Flattens the payment documents of all execution info and sums ФактическиОплачено. For
        /// example, infos holding payments of 100 and 50, and of 30, give 180. An empty collection
        /// gives 0.
        /// </summary>
        private decimal ВычислитьФактическуюОплату()
        {
            return _getИнформацияОбИсполнении.Invoke()
                .SelectMany(x => x.ДокументыОбОплате)
                .Sum(x => x.ФактическиОплачено);
        }

        /// <summary>
        /// Dispatches on editorType and builds a new editor on every call. An EditorType value
        /// without a case throws InvalidOperationException.
        /// </summary>
        public IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateДокументEditor(EditorType editorType)
        {
            switch (editorType)
            {
                case EditorType.ДокументОбОплате:
                    return CreateДокументОбОплатеEditor();

                case EditorType.ДокументОПоставке:
                    return CreateДокументОПоставкеEditor();

                case EditorType.Неустойка:
                    return CreateДокументОНеустойкеEditor();

                case EditorType.Расторжение:
                    return CreateДокументОРасторженииEditor();

                case EditorType.Списание:
                    return CreateСписаниеНеустойкиEditor();

                case EditorType.ПереплатаИВозвратПереплаты:
                    return CreateПереплатаИВозвратПереплатыEditor();

                case EditorType.ПрекращениеОбязательств:
                    return CreateПрекращениеОбязательствEditor();

                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Matches the runtime type of the row's entity and returns the value that
        /// CreateДокументEditor accepts. СписаниеНеустойки maps to EditorType.Списание, and
        /// ПереплатаИВозвратПереплатыCollections maps to ПереплатаИВозвратПереплаты. A null or
        /// unlisted entity matches no type pattern and throws.
        /// </summary>
        public EditorType GetEditorTypeFor(ДокументИсполненияRowViewModel model)
        {
            switch (model.Entity)
            {
                case ДокументОбОплате value:
                    return EditorType.ДокументОбОплате;

                case ДокументОПоставке value:
                    return EditorType.ДокументОПоставке;

                case Неустойка value:
                    return EditorType.Неустойка;

                case Расторжение value:
                    return EditorType.Расторжение;

                case СписаниеНеустойки value:
                    return EditorType.Списание;

                case ПереплатаИВозвратПереплатыCollections value:
                    return EditorType.ПереплатаИВозвратПереплаты;

                case ПрекращениеОбязательств value:
                    return EditorType.ПрекращениеОбязательств;

                default:
                    throw new InvalidOperationException();
            }
        }

        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateДокументОНеустойкеEditor()
        {
            // A contract counts as multi-stage only with more than one stage. For example, a count
            // of 1 gives false and 2 gives true. The flag is computed once here and shared by the
            // view and the row editor.
            var многоЭтапов = _этапыCountProvider() > 1;
            var viewModelView = new НеустойкаViewModelView(
                _checkFileSize(),
                _fileService,
                _ui.FormManager,
                многоЭтапов,
                () => _getИИForNewDoc.Invoke(),
                () => GetДоступныеИИCoboItems(многоЭтапов),
                x => GetЭтапCaption(x)
            );
            // GetИИ is passed as a method group, so the row editor can turn the selected combo
            // item into an execution-info entity. That entity is either a newly created one or one
            // already in the collection.
            return new НеустойкаRowViewModelEditor(GetИИ,
                многоЭтапов,
                viewModelView.Presenter,
                x => GetЭтапCaption(x)
            );
        }

        /// <summary>
        /// Re-reads the stages on every call and returns the text of the first stage that
        /// IsSameЭтап matches. If none match, the null-conditional yields null rather than
        /// throwing.
        /// </summary>
        private string GetЭтапCaption(ИнформацияОбИсполнении x)
        {
            return _этапыProvider
                .Invoke()
                .FirstOrDefault(xx => x.IsSameЭтап(xx))
                ?.ToString();
        }

        /// <summary>
        /// Subdivision fields are hidden exactly when the module setting Подразделения is off.
        /// </summary>
        private bool GetHideПодразделение()
        {
            return !_moduleSettings.Подразделения;
        }

        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateДокументОбОплатеEditor()
        {
            // ToList takes a snapshot when the editor is created. The payment view therefore sees
            // the delivery documents as they were at that moment, unlike the delivery editor,
            // which gets a provider.
            ICollection<ДокументОПоставке> всеДокументыОПоставке = _getИнформацияОбИсполнении
                .Invoke()
                .SelectMany(x => x.ДокументыОПоставке)
                .ToList();
            bool многоЭтапов = _этапыCountProvider() > 1;
            var viewModelView = new ОплатаViewModelView(
                _checkFileSize(),
                _fileService,
                _ui,
                _планыОплатыProvider,
                _законProvider,
                _закупкаProvider,
                всеДокументыОПоставке,
                многоЭтапов,
                _типДокументаИсполненияКонтрактаService,
                () => GetДоступныеИИCoboItems(многоЭтапов),
                _getИИForNewDoc,
                log,
                _оплатаPreviewOff,
                x => GetЭтапCaption(x),
                GetHideПодразделение()
            );
            // The extra lambda lets the payment row editor look up the description of a budget
            // article code through the cached service, one code per call.
            return new ОплатаRowViewModelEditor(GetИИ,
                многоЭтапов,
                viewModelView.Presenter,
                x => GetЭтапCaption(x),
                кодСтатьи => _статьяCachedService.GetОписание(кодСтатьи)
            );
        }

        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateДокументОПоставкеEditor()
        {
            // Each invocation re-queries and materializes a new list. The calculator and the
            // delivery view both read the current delivery documents rather than a creation-time
            // snapshot.
            Func<IEnumerable<ДокументОПоставке>> allДокументыОПоставкеProvider =
                () => _getИнформацияОбИсполнении
                    .Invoke()
                    .SelectMany(x => x.ДокументыОПоставке)
                    .ToList();
            // The calculator shares the same execution-info and delivery-document providers as the
            // view below, so its computed fields are based on the same data the view shows.
            var автовычисляемыеПоляCalculator = new АвтовычисляемыеПоляCalculator(
                _getИнформацияОбИсполнении,
                allДокументыОПоставкеProvider,
                _известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider
            );
            bool многоЭтапов = _этапыCountProvider() > 1;
            var viewModelView = new ПоставкаViewModelView(
                автовычисляемыеПоляCalculator,
                _fileService,
                _спецификацииProvider,
                _способЗакупкиDataSource,
                _контрактProvider,
                _основаниеЗаключенияКонтрактаDataSource,
                _известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
                _getИнформацияОбИсполнении,
                allДокументыОПоставкеProvider,
                многоЭтапов,
                _okeiService,
                суммыБудутУменьшеныНаРазмерНалогов,
                удержаниеНеустоек,
                getПлатежныеРеквизитыПоставщика,
                _типДокументаИсполненияКонтрактаService,
                _всеСтраныProvider,
                () => GetДоступныеИИCoboItems(многоЭтапов),
                _getИИForNewDoc,
                x => GetЭтапCaption(x)
            );
            // Besides the Presenter, the delivery row editor also needs the specifications
            // provider and the document-type service.
            return new ПоставкаRowViewModelEditor(
                GetИИ,
                многоЭтапов,
                viewModelView.Presenter,
                _спецификацииProvider,
                _типДокументаИсполненияКонтрактаService,
                x => GetЭтапCaption(x)
            );
        }

        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateДокументОРасторженииEditor()
        {
            bool многоЭтапов = _этапыCountProvider() > 1;
            // ВычислитьФактическуюОплату is passed as a delegate, not a value. The total paid is
            // recomputed whenever the termination view asks for it. This view receives the
            // _formManager field, while the penalty view uses _ui.FormManager.
            var viewModelView = new РасторжениеViewModelView(
                _formManager,
                _fileService,
                _checkFileSize(),
                ВычислитьФактическуюОплату,
                _getИИForNewDoc,
                многоЭтапов,
                () => GetДоступныеИИCoboItems(многоЭтапов),
                x => GetЭтапCaption(x)
            );

            return new РасторжениеRowViewModelEditor
            (
                GetИИ,
                многоЭтапов,
                viewModelView.Presenter,
                x => GetЭтапCaption(x)
            );
        }

        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateСписаниеНеустойкиEditor()
        {
            bool многоЭтапов = _этапыCountProvider() > 1;
            // The write-off view gets no file service or size flag, only the execution-info and
            // stage helpers.
            var viewModelView = new СписаниеНеустойкиViewModelView(_getИИForNewDoc, многоЭтапов,
                () => GetДоступныеИИCoboItems(многоЭтапов),
                x => GetЭтапCaption(x));

            return new СписаниеНеустойкиRowViewModelEditor
            (
                GetИИ,
                многоЭтапов,
                viewModelView.Presenter,
                x => GetЭтапCaption(x)
            );
        }


        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateПереплатаИВозвратПереплатыEditor()
        {
            bool многоЭтапов = _этапыCountProvider() > 1;
            // The overpayment view takes the same helpers as the write-off view, with the
            // arguments in a different order.
            var viewModelView = new ПереплатаViewModelView(многоЭтапов, _getИИForNewDoc,
                x => GetЭтапCaption(x),
                () => GetДоступныеИИCoboItems(многоЭтапов));
            ПереплатаRowViewModelEditor editor = new ПереплатаRowViewModelEditor(GetИИ, многоЭтапов,
                    viewModelView.Presenter,
                    x => GetЭтапCaption(x)
                );
            return editor;
        }

        private IModalExtendedEditor<ДокументИсполненияRowViewModel> CreateПрекращениеОбязательствEditor()
        {
            bool многоЭтапов = _этапыCountProvider() > 1;
            // Unlike the overpayment view, this view also receives the file service and the
            // file-size flag evaluated at creation.
            var viewModelView = new ПрекращениеОбязательствViewModelView(многоЭтапов, _getИИForNewDoc,
                x => GetЭтапCaption(x),
                () => GetДоступныеИИCoboItems(многоЭтапов),
                _fileService,
                _checkFileSize());
            ПрекращениеОбязательствRowViewModelEditor editor = new ПрекращениеОбязательствRowViewModelEditor(GetИИ, многоЭтапов,
                viewModelView.Presenter,
                x => GetЭтапCaption(x)
            );
            return editor;
        }



        /// <summary>
        /// Stages are fetched once before the projection rather than per item. Each available
        /// execution info becomes an item carrying its stage caption, or null when no stage
        /// matches. The NewИИ sentinel is then appended and the whole list is sorted by the default
        /// ordering of ИИComboItem. For example, two available infos give three items, and where
        /// NewИИ lands depends on its comparison.
        /// </summary>
        private IList<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem> GetДоступныеИИCoboItems(bool многоЭтапов)
        {
            var этапы = _этапыProvider.Invoke();
            IList<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem> result = _getДоступнаяИнформацияОбИсполнении
                .Invoke()
                .Select(x => new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem(x, многоЭтапов,
                    этапы
                        .FirstOrDefault(и => x.IsSameЭтап(и))
                        ?.ToString()))
                .Concat
                (
                    new[] { Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem.NewИИ }
                )
                .OrderBy(x => x)
                .ToList();
            return result;
        }

        /// <summary>
        /// The execution-info editor depends only on the stages provider and none of the other
        /// captured data.
        /// </summary>
        public IModalEditor<ИнформацияОбИсполнении> CreateИИEditor()
        {
            return new ИИEditor(_этапыProvider);
        }

        /// <summary>
        /// A NewИИ item produces a fresh entity from _createNewИИ, and nothing here adds it to the
        /// collection. Otherwise the item's guid is matched against TmpGuid in the full collection.
        /// Single throws InvalidOperationException when there is no match or more than one, so
        /// TmpGuid must be unique and the item must come from the current collection.
        /// </summary>
        private ИнформацияОбИсполнении GetИИ(Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem информацияОбИсполненииComboItem)
        {
            if (информацияОбИсполненииComboItem.IsNew)
            {
                return _createNewИИ.Invoke();
            }
            return _getИнформацияОбИсполнении.Invoke()
                .Where(x => x.TmpGuid == информацияОбИсполненииComboItem.ИнформацияОбИсполненииGuid)
                .Single();
        }
    }
}
