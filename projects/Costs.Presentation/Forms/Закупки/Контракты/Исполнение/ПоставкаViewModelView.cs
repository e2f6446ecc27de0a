/*
 * Edits one delivery document of contract execution in a DevExpress form. Each field is an
 * IDataSource over an editor, and the ПоставкаViewModelPresenter created in the constructor works
 * on the document through these sources. The constructor wires things in a fixed order: designer
 * controls first, then data sources, the supplier bank-details combo, the attached-file adapter,
 * the collapsible groups and header totals, and last the presenter before the volumes list that
 * calls back into it. The chosen document type and two contract flags decide which sections are
 * visible; this is re-checked when the type changes and when the form is shown. The signing date
 * follows the document date until it is fixed, and attached files are loaded, converted and
 * fetched through the file service.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Mirivex.Clr.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНалоги;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНеустойки;
using Costs.Presentation.FormsCommonControls.ФайлControls;
using Costs.Presentation.Presenters.DataSources;
using Bars = DevExpress.XtraNavBar;
using Win = DevExpress.XtraEditors;
using RowViewModel = Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControl.RowViewModel;
using FileTypeViewModel = Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControl.FileTypeViewModel;
using Message = System.String;
using Ошибка = System.String;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// One form serves four view interfaces. Most members are plain IDataSource properties; the
    /// interface-specific ones are implemented explicitly near the end of the class.
    /// </summary>
    public class ПоставкаViewModelView : EditorView, IПоставкаViewModelView, IИИДокументViewModelView, IДокументОПоставкеView, IДокументОПоставкеMappingView
    {
        /// <summary>
        /// Backs the execution-information lookup that sits in the button panel. It is exposed only
        /// through the explicit IИИДокументViewModelView.ИнформацияОбИсполнении member.
        /// </summary>
        private readonly LookupEditDataSource<ИИComboItem> информацияОбИсполненииLookupControlDs;

        /// <summary>
        /// Holds the code string, not the tree element. Reads take the element's Код; writes
        /// resolve the code through GetТипДокумента.
        /// </summary>
        public IDataSource<string> КодТипаДокумента { get; private set; }
        public IDataSource<DateTime> Дата { get; private set; }
        public IDataSource<string> НомерДокумента { get; private set; }
        /// <summary>
        /// Not bound to any editor on this form; the delivered volumes travel per specification
        /// through ОбъемыПоСпецификациям.
        /// </summary>
        public IDataSource<string> ОбъемПоставленногоТовара { get; private set; }
        public IDataSource<DateTime?> ДатаПодписания { get; private set; }
        public IDataSource<string> ИнформацияОНенадлежащемИсполнении { get; private set; }
        public IDataSource<ИнформацияОбИсполнении> ИнфомрацияОбИсполнении { get; private set; }
        /// <summary>
        /// Created in the constructor over the file adapter, so reading it before construction
        /// finishes would return null.
        /// </summary>
        public IDataSource<ICollection<ПрикрепленныйФайлВПоставке>> Файлы { get { return файлыDataSource; } }
        /// <summary>
        /// The child controls own these collections; the view only forwards their data sources, so
        /// a value set here lands directly in the child control.
        /// </summary>
        public IDataSource<ICollection<ОбъемПоставленногоТовара>> ОбъемыПоСпецификациям { get { return объемПоставленногоТовараListControl.ОбъемыПоставленногоТовараDataSource; } }
        public IDataSource<ICollection<СуммаУменьшенияНаНалог>> СуммыУменьшенияНаНалог { get { return суммыУменьшенияНаНалогиGrid.DataSource; } }
        public IDataSource<ICollection<СуммаУменьшенияНаНеустойку>> СуммыУменьшенияНаНеустойку { get { return суммыУменьшенияНаНеустойкиGrid.DataSource; } }
        public IDataSource<string> Примечание { get; private set; }

        public IDataSource<long?> SID { get; private set; }
        /// <summary>
        /// Goes through реквизитыПоставщикаDs, which turns the Sid 0 placeholder into null in both
        /// directions.
        /// </summary>
        public IDataSource<long?> ПлатежныеРеквизитыПоставщикаSid { get { return реквизитыПоставщикаDs; } }
        public IDataSource<string> ExternalSid { get; private set; }

        /// <summary>
        /// Evaluated on every AdjustVisibilities call rather than cached, so the section follows
        /// the current contract flag each time visibility is recomputed.
        /// </summary>
        private readonly Func<bool> суммыБудутУменьшеныНаРазмерНалогов;
        private readonly Func<bool> удержаниеНеустоек;

        /// <summary>
        /// Wraps the tree combo and yields the selected element; AdjustVisibilities reads its
        /// ДокументОПриемке flag.
        /// </summary>
        private readonly ТипДокументаИсполненияDataSource _типДокументаИсполненияDs;
        /// <summary>
        /// Used only to map an incoming code back to a tree element; the tree itself comes from
        /// embedded data.
        /// </summary>
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияKонтрактаService;

        private readonly IFileService fileService;

        /// <summary>
        /// Reads and writes go straight to the file adapter's GetФайлы and SetФайлы; no copy of the
        /// list is kept here.
        /// </summary>
        private LambdaDataSource<ICollection<ПрикрепленныйФайлВПоставке>> файлыDataSource;

        private LambdaDataSource<long?> реквизитыПоставщикаDs;

        /// <summary>
        /// Converts between attached-file entities and list rows in both directions using the
        /// delegates built in the constructor.
        /// </summary>
        private ФайлListControlAdapter<ПрикрепленныйФайлВПоставке> файлListControlAdapter;
        /// <summary>
        /// Shared by the list's click bindings and by CreateFileFromView, so file loading and
        /// saving go through one loader over fileService.
        /// </summary>
        private ПрикрепленныйДокументFileLoader прикрепленныйДокументFileLoader;

        /// <summary>
        /// Created inside the constructor, after the data sources and before the volumes list,
        /// which needs it.
        /// </summary>
        internal ПоставкаViewModelPresenter Presenter;

        /// <summary>
        /// Most arguments are forwarded unchanged to the volumes list or the presenter. Two are
        /// called only once, during construction: getРеквизитыПоставщика and, through its Value,
        /// способЗакупкиDataSource.
        /// </summary>
        internal ПоставкаViewModelView(
            АвтовычисляемыеПоляCalculator автовычисляемыеПоляCalculator,
            IFileService fileService,
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииКонтрактаDataSource,
            IDataSource<СпособЗакупки> способЗакупкиDataSource,
            Func<Costs.Domain.Контракты.Контракт> контрактProvider,
            IDataSource<Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаProvider,
            Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
            Func<ICollection<ИнформацияОбИсполнении>> getИнформацияОбИсполнении,
            Func<IEnumerable<ДокументОПоставке>> getТолькоЧтоСозданныеПоставки,
            bool многоЭтапов,
            OkeiService okeiService,
            Func<bool> суммыБудутУменьшеныНаРазмерНалогов,
            Func<bool> удержаниеНеустоек,
            Func<IEnumerable< УниверсальныеПлатежныеРеквизитыВКонтракте>> getРеквизитыПоставщика,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            Func<IList<Страна>> всеСтраныProvider,
            Func<IList<ИИComboItem>> ииComboItemsProvider,
            Func<(ИнформацияОбИсполнении InfoForNewDocument, bool NewИсполнениеIsNeededByDefault)> getИИForNewDocument,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption) : base()
        {
            // Must run first, because every following line uses controls that this method creates.
            InitializeComponent();

            ConfigurationRegistry.Register(new FormSizeConfigurator(this));

            this.fileService = fileService;

            // Fixes the caption of the confirm button.
            this.OkCaption = OkButtonCaption.OK;

            this.суммыБудутУменьшеныНаРазмерНалогов = суммыБудутУменьшеныНаРазмерНалогов;
            this.удержаниеНеустоек = удержаниеНеустоек;

            // Only the volumes section starts expanded; the accordion sections all start
            // collapsed.
            layoutControlGroupОбъемПоставленныхТоваров.Expanded = true;
            layoutControlGroupДополнительно.Expanded = false;
            layoutControlGroupНалоги.Expanded = false;
            layoutControlGroupНеустойки.Expanded = false;
            layoutControlGroupФайлы.Expanded = false;

            // The law is read once at construction; later changes to the purchase method do not
            // affect the identifier row.
            _currentЗакон = способЗакупкиDataSource.Value?.Закон;

            // Lists the groups that take part in the accordion. The order has no effect, because
            // ExpandGroups collapses all the others regardless of order.
            groups.Add(layoutControlGroupНалоги);
            groups.Add(layoutControlGroupНеустойки);
            groups.Add(layoutControlGroupФайлы);
            groups.Add(layoutControlGroupДополнительно);

            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            // The type tree is built from the embedded reference data, while codes coming from the
            // entity are mapped back to elements through the contract service in GetТипДокумента.
            _типДокументаИсполненияDs = new ТипДокументаИсполненияDataSource(типДокументаИсполненияTreeComboControl, new ТипДокументаИсполненияTreeBuilder().GetTree(new EmbeddedDataReader().ReadТипДокументаИсполненияКонтракта()));
            КодТипаДокумента = new DataSourceAdapter<ТипДокументаИсполненияКонтракта, string>(_типДокументаИсполненияDs, x => x?.Код, x => GetТипДокумента(x));
            // Changing the document type re-evaluates which sections are visible.
            КодТипаДокумента.ValueChanged += delegate { AdjustVisibilities(); };
            // The nullable source is kept in a local so that the handler sees every change,
            // including the cleared state, before Дата wraps it.
            var датаDs = new DateTimeDataSource(dateEditДатаДокумента);
            датаDs.ValueChanged += ДатаДокумента_ValueChanged;
            // Дата is exposed as non-nullable, but the handler subscribes on the nullable source
            // so that it also sees the cleared state.
            Дата = датаDs.NotNull();
            НомерДокумента = new StringDataSource(номерДокументаTextEdit, allowNull: true);
            // Not bound to any editor on this form.
            ОбъемПоставленногоТовара = new DummyDataSource<string>();
            Примечание = new StringDataSource(примечаниеMemoEdit, allowNull: true);
            // Exposed as nullable, so the signing date can be empty, unlike the document date.
            ДатаПодписания = new DateTimeDataSource(dateEditДатаПодписания).Nullable();
            ИнформацияОНенадлежащемИсполнении = new StringDataSource(ИнформацияОНИMemoEdit, true);
            // Both editors share the same Leave handler, so leaving either one re-evaluates
            // whether the signing date is fixed.
            dateEditДатаПодписания.Leave += ДатаLeave;
            dateEditДатаДокумента.Leave += ДатаLeave;

            // Bound to a read-only text edit, so users can see the identifier but not type one.
            SID = new LongDataSource(sidTextEdit);

            // The getter and setter below turn the combo's selected item into a nullable Sid.
            реквизитыПоставщикаDs = new LambdaDataSource<long?>(GetПлатежныеРеквизитыSid, SetПлатежныеРеквизитыSid);
            // A placeholder item with Sid 0 is always first in the list; it stands for "no bank
            // details chosen". Supplier entries with Sid 0 are filtered out below so that only the
            // placeholder carries that value.
            comboBoxEditПлатежныеРеквизиты.Properties.Items.Add(new УниверсальныеПлатежныеРеквизитыВКонтракте() { Sid = 0 });
            // The supplier list is read once here; if the provider's content changes later, the
            // combo does not reload.
            comboBoxEditПлатежныеРеквизиты.Properties.Items.AddRange(getРеквизитыПоставщика().Where(x => x.Sid != 0).ToArray());
            // The item text and the edit-box text use the same rule: null shows empty, Sid 0 shows
            // "Не выбрано", anything else shows the account number. Keep the two handlers in step.
            comboBoxEditПлатежныеРеквизиты.Properties.CustomItemDisplayText += (s, e) =>
            {
                var реквизиты = e.Value as УниверсальныеПлатежныеРеквизитыВКонтракте;
                if (реквизиты == null)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                if (реквизиты.Sid == 0)
                {
                    e.DisplayText = "Не выбрано";
                    return;
                }

                e.DisplayText = реквизиты.НомерБанковскогоСчета;
            };

            comboBoxEditПлатежныеРеквизиты.Properties.CustomDisplayText += (s, e) =>
            {
                var реквизиты = e.Value as УниверсальныеПлатежныеРеквизитыВКонтракте;
                if (реквизиты == null)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                if (реквизиты.Sid == 0)
                {
                    e.DisplayText = "Не выбрано";
                    return;
                }

                e.DisplayText = реквизиты.НомерБанковскогоСчета;
            };

            // With no selection the empty edit value also shows "Не выбрано", matching the
            // placeholder's display text.
            comboBoxEditПлатежныеРеквизиты.Properties.NullText = "Не выбрано";
            comboBoxEditПлатежныеРеквизиты.Properties.NullValuePromptShowForEmptyValue = true;
            // Hides the text box, so the user can only pick an existing item, never type an
            // account number.
            comboBoxEditПлатежныеРеквизиты.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // Not bound to any editor on this form.
            ExternalSid = new DummyDataSource<string>();

            // Registers the volumes list with the configuration registry, as is done for the form
            // size above.
            ConfigurationRegistry.Register(объемПоставленногоТовараListControl);

            var файлBarControl = файлListBarControl;
            // The entity becomes the row's Tag (see CreateFileViewModel), which is why
            // retriveViewModel can cast the Tag straight back.
            var convert = new Func<ПрикрепленныйФайлВПоставке, Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControl.RowViewModel>(CreateFileViewModel);
            var createFile = new Func<(Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControl.RowViewModel RowViewModel, bool OnlyForValidation), ПрикрепленныйФайлВПоставке>(x => CreateFileFromView(x.RowViewModel, x.OnlyForValidation));
            var retriveViewModel = new Func<RowViewModel, ПрикрепленныйФайлВПоставке>(vm => (ПрикрепленныйФайлВПоставке)vm.Tag);

            // The final argument is an empty file entity whose attachment type is preset to
            // СчетФактура.
            файлListControlAdapter = new ФайлListControlAdapter<ПрикрепленныйФайлВПоставке>(
                файлBarControl,
                convert,
                createFile,
                retriveViewModel,
                UpdateFileFromViewModel,
                GetFileData,
                new ПрикрепленныйФайлВПоставке(null, "") { ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.СчетФактура });

            // Turns on the type column plus the save and view actions, all of which the designer
            // leaves off or unset.
            файлListBarControl.ТипColumnCaption = "Тип файла";
            файлListBarControl.ТипVisible = true;
            файлListBarControl.SaveFileVisible = true;
            файлListBarControl.ViewFileVisible = true;

            // Maps each attachment type to the sort or display order used by the file list; values
            // not listed get 0.
            файлListBarControl.Configure<ТипПрикрепленногоДокументаОбИсполнении>(типФайла =>
            {
                switch (типФайла)
                {
                    case ТипПрикрепленногоДокументаОбИсполнении.СчетФактура: return 1;
                    case ТипПрикрепленногоДокументаОбИсполнении.Накладная: return 2;
                    case ТипПрикрепленногоДокументаОбИсполнении.АктВыполненныхРабот: return 3;
                    case ТипПрикрепленногоДокументаОбИсполнении.ТоварнаяНакладная: return 4;
                    case ТипПрикрепленногоДокументаОбИсполнении.Прочее: return 5;
                    default: return 0;
                }
            });

            // Only groups added to the groups list take part in the accordion; the volumes group
            // is not in it and stays expanded independently.
            rootLayoutControl.GroupExpandChanged += (_, e) =>
            {
                if (_expanding)
                    return;

                ExpandGroups(groups, e.Group);
            };

            // Must come after the adapter is built, because the getter and setter are taken from
            // that instance.
            файлыDataSource = new LambdaDataSource<ICollection<ПрикрепленныйФайлВПоставке>>(файлListControlAdapter.GetФайлы, файлListControlAdapter.SetФайлы);

            // Totals in the group headers are kept current on every change of the grid values, in
            // addition to the refresh in OnShown.
            InitНалогиTitle();
            // Called here so the base titles capture the designer text before any total is
            // appended by the handlers below.
            InitНеустойкиTitle();
            суммыУменьшенияНаНалогиGrid.DataSource.ValueChanged += (_, __) => UpdateНалогиTitle();
            суммыУменьшенияНаНеустойкиGrid.DataSource.ValueChanged += (_, __) => UpdateНеустойкиTitle();

            // File size is checked for every purchase except a direct contract with a single
            // supplier.
            CheckFileSize = !ЕдинственныйПоставщикHelper.IsПрямойДоговор(способЗакупкиDataSource.Value, основаниеЗаключенияКонтрактаProvider.Value);

            // The presenter must exist before the volumes list is initialised, because the entity
            // provider lambda passed there dereferences Presenter when it is called.
            Presenter = new ПоставкаViewModelPresenter(getИИForNewDocument, this, многоЭтапов, getЭтапCaption);

            // The entity callback is evaluated lazily, each time the list asks for it, not here.
            объемПоставленногоТовараListControl.Init(
                автовычисляемыеПоляCalculator,
                спецификацииКонтрактаDataSource,
                способЗакупкиDataSource,
                контрактProvider,
                основаниеЗаключенияКонтрактаProvider,
                известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
                () => Presenter.GetEditedObject().Entity,
                getИнформацияОбИсполнении,
                getТолькоЧтоСозданныеПоставки,
                okeiService,
                всеСтраныProvider);

            прикрепленныйДокументFileLoader = new ПрикрепленныйДокументFileLoader(fileService);
            // Wires save and view clicks to the loader; saving uses saveFileDialog1 from the
            // designer.
            файлListControlAdapter.BindFileClicks(прикрепленныйДокументFileLoader, saveFileDialog1);

            _типДокументаИсполненияKонтрактаService = типДокументаИсполненияКонтрактаService;

            // Items come from ииComboItemsProvider; the three null arguments are passed through
            // unchanged.
            информацияОбИсполненииLookupControlDs = new LookupEditDataSource<ИИComboItem>(ииComboItemsProvider, информацияОбИсполненииLookupControl, null, null, null);


        }
        /// <summary>
        /// Forwards straight to the file list. The designer sets it to false and the constructor
        /// then sets it from the purchase method.
        /// </summary>
        public bool CheckFileSize { set => файлListBarControl.CheckFileSize = value; get => файлListBarControl.CheckFileSize; }

        /// <summary>
        /// The entity name for this editor is the fixed string "Поставка".
        /// </summary>
        protected override string EntityName { get { return "Поставка"; } }

        /// <summary>
        /// Whatever the service returns for the code, including an unknown one, is what the adapter
        /// hands to the tree data source.
        /// </summary>
        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияKонтрактаService.GetЭлемент(кодТипаДокумента);
        }

        private void SetПлатежныеРеквизитыSid(long? v)
        {
            // Null maps to 0, so setting null selects the Sid 0 placeholder rather than clearing
            // the combo.
            var sid = v.GetValueOrDefault();
            // A linear scan. Items that are not bank-details objects are skipped, and the first
            // item with a matching Sid is selected.
            foreach (var реквизиты in comboBoxEditПлатежныеРеквизиты.Properties.Items)
            {
                var c = реквизиты as УниверсальныеПлатежныеРеквизитыВКонтракте;
                if (c == null)
                    continue;

                if (c.Sid == sid)
                {
                    comboBoxEditПлатежныеРеквизиты.SelectedItem = c;
                    return;
                }
            }

            // No item's Sid matched (including null passed in as 0 when no placeholder exists), so
            // the selection is cleared; the combo then shows its NullText.
            comboBoxEditПлатежныеРеквизиты.SelectedItem = null;
        }

        /// <summary>
        /// Reads EditValue rather than SelectedItem, so it reflects the value the editor currently
        /// holds.
        /// </summary>
        private long? GetПлатежныеРеквизитыSid()
        {
            var реквизиты = comboBoxEditПлатежныеРеквизиты.EditValue as УниверсальныеПлатежныеРеквизитыВКонтракте;
            // Both "nothing selected" and the Sid 0 placeholder read back as null, so the data
            // source never reports 0 as a real Sid.
            var sid = реквизиты?.Sid ?? 0;
            if (sid == 0)
                return null;

            return sid;
        }

        /// <summary>
        /// Title bases are captured in the constructor, before the sums are appended, so the base holds
        /// the designer text only. Updating before init would print the title with an empty base.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            InitНалогиTitle();
            InitНеустойкиTitle();
            UpdateНалогиTitle();
            UpdateНеустойкиTitle();
            AdjustVisibilities();
        }

        /// <summary>
        /// Tax deductions, penalty deductions and supplier bank details are shown only for a
        /// document type marked ДокументОПриемке; the first two also need their contract flags to
        /// be true. With no type selected everything in this set is hidden.
        /// </summary>
        private void AdjustVisibilities()
        {
            // Reads the currently selected tree element; it is null when nothing is chosen.
            var typeDoc = _типДокументаИсполненияDs.Value;

            if (typeDoc?.ДокументОПриемке ?? false)
            {
                // Both flag functions are called here, so their current results decide visibility
                // each time this runs.
                layoutControlGroupНалоги.SetVisible(суммыБудутУменьшеныНаРазмерНалогов());
                layoutControlGroupНеустойки.SetVisible(удержаниеНеустоек());
                layoutControlItemПлатежныеРеквизиты.SetVisible(true);
            }
            else
            {
                layoutControlGroupНалоги.SetVisible(false);
                layoutControlGroupНеустойки.SetVisible(false);
                layoutControlItemПлатежныеРеквизиты.SetVisible(false);
            }

            // The identifier row shows only when a SID is loaded and the purchase method's law is
            // Закон94_ФЗ; a null law hides it.
            layoutControlItemSID.SetVisible(SID.Value.HasValue && _currentЗакон == Закон.ФЗ_94);
        }

        /// <summary>
        /// The ?? keeps the first captured text. Once the header reads "base   (500 р.)", a later
        /// call does not take that as the new base. Without this, each refresh would append another
        /// total.
        /// </summary>
        private void InitНалогиTitle()
        {
            _налогиTitleBase = _налогиTitleBase ?? layoutControlGroupНалоги.Text;
        }

        private void InitНеустойкиTitle()
        {
            _неустойкиTitleBase = _неустойкиTitleBase ?? layoutControlGroupНеустойки.Text;
        }

        /// <summary>
        /// The header reads as the base title plus the total, for example 1200 and 300.5 give "…
        /// (1500.5 р.)". Null rows count as 0 and an empty grid gives 0.
        /// </summary>
        private void UpdateНалогиTitle()
        {
            // Three spaces separate the base from the bracketed total, and the sum is printed with
            // the default formatting of the Сумма type.
            layoutControlGroupНалоги.Text = $"{_налогиTitleBase}   ({суммыУменьшенияНаНалогиGrid.DataSource.Value.Sum(x => x?.Сумма ?? 0)} р.)";
        }

        private void UpdateНеустойкиTitle()
        {
            layoutControlGroupНеустойки.Text = $"{_неустойкиTitleBase}   ({суммыУменьшенияНаНеустойкиGrid.DataSource.Value.Sum(x => x?.Сумма ?? 0)} р.)";
        }

        /// <summary>
        /// True only while ExpandGroups runs; the GroupExpandChanged handler checks it to ignore
        /// nested events.
        /// </summary>
        private bool _expanding;

        /// <summary>
        /// Holds only the four groups added in the constructor; the general-information group and
        /// the volumes group are not in it.
        /// </summary>
        private List<LayoutControlGroup> groups = new List<LayoutControlGroup>();

        /// <summary>
        /// Accordion behaviour: when group g has just been expanded, every other group in gs is
        /// collapsed. Collapsing g itself leaves the others alone.
        /// </summary>
        private void ExpandGroups(List<LayoutControlGroup> gs, LayoutGroup g)
        {
            // Collapsing the other groups raises GroupExpandChanged again; the flag makes the
            // handler ignore those nested events so they do not re-enter this method.
            _expanding = true;
            if (g.Expanded)
            {
                // ToList is needed because ForEach exists on List, not on the IEnumerable that
                // Except returns.
                gs.Except(new[] { g })
                    .ToList()
                    .ForEach(gr => gr.Expanded = false);
            }

            _expanding = false;
        }

        /// <summary>
        /// Starts as false, so a new form copies the document date into the signing date until a
        /// Leave with a signing value, or FixДатаПодписания(true), fixes it.
        /// </summary>
        private bool _датаПодписанияFixed;
        private string _налогиTitleBase;
        private string _неустойкиTitleBase;
        /// <summary>
        /// Compared with Закон.ФЗ_94 in AdjustVisibilities; it stays null when no purchase method
        /// is set.
        /// </summary>
        private Закон? _currentЗакон;

        /// <summary>
        /// On leaving either date editor the signing date counts as fixed whenever it holds a
        /// value, and as not fixed once it is empty. Clearing the signing date therefore lets it
        /// follow the document date again.
        /// </summary>
        private void ДатаLeave(object sender, EventArgs e)
        {
            FixДатаПодписания(dateEditДатаПодписания.EditValue != null);
        }

        /// <summary>
        /// Sets the same flag that ДатаLeave sets, so the next document-date change either copies
        /// into the signing date or leaves it alone.
        /// </summary>
        public void FixДатаПодписания(bool fix)
        {
            _датаПодписанияFixed = fix;
        }

        /// <summary>
        /// The signing date follows the document date until it is fixed. A cleared document date is
        /// ignored, so it never wipes the signing date.
        /// </summary>
        private void ДатаДокумента_ValueChanged(object sender, ValueEventArgs<DateTime?> e)
        {
            // The change event carries the nullable value, so a cleared editor arrives here as
            // null.
            if (e.ValueState.Value == null)
            {
                return;
            }
            if (!IsДатаПодписанияFixed())
            {
                // For example, with the flag false and an empty signing date, picking a document
                // date writes that same date into the signing-date editor.
                ДатаПодписания.Value = e.ValueState.Value;
            }
        }

        private bool IsДатаПодписанияFixed()
        {
            return _датаПодписанияFixed;
        }

        /// <summary>
        /// Copies only the description and type from the row; name, size and file data on the
        /// entity are left as they were.
        /// </summary>
        private void UpdateFileFromViewModel(ПрикрепленныйФайлВПоставке прикрепленныйФайлВПоставке, RowViewModel vm)
        {
            // A row with no type selected gets the enum value 0.
            var типФайла = (ТипПрикрепленногоДокументаОбИсполнении)(vm.Type?.Tag ?? 0);
            прикрепленныйФайлВПоставке.Description = vm.Description;
            прикрепленныйФайлВПоставке.ТипПрикрепленногоДокументаОбИсполнении = типФайла;
        }

        /// <summary>
        /// Builds a new entity from a row the user added. onlyForValidation is passed to the loader
        /// unchanged.
        /// </summary>
        private ПрикрепленныйФайлВПоставке CreateFileFromView(RowViewModel file, bool onlyForValidation)
        {
            var f = file;
            // The loader receives the chosen type as an int and returns the type to store; the
            // returned value, not the chosen one, ends up on the new file.
            var типФайла = (ТипПрикрепленногоДокументаОбИсполнении)(f.Type?.Tag ?? 0);
            // The type travels to the loader as its integer value and comes back as an integer,
            // which is cast to the enum below.
            var (атрибутыФайла, описание, типДокумента) = прикрепленныйДокументFileLoader.LoadFile(f.Path, f.Description, onlyForValidation, (int)типФайла);
            return new ПрикрепленныйФайлВПоставке(атрибутыФайла, описание) { ТипПрикрепленногоДокументаОбИсполнении = (ТипПрикрепленногоДокументаОбИсполнении)типДокумента };
        }

        /// <summary>
        /// The type caption comes from the enum value's GetDescription, and the entity itself is
        /// stored in Tag so the row can be mapped back.
        /// </summary>
        private RowViewModel CreateFileViewModel(ПрикрепленныйФайлВПоставке x)
        {
            return new RowViewModel
            {
                Description = x.Description,
                Name = x.Name,
                SizeBytes = x.Size,
                Type = new FileTypeViewModel
                {
                    Tag = x.ТипПрикрепленногоДокументаОбИсполнении,
                    Caption = x.ТипПрикрепленногоДокументаОбИсполнении.GetDescription(),
                },
                Tag = x
            };
        }

        /// <summary>
        /// Files without a stored hash return null, meaning there is no content to fetch from the
        /// service.
        /// </summary>
        private byte[] GetFileData(ПрикрепленныйФайлВПоставке f)
        {
            // A null FileInfo and an empty Hash both count as no stored content.
            if (string.IsNullOrEmpty(f.FileInfo?.Hash))
                return null;

            // Fetches content by the entity's owner type and Id rather than by hash.
            return fileService.GetFileByOwner(f.OwnerType, f.Id);
        }

        /// <summary>
        /// Forwards the interface's Load event to the form's own Load event so that subscribers of
        /// either receive the same notification.
        /// </summary>
        event EventHandler IДокументОПоставкеView.Load
        {
            // Adds and removes on the form's own Load event, so unsubscribing through the
            // interface removes the same delegate.
            add { Load += value; }
            remove { Load -= value; }
        }

        /// <summary>
        /// The form itself is also the document view that the presenter interface asks for.
        /// </summary>
        IДокументОПоставкеView IПоставкаViewModelView.ДокументОПоставкеView => this;
        /// <summary>
        /// Returns the lookup data source built at the end of the constructor, so it is null if
        /// read earlier.
        /// </summary>
        IDataSource<ИИComboItem> IИИДокументViewModelView.ИнформацияОбИсполнении => информацияОбИсполненииLookupControlDs;

        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Note which item hosts which grid:
        /// layoutControlItemСуммыУменьшенияНаНалоги holds the tax grid, and
        /// layoutControlItemСуммыУменьшенияНаНалогиGrid holds the penalty grid inside the penalties
        /// group.
        /// </summary>
        private void InitializeComponent()
        {
            this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.dateEditДатаДокумента = new DevExpress.XtraEditors.DateEdit();
            this.dateEditДатаПодписания = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEditПлатежныеРеквизиты = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sidTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ИнформацияОНИMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.номерДокументаTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.примечаниеMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemДатаПодписания = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemДатаДокумента = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupОбъемПоставленныхТоваров = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItemОбъем = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupДополнительно = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПлатежныеРеквизиты = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupНалоги = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupНеустойки = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupФайлы = new DevExpress.XtraLayout.LayoutControlGroup();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.суммыУменьшенияНаНеустойкиGrid = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНеустойки.СуммыУменьшенияНаНеустойкиGrid();
            this.суммыУменьшенияНаНалогиGrid = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНалоги.СуммыУменьшенияНаНалогиGrid();
            this.файлListBarControl = new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl();
            this.типДокументаИсполненияTreeComboControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ТипДокументаИсполненияTreeComboControl();
            this.объемПоставленногоТовараListControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОбъемПоставленногоТовараListControl();
            this.типДокументаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСуммыУменьшенияНаНалоги = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.информацияОбИсполненииLookupControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ИИLookupControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
            this.rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаДокумента.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаДокумента.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПодписания.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПодписания.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПлатежныеРеквизиты.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sidTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ИнформацияОНИMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаПодписания)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаДокумента)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбъемПоставленныхТоваров)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemОбъем)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДополнительно)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПлатежныеРеквизиты)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНалоги)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНеустойки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupФайлы)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.типДокументаLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммыУменьшенияНаНалоги)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммыУменьшенияНаНалогиGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.информацияОбИсполненииLookupControl);
            this.buttonPanel.Location = new System.Drawing.Point(0, 820);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPanel.Size = new System.Drawing.Size(954, 45);
            this.buttonPanel.TabIndex = 0;
            this.buttonPanel.Controls.SetChildIndex(this.информацияОбИсполненииLookupControl, 0);
            // 
            // rootLayoutControl
            // 
            this.rootLayoutControl.AllowCustomization = false;
            this.rootLayoutControl.Controls.Add(this.dateEditДатаДокумента);
            this.rootLayoutControl.Controls.Add(this.dateEditДатаПодписания);
            this.rootLayoutControl.Controls.Add(this.comboBoxEditПлатежныеРеквизиты);
            this.rootLayoutControl.Controls.Add(this.суммыУменьшенияНаНеустойкиGrid);
            this.rootLayoutControl.Controls.Add(this.суммыУменьшенияНаНалогиGrid);
            this.rootLayoutControl.Controls.Add(this.файлListBarControl);
            this.rootLayoutControl.Controls.Add(this.sidTextEdit);
            this.rootLayoutControl.Controls.Add(this.типДокументаИсполненияTreeComboControl);
            this.rootLayoutControl.Controls.Add(this.ИнформацияОНИMemoEdit);
            this.rootLayoutControl.Controls.Add(this.объемПоставленногоТовараListControl);
            this.rootLayoutControl.Controls.Add(this.номерДокументаTextEdit);
            this.rootLayoutControl.Controls.Add(this.примечаниеMemoEdit);
            this.rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControl.Name = "rootLayoutControl";
            this.rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(224, 162, 544, 543);
            this.rootLayoutControl.OptionsView.DrawItemBorders = true;
            this.rootLayoutControl.Root = this.layoutControlGroup1;
            this.rootLayoutControl.Size = new System.Drawing.Size(954, 820);
            this.rootLayoutControl.TabIndex = 0;
            this.rootLayoutControl.Text = "layoutControl1";
            // 
            // dateEditДатаДокумента
            // 
            this.dateEditДатаДокумента.EditValue = null;
            this.dateEditДатаДокумента.Location = new System.Drawing.Point(110, 63);
            this.dateEditДатаДокумента.Name = "dateEditДатаДокумента";
            this.dateEditДатаДокумента.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаДокумента.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаДокумента.Size = new System.Drawing.Size(213, 20);
            this.dateEditДатаДокумента.StyleController = this.rootLayoutControl;
            this.dateEditДатаДокумента.TabIndex = 16;
            // 
            // dateEditДатаПодписания
            // 
            this.dateEditДатаПодписания.EditValue = null;
            this.dateEditДатаПодписания.Location = new System.Drawing.Point(439, 63);
            this.dateEditДатаПодписания.Name = "dateEditДатаПодписания";
            this.dateEditДатаПодписания.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаПодписания.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаПодписания.Size = new System.Drawing.Size(189, 20);
            this.dateEditДатаПодписания.StyleController = this.rootLayoutControl;
            this.dateEditДатаПодписания.TabIndex = 15;
            // 
            // comboBoxEditПлатежныеРеквизиты
            // 
            this.comboBoxEditПлатежныеРеквизиты.Location = new System.Drawing.Point(21, 786);
            this.comboBoxEditПлатежныеРеквизиты.Name = "comboBoxEditПлатежныеРеквизиты";
            this.comboBoxEditПлатежныеРеквизиты.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditПлатежныеРеквизиты.Size = new System.Drawing.Size(912, 20);
            this.comboBoxEditПлатежныеРеквизиты.StyleController = this.rootLayoutControl;
            this.comboBoxEditПлатежныеРеквизиты.TabIndex = 14;
            // 
            // sidTextEdit
            // 
            this.sidTextEdit.Location = new System.Drawing.Point(737, 63);
            this.sidTextEdit.Name = "sidTextEdit";
            this.sidTextEdit.Properties.ReadOnly = true;
            this.sidTextEdit.Size = new System.Drawing.Size(196, 20);
            this.sidTextEdit.StyleController = this.rootLayoutControl;
            this.sidTextEdit.TabIndex = 10;
            // 
            // ИнформацияОНИMemoEdit
            // 
            this.ИнформацияОНИMemoEdit.Location = new System.Drawing.Point(21, 638);
            this.ИнформацияОНИMemoEdit.Name = "ИнформацияОНИMemoEdit";
            this.ИнформацияОНИMemoEdit.Size = new System.Drawing.Size(912, 41);
            this.ИнформацияОНИMemoEdit.StyleController = this.rootLayoutControl;
            this.ИнформацияОНИMemoEdit.TabIndex = 7;
            // 
            // номерДокументаTextEdit
            // 
            this.номерДокументаTextEdit.Location = new System.Drawing.Point(691, 39);
            this.номерДокументаTextEdit.Name = "номерДокументаTextEdit";
            this.номерДокументаTextEdit.Size = new System.Drawing.Size(242, 20);
            this.номерДокументаTextEdit.StyleController = this.rootLayoutControl;
            this.номерДокументаTextEdit.TabIndex = 2;
            // 
            // примечаниеMemoEdit
            // 
            this.примечаниеMemoEdit.Location = new System.Drawing.Point(21, 711);
            this.примечаниеMemoEdit.Name = "примечаниеMemoEdit";
            this.примечаниеMemoEdit.Size = new System.Drawing.Size(912, 45);
            this.примечаниеMemoEdit.StyleController = this.rootLayoutControl;
            this.примечаниеMemoEdit.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroupОбъемПоставленныхТоваров,
            this.layoutControlGroupДополнительно,
            this.layoutControlGroupНалоги,
            this.layoutControlGroupНеустойки,
            this.layoutControlGroupФайлы});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(954, 820);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.CustomizationFormText = "Общая информация";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.типДокументаLayoutControlItem,
            this.layoutControlItem3,
            this.layoutControlItemSID,
            this.layoutControlItemДатаПодписания,
            this.layoutControlItemДатаДокумента});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(940, 90);
            this.layoutControlGroup2.Text = "Общая информация";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.номерДокументаTextEdit;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem3.CustomizationFormText = "Номер документа:";
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(611, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Номер";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem3.TextToControlDistance = 10;
            this.layoutControlItem3.TrimClientAreaToControl = false;
            // 
            // layoutControlItemSID
            // 
            this.layoutControlItemSID.Control = this.sidTextEdit;
            this.layoutControlItemSID.Location = new System.Drawing.Point(611, 24);
            this.layoutControlItemSID.Name = "layoutControlItemSID";
            this.layoutControlItemSID.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemSID.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItemSID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSID.Text = "Идентификатор";
            this.layoutControlItemSID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemSID.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemSID.TextSize = new System.Drawing.Size(82, 13);
            this.layoutControlItemSID.TextToControlDistance = 5;
            // 
            // layoutControlItemДатаПодписания
            // 
            this.layoutControlItemДатаПодписания.Control = this.dateEditДатаПодписания;
            this.layoutControlItemДатаПодписания.Location = new System.Drawing.Point(306, 24);
            this.layoutControlItemДатаПодписания.Name = "layoutControlItemДатаПодписания";
            this.layoutControlItemДатаПодписания.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemДатаПодписания.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItemДатаПодписания.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemДатаПодписания.Text = "Дата подписания";
            this.layoutControlItemДатаПодписания.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemДатаПодписания.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItemДатаПодписания.TextToControlDistance = 5;
            // 
            // layoutControlItemДатаДокумента
            // 
            this.layoutControlItemДатаДокумента.Control = this.dateEditДатаДокумента;
            this.layoutControlItemДатаДокумента.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemДатаДокумента.Name = "layoutControlItemДатаДокумента";
            this.layoutControlItemДатаДокумента.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItemДатаДокумента.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemДатаДокумента.Text = "Дата документа";
            this.layoutControlItemДатаДокумента.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemДатаДокумента.TextSize = new System.Drawing.Size(84, 13);
            this.layoutControlItemДатаДокумента.TextToControlDistance = 5;
            // 
            // layoutControlGroupОбъемПоставленныхТоваров
            // 
            this.layoutControlGroupОбъемПоставленныхТоваров.AllowCustomizeChildren = false;
            this.layoutControlGroupОбъемПоставленныхТоваров.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupОбъемПоставленныхТоваров.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupОбъемПоставленныхТоваров.CustomizationFormText = "Объем поставленных товаров";
            this.layoutControlGroupОбъемПоставленныхТоваров.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItemОбъем});
            this.layoutControlGroupОбъемПоставленныхТоваров.Location = new System.Drawing.Point(0, 90);
            this.layoutControlGroupОбъемПоставленныхТоваров.Name = "layoutControlGroupОбъемПоставленныхТоваров";
            this.layoutControlGroupОбъемПоставленныхТоваров.Size = new System.Drawing.Size(940, 259);
            this.layoutControlGroupОбъемПоставленныхТоваров.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlGroupОбъемПоставленныхТоваров.Text = "Объем поставленных товаров";
            // 
            // emptySpaceItemОбъем
            // 
            this.emptySpaceItemОбъем.AllowHotTrack = false;
            this.emptySpaceItemОбъем.CustomizationFormText = "emptySpaceItemОбъем";
            this.emptySpaceItemОбъем.Location = new System.Drawing.Point(0, 204);
            this.emptySpaceItemОбъем.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItemОбъем.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItemОбъем.Name = "emptySpaceItemОбъем";
            this.emptySpaceItemОбъем.Size = new System.Drawing.Size(916, 5);
            this.emptySpaceItemОбъем.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.emptySpaceItemОбъем.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupДополнительно
            // 
            this.layoutControlGroupДополнительно.AllowCustomizeChildren = false;
            this.layoutControlGroupДополнительно.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupДополнительно.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupДополнительно.ExpandButtonVisible = true;
            this.layoutControlGroupДополнительно.ExpandOnDoubleClick = true;
            this.layoutControlGroupДополнительно.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItemПлатежныеРеквизиты});
            this.layoutControlGroupДополнительно.Location = new System.Drawing.Point(0, 581);
            this.layoutControlGroupДополнительно.Name = "layoutControlGroupДополнительно";
            this.layoutControlGroupДополнительно.Size = new System.Drawing.Size(940, 232);
            this.layoutControlGroupДополнительно.Text = "Дополнительно";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.layoutControlItem5.Control = this.ИнформацияОНИMemoEdit;
            this.layoutControlItem5.FillControlToClientArea = false;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(916, 63);
            this.layoutControlItem5.Text = "Информация о ненадлежащем исполнении";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(215, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.примечаниеMemoEdit;
            this.layoutControlItem2.CustomizationFormText = "Примечание:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 63);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(916, 77);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem2.Text = "Примечание";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(165, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItemПлатежныеРеквизиты
            // 
            this.layoutControlItemПлатежныеРеквизиты.Control = this.comboBoxEditПлатежныеРеквизиты;
            this.layoutControlItemПлатежныеРеквизиты.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItemПлатежныеРеквизиты.Name = "layoutControlItemПлатежныеРеквизиты";
            this.layoutControlItemПлатежныеРеквизиты.ShowInCustomizationForm = false;
            this.layoutControlItemПлатежныеРеквизиты.Size = new System.Drawing.Size(916, 50);
            this.layoutControlItemПлатежныеРеквизиты.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemПлатежныеРеквизиты.Text = "Платежные реквизиты поставщика";
            this.layoutControlItemПлатежныеРеквизиты.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПлатежныеРеквизиты.TextSize = new System.Drawing.Size(182, 13);
            // 
            // layoutControlGroupНалоги
            // 
            this.layoutControlGroupНалоги.AllowCustomizeChildren = false;
            this.layoutControlGroupНалоги.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupНалоги.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupНалоги.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupНалоги.ExpandButtonVisible = true;
            this.layoutControlGroupНалоги.ExpandOnDoubleClick = true;
            this.layoutControlGroupНалоги.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemСуммыУменьшенияНаНалоги});
            this.layoutControlGroupНалоги.Location = new System.Drawing.Point(0, 426);
            this.layoutControlGroupНалоги.Name = "layoutControlGroupНалоги";
            this.layoutControlGroupНалоги.Size = new System.Drawing.Size(940, 77);
            this.layoutControlGroupНалоги.Text = "Суммы налогов и сборов,  на которые будет уменьшена сумма оплаты поставщику";
            // 
            // layoutControlGroupНеустойки
            // 
            this.layoutControlGroupНеустойки.AllowCustomizeChildren = false;
            this.layoutControlGroupНеустойки.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupНеустойки.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupНеустойки.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupНеустойки.ExpandButtonVisible = true;
            this.layoutControlGroupНеустойки.ExpandOnDoubleClick = true;
            this.layoutControlGroupНеустойки.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid});
            this.layoutControlGroupНеустойки.Location = new System.Drawing.Point(0, 503);
            this.layoutControlGroupНеустойки.Name = "layoutControlGroupНеустойки";
            this.layoutControlGroupНеустойки.Size = new System.Drawing.Size(940, 78);
            this.layoutControlGroupНеустойки.Text = "Суммы неустоек (штрафов, пеней) , которые будут удержаны из суммы, подлежащей оплате поставщику";
            // 
            // layoutControlGroupФайлы
            // 
            this.layoutControlGroupФайлы.AllowCustomizeChildren = false;
            this.layoutControlGroupФайлы.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupФайлы.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupФайлы.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupФайлы.ExpandButtonVisible = true;
            this.layoutControlGroupФайлы.ExpandOnDoubleClick = true;
            this.layoutControlGroupФайлы.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroupФайлы.Location = new System.Drawing.Point(0, 349);
            this.layoutControlGroupФайлы.Name = "layoutControlGroupФайлы";
            this.layoutControlGroupФайлы.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupФайлы.Size = new System.Drawing.Size(940, 77);
            this.layoutControlGroupФайлы.Text = "Прикрепленные файлы";
            // 
            // суммыУменьшенияНаНеустойкиGrid
            // 
            this.суммыУменьшенияНаНеустойкиGrid.Location = new System.Drawing.Point(21, 542);
            this.суммыУменьшенияНаНеустойкиGrid.Name = "суммыУменьшенияНаНеустойкиGrid";
            this.суммыУменьшенияНаНеустойкиGrid.Size = new System.Drawing.Size(912, 32);
            this.суммыУменьшенияНаНеустойкиGrid.TabIndex = 13;
            // 
            // суммыУменьшенияНаНалогиGrid
            // 
            this.суммыУменьшенияНаНалогиGrid.Location = new System.Drawing.Point(21, 465);
            this.суммыУменьшенияНаНалогиGrid.Name = "суммыУменьшенияНаНалогиGrid";
            this.суммыУменьшенияНаНалогиGrid.Size = new System.Drawing.Size(912, 31);
            this.суммыУменьшенияНаНалогиGrid.TabIndex = 12;
            // 
            // файлListBarControl
            // 
            this.файлListBarControl.CheckFileSize = false;
            this.файлListBarControl.FileTypes = null;
            this.файлListBarControl.Location = new System.Drawing.Point(10, 377);
            this.файлListBarControl.Name = "файлListBarControl";
            this.файлListBarControl.Size = new System.Drawing.Size(934, 53);
            this.файлListBarControl.TabIndex = 11;
            this.файлListBarControl.ТипColumnCaption = null;
            this.файлListBarControl.ТипVisible = false;
            // 
            // типДокументаИсполненияTreeComboControl
            // 
            this.типДокументаИсполненияTreeComboControl.CanSelectParents = false;
            this.типДокументаИсполненияTreeComboControl.Location = new System.Drawing.Point(110, 39);
            this.типДокументаИсполненияTreeComboControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.типДокументаИсполненияTreeComboControl.Name = "типДокументаИсполненияTreeComboControl";
            this.типДокументаИсполненияTreeComboControl.NodeEqualityComparer = null;
            this.типДокументаИсполненияTreeComboControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.типДокументаИсполненияTreeComboControl.SelectedValue = null;
            this.типДокументаИсполненияTreeComboControl.Size = new System.Drawing.Size(518, 20);
            this.типДокументаИсполненияTreeComboControl.TabIndex = 9;
            this.типДокументаИсполненияTreeComboControl.TreeNodesEmbedder = null;
            // 
            // объемПоставленногоТовараListControl
            // 
            this.объемПоставленногоТовараListControl.AddActionSupported = true;
            this.объемПоставленногоТовараListControl.AddCopyActionSupported = true;
            this.объемПоставленногоТовараListControl.AllowRowsReorder = false;
            this.объемПоставленногоТовараListControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.объемПоставленногоТовараListControl.DeleteActionSupported = true;
            this.объемПоставленногоТовараListControl.Location = new System.Drawing.Point(21, 137);
            this.объемПоставленногоТовараListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.объемПоставленногоТовараListControl.MinimumSize = new System.Drawing.Size(303, 200);
            this.объемПоставленногоТовараListControl.Name = "объемПоставленногоТовараListControl";
            this.объемПоставленногоТовараListControl.OpenActionSupported = true;
            this.объемПоставленногоТовараListControl.Size = new System.Drawing.Size(912, 200);
            this.объемПоставленногоТовараListControl.TabIndex = 4;
            this.объемПоставленногоТовараListControl.УсловноеФорматированиеVisible = false;
            // 
            // типДокументаLayoutControlItem
            // 
            this.типДокументаLayoutControlItem.Control = this.типДокументаИсполненияTreeComboControl;
            this.типДокументаLayoutControlItem.FillControlToClientArea = false;
            this.типДокументаLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.типДокументаLayoutControlItem.Name = "типДокументаLayoutControlItem";
            this.типДокументаLayoutControlItem.Size = new System.Drawing.Size(611, 24);
            this.типДокументаLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.типДокументаLayoutControlItem.Text = "Тип документа";
            this.типДокументаLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.типДокументаLayoutControlItem.TextSize = new System.Drawing.Size(76, 13);
            this.типДокументаLayoutControlItem.TextToControlDistance = 13;
            this.типДокументаLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.объемПоставленногоТовараListControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(916, 204);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemСуммыУменьшенияНаНалоги
            // 
            this.layoutControlItemСуммыУменьшенияНаНалоги.Control = this.суммыУменьшенияНаНалогиGrid;
            this.layoutControlItemСуммыУменьшенияНаНалоги.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemСуммыУменьшенияНаНалоги.Name = "layoutControlItemСуммыУменьшенияНаНалоги";
            this.layoutControlItemСуммыУменьшенияНаНалоги.Size = new System.Drawing.Size(916, 35);
            this.layoutControlItemСуммыУменьшенияНаНалоги.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСуммыУменьшенияНаНалоги.TextVisible = false;
            // 
            // layoutControlItemСуммыУменьшенияНаНалогиGrid
            // 
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid.Control = this.суммыУменьшенияНаНеустойкиGrid;
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid.Name = "layoutControlItemСуммыУменьшенияНаНалогиGrid";
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid.Size = new System.Drawing.Size(916, 36);
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСуммыУменьшенияНаНалогиGrid.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.файлListBarControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(934, 53);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // информацияОбИсполненииLookupControl
            // 
            this.информацияОбИсполненииLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.информацияОбИсполненииLookupControl.DisplayChooseButton = false;
            this.информацияОбИсполненииLookupControl.Location = new System.Drawing.Point(9, 12);
            this.информацияОбИсполненииLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.информацияОбИсполненииLookupControl.MaximumSize = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.MinimumSize = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.Name = "информацияОбИсполненииLookupControl";
            this.информацияОбИсполненииLookupControl.SelectedItem = null;
            this.информацияОбИсполненииLookupControl.ShowToolTips = false;
            this.информацияОбИсполненииLookupControl.Size = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.SupressChangeEventOnAssign = false;
            this.информацияОбИсполненииLookupControl.SupressRedundantEventOnSelect = false;
            this.информацияОбИсполненииLookupControl.TabIndex = 1;
            this.информацияОбИсполненииLookupControl.ToolTipController = null;
            // 
            // ПоставкаViewModelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 865);
            this.Controls.Add(this.rootLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(808, 676);
            this.Name = "ПоставкаViewModelView";
            this.OKVisible = true;
            this.Text = "Поставка";
            this.Title = "Поставка";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.rootLayoutControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
            this.rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаДокумента.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаДокумента.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПодписания.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПодписания.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПлатежныеРеквизиты.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sidTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ИнформацияОНИMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаПодписания)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаДокумента)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбъемПоставленныхТоваров)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemОбъем)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДополнительно)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПлатежныеРеквизиты)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНалоги)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНеустойки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupФайлы)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.типДокументаLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммыУменьшенияНаНалоги)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммыУменьшенияНаНалогиGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Null unless created elsewhere; Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MemoEdit примечаниеMemoEdit;
        private DevExpress.XtraEditors.TextEdit номерДокументаTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОбъемПоставленныхТоваров;
        private ОбъемПоставленногоТовараListControl объемПоставленногоТовараListControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemОбъем;
        private DevExpress.XtraEditors.MemoEdit ИнформацияОНИMemoEdit;
        private ТипДокументаИсполненияTreeComboControl типДокументаИсполненияTreeComboControl;
        private DevExpress.XtraLayout.LayoutControlItem типДокументаLayoutControlItem;
        /// <summary>
        /// Read-only in the designer; shown only when AdjustVisibilities lets the identifier row
        /// appear.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit sidTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupФайлы;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupДополнительно;
        private Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl файлListBarControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Passed to the file adapter in the constructor for saving attached files to disk.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Placed in the button panel, not in the layout control, with a fixed width of 360 pixels.
        /// </summary>
        private ИИLookupControl информацияОбИсполненииLookupControl;
        private Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНалоги.СуммыУменьшенияНаНалогиGrid суммыУменьшенияНаНалогиGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСуммыУменьшенияНаНалоги;
        private Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНеустойки.СуммыУменьшенияНаНеустойкиGrid суммыУменьшенияНаНеустойкиGrid;
        /// <summary>
        /// Despite its name, this item hosts the penalty grid in the penalties group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСуммыУменьшенияНаНалогиGrid;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupНалоги;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupНеустойки;
        /// <summary>
        /// Filled in the constructor, starting with the Sid 0 placeholder followed by the supplier
        /// entries.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditПлатежныеРеквизиты;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПлатежныеРеквизиты;
        private DevExpress.XtraEditors.DateEdit dateEditДатаДокумента;
        private DevExpress.XtraEditors.DateEdit dateEditДатаПодписания;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДатаПодписания;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДатаДокумента;
    }
}
