/*
 * A Windows Forms editor for one customer organisation record. Each on-screen control (text boxes,
 * classifier pickers, grids, check boxes, certificate lookups) is wrapped in a data-source object
 * and exposed as a property of the view interfaces this class implements, so callers read and
 * write values only through those properties. Field rules, such as trimming, not-null, digit-count
 * patterns and the ОКАТО code check, are attached to those data sources in the constructor. The
 * constructor builds every wrapper, then runs InitActions, PrepareБюджетыЗаказчика and Init(ui),
 * and only then creates the specialised-organisation lookup. That lookup and its enabling check
 * box share state and are kept in step by two event handlers and
 * UpdateСпециализированнуюОрганизацию.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.LuceneSearch;
using Costs.Models;
using Costs.NetUtils;
using Costs.Presentation.Extensions;
using Costs.Presentation.НсиServices;
using Costs.Presentation.Отчеты;
using Costs.Presentation.Presenters;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View;
using Costs.Statistic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel.NPOI;
using Mirivex.Helpers;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors {
    public partial class ЗаказчикEditView : EditorView, IЗаказчикEditView, IЗаказчикMappingView, IЗаказчикCredentialsMappingView, IКонтактноеЛицоView, IУполномоченныйОрганMappingView {
        /// <summary>
        /// Filled in the constructor with one page for each of five ЗаказчикEditViewTab values, so
        /// a tab can be picked by enum value instead of by control field.
        /// </summary>
        readonly IDictionary<ЗаказчикEditViewTab, XtraTabPage> tabMapping;

        /// <summary>
        /// Assigned only near the end of the constructor, after Init(ui). Any code that runs before
        /// that point sees null here, and so does the СпециализированнаяОрганизация property.
        /// </summary>
        LookupEditDataSource<Costs.Domain.Заказчик> _специализированнаяОрганизацияLookupEditDataSource;
        /// <summary>
        /// The constructor body does not assign this field itself; БюджетыЗаказчика simply returns
        /// whatever value it holds.
        /// </summary>
        DataSourceWrapper<IList<БюджетЗаказчика>> бюджетыЗаказчикаWrapper;
        private ТипОрганизацииНсиService типОрганизацииНсиService;
        private ОкатоНсиService окатоНсиService;
        private ОкфсНсиService окфсНсиService;
        private ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаСправочникLookupService;

        private IContainer components;
        private System.Windows.Forms.TextBox наименованиеTextBox;
        private System.Windows.Forms.TextBox иннTextBox;
        private System.Windows.Forms.TextBox руководительTextBox;
        private System.Windows.Forms.TextBox октмоTextBox;
        private System.Windows.Forms.TextBox кппTextBox;
        private System.Windows.Forms.TextBox реестровыйНомерTextBox;
        private System.Windows.Forms.TextBox публичноПравовоеОбразованиеTextBox;
        private System.Windows.Forms.TextBox окпоTextBox;
        private XtraTabControl информацияОбОрганизацииTabControl;
        private XtraTabPage информацияОбОрганизацииTabPage;
        private XtraTabPage контактнаяИнформацияTabPage;
        private System.Windows.Forms.TextBox SurnameBox;
        private System.Windows.Forms.TextBox EmailBox;
        private System.Windows.Forms.TextBox FaxBox;
        private System.Windows.Forms.TextBox ContactPhoneBox;
        private System.Windows.Forms.TextBox MiddleNameBox;
        private System.Windows.Forms.TextBox NameBox;
        private System.Windows.Forms.TextBox контактнаяИнформацияДополнительноTextBox;
        private System.Windows.Forms.TextBox адресTextBox;
        private System.Windows.Forms.Label label23;
        private SimpleButton searchButton;
        private XtraTabPage сгозTabPage;
        private EditableDXGridView объемЗакупокПоГодамdxGridView;
        private CheckEdit checkBox5PercentRestriction;
        private DateTimeControl датаПостановкиНаУчетDate;
        private КлассификаторSelectSingleControl оргПравоваяФормаSelectSingleControl;
        private XtraTabPage бюджетыTabPage;
        private EditableDXGridView бюджетыЗаказчикаGridView;
        private DefaultToolTipController defaultToolTipController;
        private XtraTabPage оосTabPage;
        private TextEdit loginFz44TextBox;
        private TextEdit passwordFz44TextBox;
        private TextEdit passwordFz223TextBox;
        private TextEdit loginFz223TextBox;
        private HyperlinkLabelControl Password223Link;
        private LayoutControlItem layoutControlItem11;
        private DXLookupControlЗаказчик lcОрганизация;
        private System.Windows.Forms.TextBox огрнTextBox;
        private System.Windows.Forms.TextBox икоTextBox;
        private ComboBoxEdit cbРоль;
        private System.Windows.Forms.TextBox ИКУtextBox;
        private КлассификаторSelectSingleControl классификаторSelectSingleControlОКАТО;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private HintButton hintButtonКодСПЗ;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem14;
        private HintButton hintButtonИКО;
        private HintButton hintButtonИКУ;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private System.Windows.Forms.ComboBox УровеньОрганизацииComboBox;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem УровеньОрганизацииlayoutControlItem;
        private КлассификаторSelectSingleControl классификаторSelectSingleControlТипОрганизации;
        private LayoutControlItem layoutControlItem22;
        private HyperlinkLabelControl PasswordManualLink;
        private PanelControl panelControl1;
        private LayoutControl layoutControl3;
        private LayoutControlGroup layoutControlGroup3;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem30;
        private LayoutControlItem layoutControlItem31;
        private LookupWithoutComboControl certificateFz223Lookup;
        private LookupWithoutComboControl certificateFz44Lookup;
        private LayoutControlItem layoutControlItem32;
        private LayoutControlItem layoutControlItem26;
        private PanelControl panelControl2;
        private LayoutControlGroup layoutControlGroup7;
        private PanelControl panelControl3;
        private LayoutControl layoutControl4;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlGroup layoutControlGroup9;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem35;
        private LayoutControlItem layoutControlItem36;
        private LayoutControlItem layoutControlItem37;
        private LayoutControlItem layoutControlItem38;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem29;
        private PanelControl panelControl4;
        private LayoutControl layoutControl5;
        private LabelControl labelControl4;
        private LayoutControlGroup layoutControlGroup10;
        private LayoutControlGroup layoutControlGroup11;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem41;
        private PanelControl panelControl5;
        private LayoutControl layoutControl6;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlGroup layoutControlGroup14;
        private LayoutControlGroup layoutControlGroup13;
        private LayoutControlItem layoutControlItem42;
        private LayoutControlItem layoutControlItem43;
        private КлассификаторSelectSingleControl классификаторSelectSingleControlОКФС;
        private LayoutControlItem layoutControlItem45;
        private SpinEdit spinEditЧасоваяЗона;
        private LayoutControlItem layoutControlItem47;
        private System.Windows.Forms.TextBox textBoxОКТМО_ППО;
        private LayoutControlItem layoutControlItem44;
        private HintButton hintButtonОКТМО_ППО;
        private LayoutControlItem layoutControlItem46;
        private DXLookupControlЗаказчик dxLookupControlСпециализированнаяОрганизация;
        private LayoutControlItem layoutControlItemСпециализированнаяОрганизация;
        private CheckEdit checkEditЗадатьСпециализированнуюОрганизацию;
        private LayoutControlItem layoutControlItem49;
        private CheckEdit checkEditЕстьСчета80и90;
        private LayoutControlItem layoutControlItem48;

        /// <summary>
        /// Subscriptions go straight onto searchButton.Click, so this event keeps no invocation
        /// list of its own and fires whenever the button is clicked.
        /// </summary>
        public event EventHandler SearchClick {
            add { searchButton.Click += value; }
            remove { searchButton.Click -= value; }
        }

        /// <summary>
        /// Each of these events starts with an empty delegate, so raising it needs no null check
        /// even when nobody has subscribed.
        /// </summary>
        public event EventHandler ОпределитьСГОЗClick = delegate { };
        public event EventHandler PasswordManualClick = delegate { };
        public event EventHandler Password223Click = delegate { };

        public IDataSource<string> Наименование { get; private set; }
        public IDataSource<string> Руководитель { get; private set; }
        public IDataSource<string> Адрес { get; private set; }
        public IDataSource<string> ИНН { get; private set; }
        public IDataSource<string> КПП { get; private set; }
        public IDataSource<string> ИКО { get; private set; }
        public IDataSource<string> ИКУ { get; private set; }
        public IDataSource<string> ОГРН { get; private set; }
        public IDataSource<string> ОКТМО { get; private set; }
        public IDataSource<string> ОКТМОППО { get; private set; }
        /// <summary>
        /// Exposed with its concrete wrapper type, which also carries the classifier control. ОКАТО
        /// and ОКФС below expose the same kind of wrapper only as IDataSource&lt;string&gt;.
        /// </summary>
        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ТипОрганизацииWrapper { get; private set; }
        public IDataSource<string> ОКАТО { get { return ОКАТОWrapper; } }
        public IDataSource<string> РеестровыйНомерВСПЗ { get; private set; }
        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОргПравоваяФормаWrapper { get; private set; }
        public IDataSource<string> ПубличноПравовоеОбразование { get; private set; }
        public IDataSource<string> ОКПО { get; private set; }
        public IDataSource<string> ОКФС { get { return ОКФСWrapper; } }
        public IDataSource<bool> УчитыватьОграничениеНаЗакупкиМалогоОбъема { get; private set; }
        public IDataSource<bool> ЕстьСчета80и90 { get; private set; }
        public IDataSource<DateTime?> ДатаПостановкиНаУчет { get; private set; }
        /// <summary>
        /// This is the only data-source property here with a public setter. The constructor assigns
        /// it after clearing the spin edit.
        /// </summary>
        public IDataSource<int?> ЧасоваяЗонаMsk { get; set; }

        public IDataSource<УровеньОрганизации?> УровеньОрганизации {
            get;
            private set;
        }
        public IDataSource<КонтактнаяИнформация> КонтактноеЛицо { get; private set; }

        public IDataSource<string> Имя { get; private set; }
        public IDataSource<string> Фамилия { get; private set; }
        public IDataSource<string> Отчество { get; private set; }
        public IDataSource<string> Телефон { get; private set; }
        public IDataSource<string> ЭлектроннаяПочта { get; private set; }
        public IDataSource<string> Факс { get; private set; }
        public IDataSource<string> Дополнительно { get; private set; }

        public DataSourceWrapperBad<IList<ОбъемЗакупокНаГод>, EditableDXGridView> ОбъемЗакупокПоГодамWrapper {
            get;
            private set;
        }

        /// <summary>
        /// Initialised inline with a DummyDataSource that is bound to no control, so no control on
        /// this form shows or edits the id.
        /// </summary>
        public IDataSource<int> ЗаказчикId { get; } = new DummyDataSource<int>();

        /// <summary>
        /// Returns the same object as ОбъемЗакупокПоГодамWrapper, seen through the narrower
        /// IDataSource interface.
        /// </summary>
        public IDataSource<IList<ОбъемЗакупокНаГод>> ОбъемыЗакупокПоГодам {
            get { return ОбъемЗакупокПоГодамWrapper; }
        }

        public IDataSource<IList<БюджетЗаказчика>> БюджетыЗаказчика {
            get { return бюджетыЗаказчикаWrapper; }
        }
        /// <summary>
        /// The view implements IУполномоченныйОрганMappingView itself, so the mapping view it hands
        /// out is this same instance.
        /// </summary>
        public IУполномоченныйОрганMappingView УполномоченныйОрганMappingView {
            get { return this; }
        }
        public DataSourceWrapperBad<string, ILookupWithoutComboView> CertificateThumbprint44FzWrapper {
            get;
            private set;
        }

        public DataSourceWrapperBad<string, ILookupWithoutComboView> CertificateThumbprint223FzWrapper {
            get;
            private set;
        }

        public IDataSource<string> Login44Fz {
            get;
            private set;
        }

        public IDataSource<string> Password44Fz {
            get;
            private set;
        }

        /// <summary>
        /// Both thumbprint properties return their certificate lookup wrappers, so reading the
        /// thumbprint and setting up the lookup work on one object.
        /// </summary>
        public IDataSource<string> CertificateThumbprint44Fz {
            get { return CertificateThumbprint44FzWrapper; }
        }

        public IDataSource<string> Login223Fz {
            get;
            private set;
        }

        public IDataSource<string> Password223Fz {
            get;
            private set;
        }

        public IDataSource<string> CertificateThumbprint223Fz {
            get { return CertificateThumbprint223FzWrapper; }
        }

        public DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик> УполномоченныйОрганЗаказчикDataSourceWrapper {
            get;
            private set;
        }

        public IDataSource<РольОрганизации> Роль {
            get;
            private set;
        }

        /// <summary>
        /// Returns the wrapper around lcОрганизация. Заказчик and
        /// УполномоченныйОрганЗаказчикDataSourceWrapper are therefore the same data source.
        /// </summary>
        public IDataSource<Заказчик> Заказчик {
            get {
                return УполномоченныйОрганЗаказчикDataSourceWrapper;
            }
        }

      

        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОКАТОWrapper { get; private set; }

        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОКФСWrapper { get; private set; }

        /// <summary>
        /// Null until the constructor has created the lookup data source.
        /// </summary>
        public IDataSource<Costs.Domain.Заказчик> СпециализированнаяОрганизация {
            get { return _специализированнаяОрганизацияLookupEditDataSource; }
        }

        public ЗаказчикEditView(IUIFactory ui) {
            // Must come first: every data source below wraps a control that InitializeComponent
            // creates.
            InitializeComponent();
            Text = "Заказчик";

            // The name must not be null. Руководитель and Адрес below carry no extra rule and are
            // not trimmed.
            Наименование = new StringDataSourceEx(наименованиеTextBox).NotNull();

            ОргПравоваяФормаWrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(оргПравоваяФормаSelectSingleControl);

            Руководитель = new StringDataSourceEx(руководительTextBox);
            Адрес = new StringDataSourceEx(адресTextBox);
            // ИНН and КПП are trimmed, so leading and trailing spaces typed into the box do not
            // reach the value.
            ИНН = new StringDataSourceEx(иннTextBox).Trim();
            КПП = new StringDataSourceEx(кппTextBox).Trim();
            // The pattern anchors each alternative separately, so only exactly 20 or exactly 22
            // digits pass. For example, 21 digits fails both branches and shows the given message.
            ИКО = new StringDataSourceEx(икоTextBox).ValidateByRegex(@"^\d{20}$|^\d{22}$", "ИКО должно состоять из 20 или 22 цифр.");
            // ИКУ accepts exactly 20 digits. ОГРН below accepts exactly 13.
            ИКУ = new StringDataSourceEx(ИКУtextBox).ValidateByRegex(@"^\d{20}$", "ИКУ должен состоять из 20 цифр.");
            ОГРН = new StringDataSourceEx(огрнTextBox).ValidateByRegex(@"^\d{13}$", "ОГРН должен состоять из 13 цифр.");
            // ОКТМО and ОКТМО ППО use the same 8-or-11-digit rule, each with its own message.
            ОКТМО = new StringDataSourceEx(октмоTextBox).ValidateByRegex(@"^\d{8}$|^\d{11}$", "ОКТМО должен состоять из 8 или 11 цифр.");
            ОКТМОППО = new StringDataSourceEx(textBoxОКТМО_ППО).ValidateByRegex(@"^\d{8}$|^\d{11}$", "ОКТМО ППО должен состоять из 8 или 11 цифр.");

            ОКАТОWrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(классификаторSelectSingleControlОКАТО);
            ОКФСWrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(классификаторSelectSingleControlОКФС);
            // Gives the ОКАТО picker a search text built from ОКТМО, but only when ОКТМО currently
            // passes its pattern. For example, a valid 12345678 yields "ОКТМО: 12345678". An
            // invalid or partial value yields null.
            классификаторSelectSingleControlОКАТО.OnGetSearchText += (s, e) => { e.Entity = ОКТМО.IsValid ? string.Format("ОКТМО: {0}", ОКТМО.Value) : null; };
            // An empty or whitespace code succeeds. Otherwise the code must be exactly 8 or 11
            // digits, because the outer group makes the anchors cover both branches. For example,
            // "1234567890" (10 digits) fails with the message.
            классификаторSelectSingleControlОКАТО.AddValidator(x =>
                !string.IsNullOrWhiteSpace(x.Код) ? !Regex.IsMatch(x.Код, @"^(\d{8}|\d{11})$") ?
                    CheckResult.Fail("ОКАТО должен состоять из 8 или 11 цифр") :
                    CheckResult.Success() : CheckResult.Success());

            ТипОрганизацииWrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(классификаторSelectSingleControlТипОрганизации);

            // The register number is trimmed. ПубличноПравовоеОбразование and ОКПО are not.
            РеестровыйНомерВСПЗ = new StringDataSourceEx(реестровыйНомерTextBox).Trim();
            ПубличноПравовоеОбразование = new StringDataSourceEx(публичноПравовоеОбразованиеTextBox);
            ОКПО = new StringDataSourceEx(окпоTextBox);

            Имя = new StringDataSourceEx(NameBox);
            Фамилия = new StringDataSourceEx(SurnameBox);
            Отчество = new StringDataSourceEx(MiddleNameBox);
            Телефон = new StringDataSourceEx(ContactPhoneBox);
            Факс = new StringDataSourceEx(FaxBox);
            ЭлектроннаяПочта = new StringDataSourceEx(EmailBox);
            Дополнительно = new StringDataSourceEx(контактнаяИнформацияДополнительноTextBox);

            // Built from this view, which also implements IКонтактноеЛицоView, so it can draw on
            // the contact fields created just above.
            КонтактноеЛицо = new КонтактноеЛицоDataSource(this);

            // The small-volume purchase restriction is given a default value of true.
            // ЕстьСчета80и90 uses the check edit's plain default.
            УчитыватьОграничениеНаЗакупкиМалогоОбъема = new CheckEditDataSource(checkBox5PercentRestriction, defaultValue: true);
            ЕстьСчета80и90 = new CheckEditDataSource(checkEditЕстьСчета80и90);
            // OnlyDate is applied on top of the date picker's data source.
            ДатаПостановкиНаУчет = new DateTimeDataSource(датаПостановкиНаУчетDate).OnlyDate();

            УровеньОрганизации = new EnumDataSource<УровеньОрганизации>(УровеньОрганизацииComboBox);
            ОбъемЗакупокПоГодамWrapper = new DataSourceWrapperBad<IList<ОбъемЗакупокНаГод>, EditableDXGridView>(объемЗакупокПоГодамdxGridView);
            УполномоченныйОрганЗаказчикDataSourceWrapper = new DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик>(lcОрганизация);

            // Role defaults to РольОрганизации.Заказчик, the combo box offers no empty entry, and
            // NotNull rejects a null value.
            Роль = new EnumDataSource<РольОрганизации>(cbРоль, РольОрганизации.Заказчик, displayNullElement: false).NotNull();

            // Both editable grids are registered with ConfigurationRegistry right after being
            // created by InitializeComponent.
            ConfigurationRegistry.Register(объемЗакупокПоГодамdxGridView);
            ConfigurationRegistry.Register(бюджетыЗаказчикаGridView);

            // Logins are trimmed but passwords are not, so spaces inside or around a password are
            // kept as typed.
            Login44Fz = new StringDataSourceEx(loginFz44TextBox).Trim();
            Password44Fz = new StringDataSourceEx(passwordFz44TextBox);
            CertificateThumbprint44FzWrapper = new DataSourceWrapperBad<string, ILookupWithoutComboView>(certificateFz44Lookup);

            Login223Fz = new StringDataSourceEx(loginFz223TextBox).Trim();
            Password223Fz = new StringDataSourceEx(passwordFz223TextBox);
            CertificateThumbprint223FzWrapper = new DataSourceWrapperBad<string, ILookupWithoutComboView>(certificateFz223Lookup);

            // Holds exactly five entries. A ЗаказчикEditViewTab value not listed here has no page
            // in the dictionary.
            tabMapping = new Dictionary<ЗаказчикEditViewTab, XtraTabPage>() {
                {ЗаказчикEditViewTab.Организация, информацияОбОрганизацииTabPage},
                {ЗаказчикEditViewTab.КонтактнаяИнформация, контактнаяИнформацияTabPage },
                {ЗаказчикEditViewTab.Бюджеты, бюджетыTabPage },
                {ЗаказчикEditViewTab.СГОЗ, сгозTabPage },
                {ЗаказчикEditViewTab.ДанныеЕИС, оосTabPage },
            };

            // Cleared before the wrapper is built, so the time-zone field starts empty rather than
            // at the spin edit's own default.
            spinEditЧасоваяЗона.EditValue = null;
            ЧасоваяЗонаMsk = new NullIntDataSource(spinEditЧасоваяЗона);

            // InitActions, PrepareБюджетыЗаказчика and Init(ui) run before the
            // specialised-organisation lookup is created. Any use of that lookup inside them would
            // see null.
            InitActions();
            
            PrepareБюджетыЗаказчика();
            Init(ui);
            var заказчикService = ui.ServiceFactory.GetЗаказчикService();
            // The item list comes from a lambda that calls заказчикService.GetAll().
            // ui.CreateЗаказчикDictionary is passed alongside it, and AllowNull lets the value be
            // cleared, which UpdateСпециализированнуюОрганизацию relies on.
            _специализированнаяОрганизацияLookupEditDataSource = new LookupEditDataSource<Costs.Domain.Заказчик>(
                () => заказчикService.GetAll().ToList(),
                dxLookupControlСпециализированнаяОрганизация,
                ui.CreateЗаказчикDictionary).AllowNull();

            // Each toggle of the check box re-applies the enabled state and, when unchecked,
            // clears the chosen organisation.
            checkEditЗадатьСпециализированнуюОрганизацию.CheckedChanged += (s, e) => {
                UpdateСпециализированнуюОрганизацию();
            };

            // Setting a non-null organisation, for example when a record is loaded, checks the
            // box, and that in turn enables the lookup through CheckedChanged. A null value leaves
            // the box alone. Because of this, clearing the value inside
            // UpdateСпециализированнуюОрганизацию does not loop back here.
            _специализированнаяОрганизацияLookupEditDataSource.ValueSet += (s, e) => {
                if (_специализированнаяОрганизацияLookupEditDataSource.Value != null) {
                    checkEditЗадатьСпециализированнуюОрганизацию.Checked = true;
                }
            };

            // Brings the lookup in line with the check box's starting state. If the box starts
            // unchecked, the lookup is disabled and its value set to null.
            UpdateСпециализированнуюОрганизацию();

        }

        /// <summary>
        /// Restricts which organisations the specialised-organisation lookup offers. It needs the
        /// constructor to have finished, because the lookup data source is created there.
        /// </summary>
        public void SetСпециализированнаяОрганизацияLookupEditDataSourceFilter(Func<Заказчик, bool> filter) {
            _специализированнаяОрганизацияLookupEditDataSource.SetItemListFilter(filter);
        }

        /// <summary>
        /// The lookup is enabled exactly when the box is checked. Unchecking clears the value, so
        /// no specialised organisation stays selected while the option is off.
        /// </summary>
        private void UpdateСпециализированнуюОрганизацию() {
            dxLookupControlСпециализированнаяОрганизация.Enabled = checkEditЗадатьСпециализированнуюОрганизацию.Checked;
            if (!checkEditЗадатьСпециализированнуюОрганизацию.Checked) {
                _специализированнаяОрганизацияLookupEditDataSource.Value = null;
            }

        }
    }
}
