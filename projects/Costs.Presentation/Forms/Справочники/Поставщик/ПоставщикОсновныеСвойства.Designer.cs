using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Mirivex.Presentation.DataSources;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Справочники;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;
using Costs.Presentation.Presenters;
using Mirivex.Presentation;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Forms.Справочники.Поставщик
{
    /// <summary>Поставщик. Основная информация.</summary>
    public class ПоставщикОсновныеСвойства : DevExpress.XtraEditors.XtraUserControl, IПоставщикMappingView, IКонтактноеЛицоView
    {
        private Costs.Presentation.НсиServices.ОкфсНсиService окфсНсиService;
        private Costs.Presentation.НсиServices.OksmНсиService _oksmНсиService;
        private Domain.ReadonlyСправочники.ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаСправочникLookupService;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage основноеTabPage;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit типОрганизацииСomboBox;
        private DevExpress.XtraEditors.ComboBoxEdit странаComboBox;
        private DevExpress.XtraEditors.TextEdit окпоTextBox;
        private DevExpress.XtraEditors.TextEdit октмоTextBox;
        private DevExpress.XtraEditors.TextEdit кппTextBox;
        private DevExpress.XtraEditors.TextEdit иннTextBox;
        private DevExpress.XtraEditors.TextEdit краткоеНаименованиеTextBox;
        private DevExpress.XtraEditors.TextEdit наименованиеTextBox;
        private DevExpress.XtraEditors.SimpleButton simpleButtonЗаполнитьпоИНН;
        private Mirivex.Controls.КлассификаторSelectSingleControl классификаторSelectSingleControlОКСМ;
        private Mirivex.Controls.КлассификаторSelectSingleControl классификаторSelectSingleControlОКФС;
        private DevExpress.XtraEditors.CheckEdit соноCheckBox;
        private DevExpress.XtraEditors.CheckEdit субъектМалогоПредпринимательстваCheckBox;
        private DevExpress.XtraEditors.CheckEdit организацияИнвалидовCheckBox;
        private DevExpress.XtraEditors.CheckEdit учреждениеУисCheckBox;
        private DevExpress.XtraEditors.TextEdit кодНалогоплательщикаTextEdit;
        private System.Windows.Forms.CheckBox ипCheckBox;
        private System.Windows.Forms.CheckBox самозанятыйCheckBox;
        private Mirivex.Controls.DateTimeControl датаПостановкиНаУчетDateTime;
        private Mirivex.Controls.КлассификаторSelectSingleControl оргПравоваяФормаSelectSingleControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem ипLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem самозанятыйLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem кодНалогоплатеьщикаВстранеLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem кодСтраныLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem оргПравоваяФормаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraTab.XtraTabPage контактыTabPage;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControl контакноеЛицоLayoutControl;
        private DevExpress.XtraEditors.TextEdit почтовыйИндексTextBox;
        private DevExpress.XtraEditors.MemoEdit дополнительноКонтактнаяИнформацияTextBox;
        private DevExpress.XtraEditors.TextEdit телефонКонтактногоЛицаTextBox;
        private DevExpress.XtraEditors.TextEdit emalКонтактногоЛицаTextBox;
        private DevExpress.XtraEditors.TextEdit отчествоTextBox;
        private DevExpress.XtraEditors.TextEdit имяTextBox;
        private DevExpress.XtraEditors.TextEdit фамилияTextBox;
        private DevExpress.XtraEditors.TextEdit фактическийАдресTextBox;
        private DevExpress.XtraEditors.TextEdit юридическийАдресTextBox;
        private DevExpress.XtraEditors.TextEdit адресВстранеTextEdit;
        private DevExpress.XtraEditors.TextEdit руководительTextBox;
        private Mirivex.Controls.HintButton hintButton3;
        private Mirivex.Controls.HintButton hintButton2;
        private Mirivex.Controls.DXLookupControls.DXLookupControlРегионКЛАДР регионLookup;
        private Mirivex.Controls.HintButton hintButton1;
        private DevExpress.XtraEditors.TextEdit телефонВстранеTextEdit;
        private DevExpress.XtraEditors.TextEdit emailВстранеTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem emailВстранеLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem телефонВстранеLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem адресВстранеLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonПоставщики;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСправочник;
        private DevExpress.XtraEditors.CheckEdit субъектСреднегоПредпринимательстваCheckBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit огрнTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit checkEditФилиал;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.CheckEdit checkEditМикропредприятие;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemМикропредприятие;
        private DevExpress.XtraEditors.TextEdit textEditLargestTaxKpp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLargestTaxKpp;

        #region Основные

        public bool СправочникПоставщиковVisible
        {
            get => layoutControlItemСправочник.Visibility == LayoutVisibility.Always;
            set => ControlHelper.SetVisible(layoutControlItemСправочник, @value);
        }

        public bool НаименованиеValidateAsWarning
        {
            set => ((StringDataSourceEx)Наименование).DisplayValidationErrorsAsWarnings = value;
        }

        /// <summary>Полное наименование поставщика.</summary>
        public IDataSource<string> Наименование { get; private set; }

        /// <summary>Краткое наименование поставщика.</summary>
        public IDataSource<string> КраткоеНаименование { get; private set; }

        /// <summary>Контактная информация.</summary>
        public IDataSource<КонтактнаяИнформация> КонтактнаяИнформация { get; private set; }

        /// <summary>Код организационно-правовой формы.</summary>
        public DataSourceWrapper<string> ОргПравоваяФормаWrapper { get; private set; }

        /// <summary>Страна.</summary>
        public DataSourceWrapper<ГосударствоПоставщика> СтранаWrapper { get; private set; }

        /// <summary>Тип организации.</summary>
        public DataSourceWrapper<ТипОрганизацииПоставщика> ТипОрганизацииWrapper { get; private set; }

        /// <summary>Индивидуальный предприниматель.</summary>
        public IDataSource<bool> ИП { get; private set; }

        /// <summary>Является ли самозанятым.</summary>
        public IDataSource<bool> Самозанятый { get; private set; }

        /// <summary>Руководитель поставщика.</summary>
        public IDataSource<string> Руководитель { get; private set; }

        /// <summary>Юридический адрес местонахождения поставщика.</summary>
        public IDataSource<string> ЮридическийАдрес { get; private set; }

        /// <summary>Фактический адрес местонахождения поставщика.</summary>
        public IDataSource<string> ФактическийАдрес { get; private set; }

        /// <summary>Код субъекта РФ.</summary>
        public IDataSource<Регион> Регион => РегионWrapper;
        /// <summary>Код субъекта РФ.</summary>
        public DataSourceWrapper<Регион> РегионWrapper { get; private set; }

        /// <summary>Почтовый индекс.</summary>
        public IDataSource<string> ПочтовыйИндекс { get; private set; }

        /// <summary>ОГРН / ОГРНИП.</summary>
        public IDataSource<string> ОГРН { get; private set; }

        /// <summary>ИНН.</summary>
        public IDataSource<string> ИНН { get; private set; }

        /// <summary>КПП.</summary>
        public IDataSource<string> КПП { get; private set; }

        /// <summary>КПП крупнейшего налогоплательщика.</summary>
        public IDataSource<string> КппКрупнейшегоНалогоплательщика { get; private set; }

        /// <summary>Дата постановки на учет.</summary>
        public IDataSource<DateTime?> ДатаПостановкиНаУчет { get; private set; }

        /// <summary>ОКФС.</summary>
        public IDataSource<string> ОКФС => ОКФСWrapper;
        /// <summary>ОКФС.</summary>
        public DataSourceWrapper<string> ОКФСWrapper { get; private set; }

        /// <summary>ОКТМО.</summary>
        public IDataSource<string> ОКТМО { get; private set; }

        /// <summary>Код страны (ОКСМ).</summary>
        public IDataSource<string> КодСтраны => КодСтраныWrapper;
        /// <summary>Код страны (ОКСМ).</summary>
        public DataSourceWrapper<string> КодСтраныWrapper { get; private set; }

        /// <summary>ОКПО.</summary>
        public IDataSource<string> ОКПО { get; private set; }
        public IDataSource<string> ОргПравоваяФормаКод => ОргПравоваяФормаWrapper;

        /// <summary>Фамилия контактного лица.</summary>
        public IDataSource<string> Фамилия { get; private set; }

        /// <summary>Имя контактного лица.</summary>
        public IDataSource<string> Имя { get; private set; }

        /// <summary>Отчество контактного лица.</summary>
        public IDataSource<string> Отчество { get; private set; }

        /// <summary>Страна.</summary>
        public IDataSource<ГосударствоПоставщика> Страна => СтранаWrapper;

        /// <summary>Тип.</summary>
        public IDataSource<ТипОрганизацииПоставщика> ТипОрганизации => ТипОрганизацииWrapper;

        /// <summary>Телефон поставщика.</summary>
        public IDataSource<string> Телефон { get; private set; }

        /// <summary>Адрес электронной почты поставщика.</summary>
        public IDataSource<string> ЭлектроннаяПочта { get; private set; }

        /// <summary>Учреждение уголовно исправительной системы.</summary>
        public IDataSource<bool> УчреждениеУИС { get; private set; }

        /// <summary>Организация инвалидов.</summary>
        public IDataSource<bool> ОрганизацияИнвалидов { get; private set; }

        /// <summary>Субъект малого предпринимательства.</summary>
        public IDataSource<bool> СубъектМалогоПредпринимательства { get; private set; }

        /// <summary>субъект среднего предпринимательства.</summary>
        public IDataSource<bool> СубъектСреднегоПредпринимательства { get; private set; }


        /// <summary>социально-ориентированная некоммерческая организация.</summary>
        public IDataSource<bool> СОНО { get; private set; }

        public IDataSource<bool?> Микропредприятие { get; private set; }
        public IDataSource<bool> Филиал { get; private set; }

        /// <summary>Код налогоплательщика в стране регистрации.</summary>
        public IDataSource<string> КодНалогоплательщикаВСтранеРегистрации { get; private set; }

        /// <summary>Адрес поставщика в стране регистрации.</summary>
        public IDataSource<string> АдресВСтранеРегистрации { get; private set; }

        /// <summary>Email поставщика в стране регистрации.</summary>
        public IDataSource<string> EmailВСтранеРегистрации { get; private set; }

        /// <summary>Телефон  поставщика в стране регистрации.</summary>
        public IDataSource<string> ТелефонВСтранеРегистрации { get; private set; }

        /// <summary>Факс.</summary>
        public IDataSource<string> Факс { get; private set; }

        /// <summary>Дополнительно.</summary>
        public IDataSource<string> Дополнительно { get; private set; }
        #endregion

        #region События

        public void VisibleИП(bool visible)
        {
            ипLayoutControlItem.Visibility = Visibility(visible);
            if (!visible)
            {
                ИП.ResetToDefault();
            }
        }

        public void VisibleСамозанятый(bool visible)
        {
            самозанятыйLayoutControlItem.Visibility = Visibility(visible);
            if (!visible)
            {
                Самозанятый.ResetToDefault();

            }
        }

        public void VisibleРеквизитыВСтранеРегистрации(bool visible)
        {
            var визибилитиКонерола = Visibility(visible);
            кодСтраныLayoutControlItem.Visibility = визибилитиКонерола;
            кодНалогоплатеьщикаВстранеLayoutControlItem.Visibility = визибилитиКонерола;
            адресВстранеLayoutControlItem.Visibility = визибилитиКонерола;
            emailВстранеLayoutControlItem.Visibility = визибилитиКонерола;
            телефонВстранеLayoutControlItem.Visibility = визибилитиКонерола;
            if (!visible)
            {
                КодСтраны.ResetToDefault();
                КодНалогоплательщикаВСтранеРегистрации.ResetToDefault();
                АдресВСтранеРегистрации.ResetToDefault();
                EmailВСтранеРегистрации.ResetToDefault();
                ТелефонВСтранеРегистрации.ResetToDefault();
            }
        }

        #endregion

        #region Event handlers
        public event EventHandler ЗаполнитьПоИННClick = delegate { };
        public event EventHandler СправочникПоставщиковClick = delegate { };
        #endregion

        public ПоставщикОсновныеСвойства()
        {
            InitializeComponent();

            Наименование = new StringDataSourceEx(наименованиеTextBox, ErrorProviderFactory.CreateWin()).NotNull();
            КраткоеНаименование = new StringDataSourceEx(краткоеНаименованиеTextBox);
            ОргПравоваяФормаWrapper = new DataSourceWrapper<string>();
            СтранаWrapper = new DataSourceWrapper<ГосударствоПоставщика>();
            ТипОрганизацииWrapper = new DataSourceWrapper<ТипОрганизацииПоставщика>();
            РегионWrapper = new DataSourceWrapper<Регион>();
            ИП = new CheckBoxDataSource(ипCheckBox);
            Самозанятый = new CheckBoxDataSource(самозанятыйCheckBox);
            Руководитель = new StringDataSourceEx(руководительTextBox);
            ЮридическийАдрес = new StringDataSourceEx(юридическийАдресTextBox);
            ФактическийАдрес = new StringDataSourceEx(фактическийАдресTextBox);
            ПочтовыйИндекс = new StringDataSourceEx(почтовыйИндексTextBox).ValidateByRegex(@"^\d{6}$",
                "Почтовый индекс должен содержать 6 цифр.");
            ОГРН = new StringDataSourceEx(огрнTextBox).ValidateByRegex(@"^\d{13}$|^\d{15}$",
                "ОГРН должен состоять из 13 или 15 цифр.");
            ИНН = new StringDataSourceEx(иннTextBox);
            КПП = new StringDataSourceEx(кппTextBox);
            КппКрупнейшегоНалогоплательщика = new StringDataSourceEx(textEditLargestTaxKpp).ValidateMaxLength(9, "КПП должен быть 9 символов");
            ОКТМО = new StringDataSourceEx(октмоTextBox);
            ДатаПостановкиНаУчет = new DateTimeDataSource(датаПостановкиНаУчетDateTime);
            ОКПО = new StringDataSourceEx(окпоTextBox);
            ОКФСWrapper = new DataSourceWrapper<string>();
            Имя = new StringDataSourceEx(имяTextBox);
            Фамилия = new StringDataSourceEx(фамилияTextBox);
            Отчество = new StringDataSourceEx(отчествоTextBox);
            Телефон = new StringDataSourceEx(телефонКонтактногоЛицаTextBox);
            ЭлектроннаяПочта = new StringDataSourceEx(emalКонтактногоЛицаTextBox);
            Факс = new DummyDataSource<string>();
            Дополнительно = new StringDataSourceEx(дополнительноКонтактнаяИнформацияTextBox);
            КодСтраныWrapper = new DataSourceWrapper<string>();
            УчреждениеУИС = new CheckEditDataSource(учреждениеУисCheckBox);
            ОрганизацияИнвалидов = new CheckEditDataSource(организацияИнвалидовCheckBox);
            СубъектМалогоПредпринимательства = new CheckEditDataSource(субъектМалогоПредпринимательстваCheckBox);
            СубъектСреднегоПредпринимательства = new CheckEditDataSource(субъектСреднегоПредпринимательстваCheckBox);
            СОНО = new CheckEditDataSource(соноCheckBox);
            Микропредприятие = new NullableCheckEditDataSource(checkEditМикропредприятие);
            Филиал = new CheckEditDataSource(checkEditФилиал);

            КодНалогоплательщикаВСтранеРегистрации = new StringDataSourceEx(кодНалогоплательщикаTextEdit);
            АдресВСтранеРегистрации = new StringDataSourceEx(адресВстранеTextEdit);
            EmailВСтранеРегистрации = new StringDataSourceEx(emailВстранеTextEdit);
            ТелефонВСтранеРегистрации = new StringDataSourceEx(телефонВстранеTextEdit);
            КонтактнаяИнформация = new КонтактноеЛицоDataSource(this);

            simpleButtonЗаполнитьпоИНН.Click += (s, a) => ЗаполнитьПоИННClick.Invoke(this, EventArgs.Empty);
            simpleButtonПоставщики.Click += (s, e) => СправочникПоставщиковClick.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Инициализация.</summary>
        internal void Init(IUIFactory ui)
        {
            окфсНсиService = ui.GetОкфсНсиService();
            _oksmНсиService = ui.GetOksmНсиService();
            _оргПравоваяФормаСправочникLookupService = ui.GetОргПравоваяФормаСправочникLookupService();
            ОргПравоваяФормаWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(оргПравоваяФормаSelectSingleControl, z => z.Код,
                z => _оргПравоваяФормаСправочникLookupService.GetЭлемент(z));
            оргПравоваяФормаSelectSingleControl.CreateУникальныйКлассификаторPresenter = o => ui.CreateОргПравоваяФормаPresenter(o);
            СтранаWrapper.InnerDataSource = new EnumDataSource<ГосударствоПоставщика>(странаComboBox, default(ГосударствоПоставщика), false, null).NotNull();
            ОКФСWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(классификаторSelectSingleControlОКФС, z => z.Код,
                z => окфсНсиService.GetЭлемент(z));
            классификаторSelectSingleControlОКФС.CreateУникальныйКлассификаторPresenter = o => ui.CreateОКФСPresenter(o);
            КодСтраныWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(классификаторSelectSingleControlОКСМ, z => z.Код,
                z => _oksmНсиService.GetЭлемент(z));
            классификаторSelectSingleControlОКСМ.CreateУникальныйКлассификаторPresenter = o => ui.CreateОКСМPresenter(o);
            ТипОрганизацииWrapper.InnerDataSource = new EnumDataSource<ТипОрганизацииПоставщика>(типОрганизацииСomboBox, default(ТипОрганизацииПоставщика), false, null).NotNull();
            РегионWrapper.InnerDataSource = ui.CreateРегионController(регионLookup);
        }

        private LayoutVisibility Visibility(bool visible)
        {
            if (!visible)
                return LayoutVisibility.Never;
            return LayoutVisibility.Always;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ПоставщикОсновныеСвойства));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            основноеTabPage = new DevExpress.XtraTab.XtraTabPage();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEditМикропредприятие = new DevExpress.XtraEditors.CheckEdit();
            checkEditФилиал = new DevExpress.XtraEditors.CheckEdit();
            субъектСреднегоПредпринимательстваCheckBox = new DevExpress.XtraEditors.CheckEdit();
            simpleButtonПоставщики = new DevExpress.XtraEditors.SimpleButton();
            типОрганизацииСomboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            странаComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            окпоTextBox = new DevExpress.XtraEditors.TextEdit();
            октмоTextBox = new DevExpress.XtraEditors.TextEdit();
            кппTextBox = new DevExpress.XtraEditors.TextEdit();
            иннTextBox = new DevExpress.XtraEditors.TextEdit();
            краткоеНаименованиеTextBox = new DevExpress.XtraEditors.TextEdit();
            наименованиеTextBox = new DevExpress.XtraEditors.TextEdit();
            simpleButtonЗаполнитьпоИНН = new DevExpress.XtraEditors.SimpleButton();
            классификаторSelectSingleControlОКСМ = new Mirivex.Controls.КлассификаторSelectSingleControl();
            классификаторSelectSingleControlОКФС = new Mirivex.Controls.КлассификаторSelectSingleControl();
            соноCheckBox = new DevExpress.XtraEditors.CheckEdit();
            субъектМалогоПредпринимательстваCheckBox = new DevExpress.XtraEditors.CheckEdit();
            организацияИнвалидовCheckBox = new DevExpress.XtraEditors.CheckEdit();
            учреждениеУисCheckBox = new DevExpress.XtraEditors.CheckEdit();
            кодНалогоплательщикаTextEdit = new DevExpress.XtraEditors.TextEdit();
            ипCheckBox = new System.Windows.Forms.CheckBox();
            самозанятыйCheckBox = new System.Windows.Forms.CheckBox();
            датаПостановкиНаУчетDateTime = new Mirivex.Controls.DateTimeControl();
            оргПравоваяФормаSelectSingleControl = new Mirivex.Controls.КлассификаторSelectSingleControl();
            огрнTextBox = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ипLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            самозанятыйLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            кодНалогоплатеьщикаВстранеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            кодСтраныLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            оргПравоваяФормаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemСправочник = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemМикропредприятие = new DevExpress.XtraLayout.LayoutControlItem();
            контактыTabPage = new DevExpress.XtraTab.XtraTabPage();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            контакноеЛицоLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            почтовыйИндексTextBox = new DevExpress.XtraEditors.TextEdit();
            дополнительноКонтактнаяИнформацияTextBox = new DevExpress.XtraEditors.MemoEdit();
            телефонКонтактногоЛицаTextBox = new DevExpress.XtraEditors.TextEdit();
            emalКонтактногоЛицаTextBox = new DevExpress.XtraEditors.TextEdit();
            отчествоTextBox = new DevExpress.XtraEditors.TextEdit();
            имяTextBox = new DevExpress.XtraEditors.TextEdit();
            фамилияTextBox = new DevExpress.XtraEditors.TextEdit();
            фактическийАдресTextBox = new DevExpress.XtraEditors.TextEdit();
            юридическийАдресTextBox = new DevExpress.XtraEditors.TextEdit();
            адресВстранеTextEdit = new DevExpress.XtraEditors.TextEdit();
            руководительTextBox = new DevExpress.XtraEditors.TextEdit();
            hintButton3 = new Mirivex.Controls.HintButton();
            hintButton2 = new Mirivex.Controls.HintButton();
            регионLookup = new Mirivex.Controls.DXLookupControls.DXLookupControlРегионКЛАДР();
            hintButton1 = new Mirivex.Controls.HintButton();
            телефонВстранеTextEdit = new DevExpress.XtraEditors.TextEdit();
            emailВстранеTextEdit = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            emailВстранеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            телефонВстранеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            адресВстранеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            textEditLargestTaxKpp = new DevExpress.XtraEditors.TextEdit();
            layoutControlItemLargestTaxKpp = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            основноеTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditМикропредприятие.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditФилиал.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(субъектСреднегоПредпринимательстваCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(типОрганизацииСomboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(странаComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(окпоTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(октмоTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(кппTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(иннTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(краткоеНаименованиеTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(наименованиеTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(соноCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(субъектМалогоПредпринимательстваCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(организацияИнвалидовCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(учреждениеУисCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(кодНалогоплательщикаTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(огрнTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ипLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(самозанятыйLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(кодНалогоплатеьщикаВстранеLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(кодСтраныLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(оргПравоваяФормаLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemСправочник)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemМикропредприятие)).BeginInit();
            контактыTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(контакноеЛицоLayoutControl)).BeginInit();
            контакноеЛицоLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(почтовыйИндексTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(дополнительноКонтактнаяИнформацияTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(телефонКонтактногоЛицаTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emalКонтактногоЛицаTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(отчествоTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(имяTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(фамилияTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(фактическийАдресTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(юридическийАдресTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(адресВстранеTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(руководительTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(телефонВстранеTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emailВстранеTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emailВстранеLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(телефонВстранеLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(адресВстранеLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditLargestTaxKpp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemLargestTaxKpp)).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.MinimumSize = new System.Drawing.Size(492, 540);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = основноеTabPage;
            xtraTabControl1.Size = new System.Drawing.Size(629, 685);
            xtraTabControl1.TabIndex = 260;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            основноеTabPage,
            контактыTabPage});
            // 
            // основноеTabPage
            // 
            основноеTabPage.Controls.Add(panelControl1);
            основноеTabPage.Name = "основноеTabPage";
            основноеTabPage.Size = new System.Drawing.Size(623, 657);
            основноеTabPage.Text = "Основная информация";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(layoutControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(623, 657);
            panelControl1.TabIndex = 1;
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(textEditLargestTaxKpp);
            layoutControl1.Controls.Add(checkEditМикропредприятие);
            layoutControl1.Controls.Add(checkEditФилиал);
            layoutControl1.Controls.Add(субъектСреднегоПредпринимательстваCheckBox);
            layoutControl1.Controls.Add(simpleButtonПоставщики);
            layoutControl1.Controls.Add(типОрганизацииСomboBox);
            layoutControl1.Controls.Add(странаComboBox);
            layoutControl1.Controls.Add(окпоTextBox);
            layoutControl1.Controls.Add(октмоTextBox);
            layoutControl1.Controls.Add(кппTextBox);
            layoutControl1.Controls.Add(иннTextBox);
            layoutControl1.Controls.Add(краткоеНаименованиеTextBox);
            layoutControl1.Controls.Add(наименованиеTextBox);
            layoutControl1.Controls.Add(simpleButtonЗаполнитьпоИНН);
            layoutControl1.Controls.Add(классификаторSelectSingleControlОКСМ);
            layoutControl1.Controls.Add(классификаторSelectSingleControlОКФС);
            layoutControl1.Controls.Add(соноCheckBox);
            layoutControl1.Controls.Add(субъектМалогоПредпринимательстваCheckBox);
            layoutControl1.Controls.Add(организацияИнвалидовCheckBox);
            layoutControl1.Controls.Add(учреждениеУисCheckBox);
            layoutControl1.Controls.Add(кодНалогоплательщикаTextEdit);
            layoutControl1.Controls.Add(ипCheckBox);
            layoutControl1.Controls.Add(самозанятыйCheckBox);
            layoutControl1.Controls.Add(датаПостановкиНаУчетDateTime);
            layoutControl1.Controls.Add(оргПравоваяФормаSelectSingleControl);
            layoutControl1.Controls.Add(огрнTextBox);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 2);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(661, 391, 512, 490);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(619, 653);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkEditМикропредприятие
            // 
            checkEditМикропредприятие.Location = new System.Drawing.Point(144, 559);
            checkEditМикропредприятие.Name = "checkEditМикропредприятие";
            checkEditМикропредприятие.Properties.Caption = "Микропредприятие";
            checkEditМикропредприятие.Size = new System.Drawing.Size(463, 19);
            checkEditМикропредприятие.StyleController = layoutControl1;
            checkEditМикропредприятие.TabIndex = 282;
            // 
            // checkEditФилиал
            // 
            checkEditФилиал.Location = new System.Drawing.Point(144, 181);
            checkEditФилиал.Name = "checkEditФилиал";
            checkEditФилиал.Properties.Caption = "Является обособленным подразделением юридического лица";
            checkEditФилиал.Size = new System.Drawing.Size(463, 19);
            checkEditФилиал.StyleController = layoutControl1;
            checkEditФилиал.TabIndex = 281;
            // 
            // субъектСреднегоПредпринимательстваCheckBox
            // 
            субъектСреднегоПредпринимательстваCheckBox.Location = new System.Drawing.Point(144, 467);
            субъектСреднегоПредпринимательстваCheckBox.Name = "субъектСреднегоПредпринимательстваCheckBox";
            субъектСреднегоПредпринимательстваCheckBox.Properties.Caption = "Субъект среднего предпринимательства";
            субъектСреднегоПредпринимательстваCheckBox.Size = new System.Drawing.Size(463, 19);
            субъектСреднегоПредпринимательстваCheckBox.StyleController = layoutControl1;
            субъектСреднегоПредпринимательстваCheckBox.TabIndex = 279;
            // 
            // simpleButtonПоставщики
            // 
            simpleButtonПоставщики.AutoWidthInLayoutControl = true;
            simpleButtonПоставщики.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.content_16x16;
            simpleButtonПоставщики.Location = new System.Drawing.Point(443, 58);
            simpleButtonПоставщики.Name = "simpleButtonПоставщики";
            simpleButtonПоставщики.Size = new System.Drawing.Size(154, 22);
            simpleButtonПоставщики.StyleController = layoutControl1;
            toolTipItem1.Text = "Открыть справочник поставщиков";
            superToolTip1.Items.Add(toolTipItem1);
            simpleButtonПоставщики.SuperTip = superToolTip1;
            simpleButtonПоставщики.TabIndex = 278;
            simpleButtonПоставщики.Text = "Выбрать из справочника";
            // 
            // типОрганизацииСomboBox
            // 
            типОрганизацииСomboBox.Location = new System.Drawing.Point(213, 350);
            типОрганизацииСomboBox.Name = "типОрганизацииСomboBox";
            типОрганизацииСomboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            типОрганизацииСomboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            типОрганизацииСomboBox.Size = new System.Drawing.Size(232, 20);
            типОрганизацииСomboBox.StyleController = layoutControl1;
            типОрганизацииСomboBox.TabIndex = 276;
            // 
            // странаComboBox
            // 
            странаComboBox.Location = new System.Drawing.Point(213, 277);
            странаComboBox.Name = "странаComboBox";
            странаComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            странаComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            странаComboBox.Size = new System.Drawing.Size(232, 20);
            странаComboBox.StyleController = layoutControl1;
            странаComboBox.TabIndex = 275;
            // 
            // окпоTextBox
            // 
            окпоTextBox.Location = new System.Drawing.Point(213, 228);
            окпоTextBox.Name = "окпоTextBox";
            окпоTextBox.Size = new System.Drawing.Size(232, 20);
            окпоTextBox.StyleController = layoutControl1;
            окпоTextBox.TabIndex = 274;
            // 
            // октмоTextBox
            // 
            октмоTextBox.Location = new System.Drawing.Point(213, 204);
            октмоTextBox.Name = "октмоTextBox";
            октмоTextBox.Size = new System.Drawing.Size(232, 20);
            октмоTextBox.StyleController = layoutControl1;
            октмоTextBox.TabIndex = 273;
            // 
            // кппTextBox
            // 
            кппTextBox.Location = new System.Drawing.Point(213, 60);
            кппTextBox.MaximumSize = new System.Drawing.Size(119, 0);
            кппTextBox.MinimumSize = new System.Drawing.Size(119, 0);
            кппTextBox.Name = "кппTextBox";
            кппTextBox.Size = new System.Drawing.Size(119, 20);
            кппTextBox.StyleController = layoutControl1;
            кппTextBox.TabIndex = 272;
            // 
            // иннTextBox
            // 
            иннTextBox.Location = new System.Drawing.Point(213, 36);
            иннTextBox.MinimumSize = new System.Drawing.Size(119, 0);
            иннTextBox.Name = "иннTextBox";
            иннTextBox.Size = new System.Drawing.Size(119, 20);
            иннTextBox.StyleController = layoutControl1;
            иннTextBox.TabIndex = 271;
            // 
            // краткоеНаименованиеTextBox
            // 
            краткоеНаименованиеTextBox.Location = new System.Drawing.Point(213, 108);
            краткоеНаименованиеTextBox.Name = "краткоеНаименованиеTextBox";
            краткоеНаименованиеTextBox.Size = new System.Drawing.Size(394, 20);
            краткоеНаименованиеTextBox.StyleController = layoutControl1;
            краткоеНаименованиеTextBox.TabIndex = 270;
            // 
            // наименованиеTextBox
            // 
            наименованиеTextBox.Location = new System.Drawing.Point(213, 84);
            наименованиеTextBox.Name = "наименованиеTextBox";
            наименованиеTextBox.Size = new System.Drawing.Size(394, 20);
            наименованиеTextBox.StyleController = layoutControl1;
            наименованиеTextBox.TabIndex = 269;
            // 
            // simpleButtonЗаполнитьпоИНН
            // 
            simpleButtonЗаполнитьпоИНН.AutoWidthInLayoutControl = true;
            simpleButtonЗаполнитьпоИНН.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonЗаполнитьпоИНН.ImageOptions.Image")));
            simpleButtonЗаполнитьпоИНН.Location = new System.Drawing.Point(339, 58);
            simpleButtonЗаполнитьпоИНН.Name = "simpleButtonЗаполнитьпоИНН";
            simpleButtonЗаполнитьпоИНН.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            simpleButtonЗаполнитьпоИНН.Size = new System.Drawing.Size(97, 22);
            simpleButtonЗаполнитьпоИНН.StyleController = layoutControl1;
            simpleButtonЗаполнитьпоИНН.TabIndex = 267;
            simpleButtonЗаполнитьпоИНН.Text = "Найти в ЕИС";
            // 
            // классификаторSelectSingleControlОКСМ
            // 
            классификаторSelectSingleControlОКСМ.CodeTextBoxReadOnly = false;
            классификаторSelectSingleControlОКСМ.CodeTextBoxSize = new System.Drawing.Size(100, 20);
            классификаторSelectSingleControlОКСМ.CreateУникальныйКлассификаторPresenter = null;
            классификаторSelectSingleControlОКСМ.Location = new System.Drawing.Point(213, 301);
            классификаторSelectSingleControlОКСМ.MinimumSize = new System.Drawing.Size(270, 21);
            классификаторSelectSingleControlОКСМ.Name = "классификаторSelectSingleControlОКСМ";
            классификаторSelectSingleControlОКСМ.Size = new System.Drawing.Size(394, 21);
            классификаторSelectSingleControlОКСМ.TabIndex = 266;
            // 
            // классификаторSelectSingleControlОКФС
            // 
            классификаторSelectSingleControlОКФС.CodeTextBoxReadOnly = false;
            классификаторSelectSingleControlОКФС.CodeTextBoxSize = new System.Drawing.Size(100, 20);
            классификаторSelectSingleControlОКФС.CreateУникальныйКлассификаторPresenter = null;
            классификаторSelectSingleControlОКФС.Location = new System.Drawing.Point(213, 252);
            классификаторSelectSingleControlОКФС.MinimumSize = new System.Drawing.Size(270, 21);
            классификаторSelectSingleControlОКФС.Name = "классификаторSelectSingleControlОКФС";
            классификаторSelectSingleControlОКФС.Size = new System.Drawing.Size(394, 21);
            классификаторSelectSingleControlОКФС.TabIndex = 265;
            // 
            // соноCheckBox
            // 
            соноCheckBox.Location = new System.Drawing.Point(144, 490);
            соноCheckBox.MaximumSize = new System.Drawing.Size(0, 40);
            соноCheckBox.MinimumSize = new System.Drawing.Size(200, 19);
            соноCheckBox.Name = "соноCheckBox";
            соноCheckBox.Properties.Appearance.Options.UseTextOptions = true;
            соноCheckBox.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            соноCheckBox.Properties.AutoHeight = false;
            соноCheckBox.Properties.Caption = "Социально-ориентированная некоммерческая организация";
            соноCheckBox.Size = new System.Drawing.Size(463, 19);
            соноCheckBox.StyleController = layoutControl1;
            соноCheckBox.TabIndex = 264;
            // 
            // субъектМалогоПредпринимательстваCheckBox
            // 
            субъектМалогоПредпринимательстваCheckBox.Location = new System.Drawing.Point(144, 444);
            субъектМалогоПредпринимательстваCheckBox.Name = "субъектМалогоПредпринимательстваCheckBox";
            субъектМалогоПредпринимательстваCheckBox.Properties.Caption = "Субъект малого предпринимательства";
            субъектМалогоПредпринимательстваCheckBox.Size = new System.Drawing.Size(463, 19);
            субъектМалогоПредпринимательстваCheckBox.StyleController = layoutControl1;
            субъектМалогоПредпринимательстваCheckBox.TabIndex = 264;
            // 
            // организацияИнвалидовCheckBox
            // 
            организацияИнвалидовCheckBox.Location = new System.Drawing.Point(144, 536);
            организацияИнвалидовCheckBox.Name = "организацияИнвалидовCheckBox";
            организацияИнвалидовCheckBox.Properties.Caption = "Организация инвалидов";
            организацияИнвалидовCheckBox.Size = new System.Drawing.Size(463, 19);
            организацияИнвалидовCheckBox.StyleController = layoutControl1;
            организацияИнвалидовCheckBox.TabIndex = 264;
            // 
            // учреждениеУисCheckBox
            // 
            учреждениеУисCheckBox.Location = new System.Drawing.Point(144, 513);
            учреждениеУисCheckBox.Name = "учреждениеУисCheckBox";
            учреждениеУисCheckBox.Properties.Caption = "Учреждение исправительной системы";
            учреждениеУисCheckBox.Size = new System.Drawing.Size(463, 19);
            учреждениеУисCheckBox.StyleController = layoutControl1;
            учреждениеУисCheckBox.TabIndex = 264;
            // 
            // кодНалогоплательщикаTextEdit
            // 
            кодНалогоплательщикаTextEdit.Location = new System.Drawing.Point(213, 326);
            кодНалогоплательщикаTextEdit.Name = "кодНалогоплательщикаTextEdit";
            кодНалогоплательщикаTextEdit.Size = new System.Drawing.Size(232, 20);
            кодНалогоплательщикаTextEdit.StyleController = layoutControl1;
            кодНалогоплательщикаTextEdit.TabIndex = 263;
            // 
            // ипCheckBox
            // 
            ипCheckBox.Location = new System.Drawing.Point(12, 374);
            ипCheckBox.Name = "ипCheckBox";
            ипCheckBox.Size = new System.Drawing.Size(288, 29);
            ипCheckBox.TabIndex = 40;
            ипCheckBox.Text = "Индивидуальный предприниматель";
            ипCheckBox.UseVisualStyleBackColor = true;
            // 
            // самозанятыйCheckBox
            // 
            самозанятыйCheckBox.Location = new System.Drawing.Point(312, 374);
            самозанятыйCheckBox.Name = "самозанятыйCheckBox";
            самозанятыйCheckBox.Size = new System.Drawing.Size(295, 19);
            самозанятыйCheckBox.TabIndex = 41;
            самозанятыйCheckBox.Text = "Самозанятый";
            самозанятыйCheckBox.UseVisualStyleBackColor = true;
            // 
            // датаПостановкиНаУчетDateTime
            // 
            датаПостановкиНаУчетDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            датаПостановкиНаУчетDateTime.Location = new System.Drawing.Point(254, 407);
            датаПостановкиНаУчетDateTime.MinimumSize = new System.Drawing.Size(80, 20);
            датаПостановкиНаУчетDateTime.MinValue = new System.DateTime(0L);
            датаПостановкиНаУчетDateTime.Name = "датаПостановкиНаУчетDateTime";
            датаПостановкиНаУчетDateTime.Size = new System.Drawing.Size(138, 23);
            датаПостановкиНаУчетDateTime.TabIndex = 90;
            датаПостановкиНаУчетDateTime.Value = null;
            // 
            // оргПравоваяФормаSelectSingleControl
            // 
            оргПравоваяФормаSelectSingleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            оргПравоваяФормаSelectSingleControl.CodeTextBoxReadOnly = true;
            оргПравоваяФормаSelectSingleControl.CodeTextBoxSize = new System.Drawing.Size(100, 20);
            оргПравоваяФормаSelectSingleControl.CreateУникальныйКлассификаторPresenter = null;
            оргПравоваяФормаSelectSingleControl.Location = new System.Drawing.Point(213, 156);
            оргПравоваяФормаSelectSingleControl.MinimumSize = new System.Drawing.Size(270, 21);
            оргПравоваяФормаSelectSingleControl.Name = "оргПравоваяФормаSelectSingleControl";
            оргПравоваяФормаSelectSingleControl.Size = new System.Drawing.Size(394, 21);
            оргПравоваяФормаSelectSingleControl.TabIndex = 258;
            // 
            // огрнTextBox
            // 
            огрнTextBox.Location = new System.Drawing.Point(213, 12);
            огрнTextBox.MaximumSize = new System.Drawing.Size(119, 0);
            огрнTextBox.MinimumSize = new System.Drawing.Size(119, 0);
            огрнTextBox.Name = "огрнTextBox";
            огрнTextBox.Size = new System.Drawing.Size(119, 20);
            огрнTextBox.StyleController = layoutControl1;
            огрнTextBox.TabIndex = 280;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem8,
            emptySpaceItem2,
            emptySpaceItem1,
            ипLayoutControlItem,
            самозанятыйLayoutControlItem,
            кодНалогоплатеьщикаВстранеLayoutControlItem,
            layoutControlItem17,
            layoutControlItem18,
            emptySpaceItem3,
            layoutControlItem19,
            layoutControlItem20,
            layoutControlItem23,
            кодСтраныLayoutControlItem,
            оргПравоваяФормаLayoutControlItem,
            layoutControlItem27,
            layoutControlItem28,
            layoutControlItem3,
            emptySpaceItem5,
            layoutControlItem4,
            emptySpaceItem6,
            emptySpaceItem7,
            layoutControlItem5,
            emptySpaceItem8,
            layoutControlItem29,
            emptySpaceItem9,
            layoutControlItem26,
            layoutControlItem2,
            layoutControlItem6,
            layoutControlItemСправочник,
            layoutControlItem15,
            layoutControlItem21,
            layoutControlItem32,
            layoutControlItemМикропредприятие,
            layoutControlItemLargestTaxKpp});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(619, 653);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = датаПостановкиНаУчетDateTime;
            layoutControlItem8.CustomizationFormText = "Дата постановки на учет в налоговом органе:";
            layoutControlItem8.Location = new System.Drawing.Point(0, 395);
            layoutControlItem8.MaxSize = new System.Drawing.Size(384, 27);
            layoutControlItem8.MinSize = new System.Drawing.Size(384, 27);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(384, 27);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "Дата постановки на учет в налоговом органе:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem8.TextSize = new System.Drawing.Size(237, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(384, 395);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(215, 27);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 593);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(599, 40);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ипLayoutControlItem
            // 
            ипLayoutControlItem.Control = ипCheckBox;
            ипLayoutControlItem.CustomizationFormText = " ";
            ипLayoutControlItem.Location = new System.Drawing.Point(0, 362);
            ипLayoutControlItem.MaxSize = new System.Drawing.Size(0, 33);
            ипLayoutControlItem.MinSize = new System.Drawing.Size(24, 33);
            ипLayoutControlItem.Name = "ипLayoutControlItem";
            ипLayoutControlItem.Size = new System.Drawing.Size(300, 33);
            ипLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ипLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            ипLayoutControlItem.TextVisible = false;
            // 
            // самозанятыйLayoutControlItem
            // 
            самозанятыйLayoutControlItem.Control = самозанятыйCheckBox;
            самозанятыйLayoutControlItem.Location = new System.Drawing.Point(300, 362);
            самозанятыйLayoutControlItem.MaxSize = new System.Drawing.Size(0, 33);
            самозанятыйLayoutControlItem.MinSize = new System.Drawing.Size(24, 33);
            самозанятыйLayoutControlItem.Name = "самозанятыйLayoutControlItem";
            самозанятыйLayoutControlItem.Size = new System.Drawing.Size(299, 33);
            самозанятыйLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            самозанятыйLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            самозанятыйLayoutControlItem.TextVisible = false;
            // 
            // кодНалогоплатеьщикаВстранеLayoutControlItem
            // 
            кодНалогоплатеьщикаВстранеLayoutControlItem.Control = кодНалогоплательщикаTextEdit;
            кодНалогоплатеьщикаВстранеLayoutControlItem.CustomizationFormText = "Код налогоплательщика:";
            кодНалогоплатеьщикаВстранеLayoutControlItem.Location = new System.Drawing.Point(0, 314);
            кодНалогоплатеьщикаВстранеLayoutControlItem.Name = "кодНалогоплатеьщикаВстранеLayoutControlItem";
            кодНалогоплатеьщикаВстранеLayoutControlItem.Size = new System.Drawing.Size(437, 24);
            кодНалогоплатеьщикаВстранеLayoutControlItem.Text = "Код налогоплательщика";
            кодНалогоплатеьщикаВстранеLayoutControlItem.TextSize = new System.Drawing.Size(198, 13);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = учреждениеУисCheckBox;
            layoutControlItem17.CustomizationFormText = " ";
            layoutControlItem17.Location = new System.Drawing.Point(0, 501);
            layoutControlItem17.MaxSize = new System.Drawing.Size(0, 23);
            layoutControlItem17.MinSize = new System.Drawing.Size(353, 23);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItem17.Size = new System.Drawing.Size(599, 23);
            layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem17.Text = " ";
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = организацияИнвалидовCheckBox;
            layoutControlItem18.CustomizationFormText = " ";
            layoutControlItem18.Location = new System.Drawing.Point(0, 524);
            layoutControlItem18.MaxSize = new System.Drawing.Size(0, 23);
            layoutControlItem18.MinSize = new System.Drawing.Size(282, 23);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItem18.Size = new System.Drawing.Size(599, 23);
            layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem18.Text = " ";
            layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(0, 422);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(599, 10);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = субъектМалогоПредпринимательстваCheckBox;
            layoutControlItem19.CustomizationFormText = " ";
            layoutControlItem19.Location = new System.Drawing.Point(0, 432);
            layoutControlItem19.MaxSize = new System.Drawing.Size(0, 23);
            layoutControlItem19.MinSize = new System.Drawing.Size(357, 23);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItem19.Size = new System.Drawing.Size(599, 23);
            layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem19.Text = " ";
            layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = соноCheckBox;
            layoutControlItem20.CustomizationFormText = " ";
            layoutControlItem20.FillControlToClientArea = false;
            layoutControlItem20.Location = new System.Drawing.Point(0, 478);
            layoutControlItem20.MaxSize = new System.Drawing.Size(0, 23);
            layoutControlItem20.MinSize = new System.Drawing.Size(460, 23);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItem20.Size = new System.Drawing.Size(599, 23);
            layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem20.Text = " ";
            layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem20.TextVisible = false;
            layoutControlItem20.TrimClientAreaToControl = false;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = классификаторSelectSingleControlОКФС;
            layoutControlItem23.CustomizationFormText = "ОКФС:";
            layoutControlItem23.Location = new System.Drawing.Point(0, 240);
            layoutControlItem23.MaxSize = new System.Drawing.Size(0, 25);
            layoutControlItem23.MinSize = new System.Drawing.Size(248, 25);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(599, 25);
            layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem23.Text = "ОКФС";
            layoutControlItem23.TextSize = new System.Drawing.Size(198, 13);
            // 
            // кодСтраныLayoutControlItem
            // 
            кодСтраныLayoutControlItem.Control = классификаторSelectSingleControlОКСМ;
            кодСтраныLayoutControlItem.CustomizationFormText = "Код страны (ОКСМ):";
            кодСтраныLayoutControlItem.Location = new System.Drawing.Point(0, 289);
            кодСтраныLayoutControlItem.MaxSize = new System.Drawing.Size(0, 25);
            кодСтраныLayoutControlItem.MinSize = new System.Drawing.Size(418, 25);
            кодСтраныLayoutControlItem.Name = "кодСтраныLayoutControlItem";
            кодСтраныLayoutControlItem.Size = new System.Drawing.Size(599, 25);
            кодСтраныLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            кодСтраныLayoutControlItem.Text = "Код страны (ОКСМ)";
            кодСтраныLayoutControlItem.TextSize = new System.Drawing.Size(198, 13);
            // 
            // оргПравоваяФормаLayoutControlItem
            // 
            оргПравоваяФормаLayoutControlItem.Control = оргПравоваяФормаSelectSingleControl;
            оргПравоваяФормаLayoutControlItem.CustomizationFormText = "ОКОПФ:";
            оргПравоваяФормаLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            оргПравоваяФормаLayoutControlItem.MaxSize = new System.Drawing.Size(0, 25);
            оргПравоваяФормаLayoutControlItem.MinSize = new System.Drawing.Size(248, 25);
            оргПравоваяФормаLayoutControlItem.Name = "оргПравоваяФормаLayoutControlItem";
            оргПравоваяФормаLayoutControlItem.Size = new System.Drawing.Size(599, 25);
            оргПравоваяФормаLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            оргПравоваяФормаLayoutControlItem.Text = "ОКОПФ";
            оргПравоваяФормаLayoutControlItem.TextSize = new System.Drawing.Size(198, 13);
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = наименованиеTextBox;
            layoutControlItem27.Location = new System.Drawing.Point(0, 72);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(599, 24);
            layoutControlItem27.Text = "Наименование";
            layoutControlItem27.TextSize = new System.Drawing.Size(198, 13);
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = краткоеНаименованиеTextBox;
            layoutControlItem28.Location = new System.Drawing.Point(0, 96);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(599, 24);
            layoutControlItem28.Text = "Сокращенно";
            layoutControlItem28.TextSize = new System.Drawing.Size(198, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = октмоTextBox;
            layoutControlItem3.Location = new System.Drawing.Point(0, 192);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(437, 24);
            layoutControlItem3.Text = "ОКТМО";
            layoutControlItem3.TextSize = new System.Drawing.Size(198, 13);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(437, 192);
            emptySpaceItem5.MaxSize = new System.Drawing.Size(162, 24);
            emptySpaceItem5.MinSize = new System.Drawing.Size(162, 24);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(162, 24);
            emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = окпоTextBox;
            layoutControlItem4.Location = new System.Drawing.Point(0, 216);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(437, 24);
            layoutControlItem4.Text = "ОКПО";
            layoutControlItem4.TextSize = new System.Drawing.Size(198, 13);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new System.Drawing.Point(437, 216);
            emptySpaceItem6.MaxSize = new System.Drawing.Size(162, 24);
            emptySpaceItem6.MinSize = new System.Drawing.Size(162, 24);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(162, 24);
            emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.Location = new System.Drawing.Point(437, 314);
            emptySpaceItem7.MaxSize = new System.Drawing.Size(162, 24);
            emptySpaceItem7.MinSize = new System.Drawing.Size(162, 24);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(162, 24);
            emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = странаComboBox;
            layoutControlItem5.Location = new System.Drawing.Point(0, 265);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(437, 24);
            layoutControlItem5.Text = "Страна";
            layoutControlItem5.TextSize = new System.Drawing.Size(198, 13);
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.Location = new System.Drawing.Point(437, 265);
            emptySpaceItem8.MaxSize = new System.Drawing.Size(162, 24);
            emptySpaceItem8.MinSize = new System.Drawing.Size(162, 24);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new System.Drawing.Size(162, 24);
            emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem29
            // 
            layoutControlItem29.Control = типОрганизацииСomboBox;
            layoutControlItem29.Location = new System.Drawing.Point(0, 338);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Size = new System.Drawing.Size(437, 24);
            layoutControlItem29.Text = "Тип";
            layoutControlItem29.TextSize = new System.Drawing.Size(198, 13);
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.Location = new System.Drawing.Point(437, 338);
            emptySpaceItem9.MaxSize = new System.Drawing.Size(162, 24);
            emptySpaceItem9.MinSize = new System.Drawing.Size(162, 24);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(162, 24);
            emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = иннTextBox;
            layoutControlItem26.FillControlToClientArea = false;
            layoutControlItem26.Location = new System.Drawing.Point(0, 24);
            layoutControlItem26.MaxSize = new System.Drawing.Size(257, 24);
            layoutControlItem26.MinSize = new System.Drawing.Size(257, 24);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(599, 24);
            layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem26.Text = "ИНН";
            layoutControlItem26.TextSize = new System.Drawing.Size(198, 13);
            layoutControlItem26.TrimClientAreaToControl = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = кппTextBox;
            layoutControlItem2.FillControlToClientArea = false;
            layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(324, 24);
            layoutControlItem2.Text = "КПП";
            layoutControlItem2.TextSize = new System.Drawing.Size(198, 13);
            layoutControlItem2.TrimClientAreaToControl = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButtonЗаполнитьпоИНН;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(324, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 0, 0);
            layoutControlItem6.Size = new System.Drawing.Size(104, 24);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItemСправочник
            // 
            layoutControlItemСправочник.Control = simpleButtonПоставщики;
            layoutControlItemСправочник.Location = new System.Drawing.Point(428, 48);
            layoutControlItemСправочник.Name = "layoutControlItemСправочник";
            layoutControlItemСправочник.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 0, 0);
            layoutControlItemСправочник.Size = new System.Drawing.Size(171, 24);
            layoutControlItemСправочник.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemСправочник.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = субъектСреднегоПредпринимательстваCheckBox;
            layoutControlItem15.Location = new System.Drawing.Point(0, 455);
            layoutControlItem15.MaxSize = new System.Drawing.Size(0, 23);
            layoutControlItem15.MinSize = new System.Drawing.Size(369, 23);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItem15.Size = new System.Drawing.Size(599, 23);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = огрнTextBox;
            layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            layoutControlItem21.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem21.MinSize = new System.Drawing.Size(188, 24);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(599, 24);
            layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem21.Text = "ОГРН / ОГРНИП";
            layoutControlItem21.TextSize = new System.Drawing.Size(198, 13);
            // 
            // layoutControlItem32
            // 
            layoutControlItem32.Control = checkEditФилиал;
            layoutControlItem32.Location = new System.Drawing.Point(0, 169);
            layoutControlItem32.Name = "layoutControlItem32";
            layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItem32.Size = new System.Drawing.Size(599, 23);
            layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItemМикропредприятие
            // 
            layoutControlItemМикропредприятие.Control = checkEditМикропредприятие;
            layoutControlItemМикропредприятие.Location = new System.Drawing.Point(0, 547);
            layoutControlItemМикропредприятие.Name = "layoutControlItemМикропредприятие";
            layoutControlItemМикропредприятие.Padding = new DevExpress.XtraLayout.Utils.Padding(134, 2, 2, 2);
            layoutControlItemМикропредприятие.Size = new System.Drawing.Size(599, 23);
            layoutControlItemМикропредприятие.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemМикропредприятие.TextVisible = false;
            // 
            // контактыTabPage
            // 
            контактыTabPage.Controls.Add(panelControl2);
            контактыTabPage.Name = "контактыTabPage";
            контактыTabPage.Size = new System.Drawing.Size(598, 591);
            контактыTabPage.Text = "Контакты";
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(контакноеЛицоLayoutControl);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(598, 591);
            panelControl2.TabIndex = 236;
            // 
            // контакноеЛицоLayoutControl
            // 
            контакноеЛицоLayoutControl.AllowCustomization = false;
            контакноеЛицоLayoutControl.Controls.Add(почтовыйИндексTextBox);
            контакноеЛицоLayoutControl.Controls.Add(дополнительноКонтактнаяИнформацияTextBox);
            контакноеЛицоLayoutControl.Controls.Add(телефонКонтактногоЛицаTextBox);
            контакноеЛицоLayoutControl.Controls.Add(emalКонтактногоЛицаTextBox);
            контакноеЛицоLayoutControl.Controls.Add(отчествоTextBox);
            контакноеЛицоLayoutControl.Controls.Add(имяTextBox);
            контакноеЛицоLayoutControl.Controls.Add(фамилияTextBox);
            контакноеЛицоLayoutControl.Controls.Add(фактическийАдресTextBox);
            контакноеЛицоLayoutControl.Controls.Add(юридическийАдресTextBox);
            контакноеЛицоLayoutControl.Controls.Add(адресВстранеTextEdit);
            контакноеЛицоLayoutControl.Controls.Add(руководительTextBox);
            контакноеЛицоLayoutControl.Controls.Add(hintButton3);
            контакноеЛицоLayoutControl.Controls.Add(hintButton2);
            контакноеЛицоLayoutControl.Controls.Add(регионLookup);
            контакноеЛицоLayoutControl.Controls.Add(hintButton1);
            контакноеЛицоLayoutControl.Controls.Add(телефонВстранеTextEdit);
            контакноеЛицоLayoutControl.Controls.Add(emailВстранеTextEdit);
            контакноеЛицоLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            контакноеЛицоLayoutControl.Location = new System.Drawing.Point(2, 2);
            контакноеЛицоLayoutControl.Name = "контакноеЛицоLayoutControl";
            контакноеЛицоLayoutControl.Root = layoutControlGroup3;
            контакноеЛицоLayoutControl.Size = new System.Drawing.Size(594, 587);
            контакноеЛицоLayoutControl.TabIndex = 0;
            контакноеЛицоLayoutControl.Text = "layoutControl2";
            // 
            // почтовыйИндексTextBox
            // 
            почтовыйИндексTextBox.Location = new System.Drawing.Point(179, 202);
            почтовыйИндексTextBox.Name = "почтовыйИндексTextBox";
            почтовыйИндексTextBox.Size = new System.Drawing.Size(375, 20);
            почтовыйИндексTextBox.StyleController = контакноеЛицоLayoutControl;
            почтовыйИндексTextBox.TabIndex = 278;
            // 
            // дополнительноКонтактнаяИнформацияTextBox
            // 
            дополнительноКонтактнаяИнформацияTextBox.Location = new System.Drawing.Point(14, 408);
            дополнительноКонтактнаяИнформацияTextBox.Name = "дополнительноКонтактнаяИнформацияTextBox";
            дополнительноКонтактнаяИнформацияTextBox.Size = new System.Drawing.Size(566, 165);
            дополнительноКонтактнаяИнформацияTextBox.StyleController = контакноеЛицоLayoutControl;
            дополнительноКонтактнаяИнформацияTextBox.TabIndex = 277;
            // 
            // телефонКонтактногоЛицаTextBox
            // 
            телефонКонтактногоЛицаTextBox.Location = new System.Drawing.Point(179, 366);
            телефонКонтактногоЛицаTextBox.Name = "телефонКонтактногоЛицаTextBox";
            телефонКонтактногоЛицаTextBox.Size = new System.Drawing.Size(375, 20);
            телефонКонтактногоЛицаTextBox.StyleController = контакноеЛицоLayoutControl;
            телефонКонтактногоЛицаTextBox.TabIndex = 275;
            // 
            // emalКонтактногоЛицаTextBox
            // 
            emalКонтактногоЛицаTextBox.Location = new System.Drawing.Point(179, 342);
            emalКонтактногоЛицаTextBox.Name = "emalКонтактногоЛицаTextBox";
            emalКонтактногоЛицаTextBox.Size = new System.Drawing.Size(401, 20);
            emalКонтактногоЛицаTextBox.StyleController = контакноеЛицоLayoutControl;
            emalКонтактногоЛицаTextBox.TabIndex = 274;
            // 
            // отчествоTextBox
            // 
            отчествоTextBox.Location = new System.Drawing.Point(179, 318);
            отчествоTextBox.Name = "отчествоTextBox";
            отчествоTextBox.Size = new System.Drawing.Size(401, 20);
            отчествоTextBox.StyleController = контакноеЛицоLayoutControl;
            отчествоTextBox.TabIndex = 273;
            // 
            // имяTextBox
            // 
            имяTextBox.Location = new System.Drawing.Point(179, 294);
            имяTextBox.Name = "имяTextBox";
            имяTextBox.Size = new System.Drawing.Size(401, 20);
            имяTextBox.StyleController = контакноеЛицоLayoutControl;
            имяTextBox.TabIndex = 272;
            // 
            // фамилияTextBox
            // 
            фамилияTextBox.Location = new System.Drawing.Point(179, 270);
            фамилияTextBox.Name = "фамилияTextBox";
            фамилияTextBox.Size = new System.Drawing.Size(401, 20);
            фамилияTextBox.StyleController = контакноеЛицоLayoutControl;
            фамилияTextBox.TabIndex = 271;
            // 
            // фактическийАдресTextBox
            // 
            фактическийАдресTextBox.Location = new System.Drawing.Point(179, 152);
            фактическийАдресTextBox.Name = "фактическийАдресTextBox";
            фактическийАдресTextBox.Size = new System.Drawing.Size(401, 20);
            фактическийАдресTextBox.StyleController = контакноеЛицоLayoutControl;
            фактическийАдресTextBox.TabIndex = 270;
            // 
            // юридическийАдресTextBox
            // 
            юридическийАдресTextBox.Location = new System.Drawing.Point(179, 128);
            юридическийАдресTextBox.Name = "юридическийАдресTextBox";
            юридическийАдресTextBox.Size = new System.Drawing.Size(401, 20);
            юридическийАдресTextBox.StyleController = контакноеЛицоLayoutControl;
            юридическийАдресTextBox.TabIndex = 269;
            // 
            // адресВстранеTextEdit
            // 
            адресВстранеTextEdit.Location = new System.Drawing.Point(179, 56);
            адресВстранеTextEdit.Name = "адресВстранеTextEdit";
            адресВстранеTextEdit.Size = new System.Drawing.Size(401, 20);
            адресВстранеTextEdit.StyleController = контакноеЛицоLayoutControl;
            адресВстранеTextEdit.TabIndex = 268;
            // 
            // руководительTextBox
            // 
            руководительTextBox.Location = new System.Drawing.Point(179, 32);
            руководительTextBox.Name = "руководительTextBox";
            руководительTextBox.Size = new System.Drawing.Size(401, 20);
            руководительTextBox.StyleController = контакноеЛицоLayoutControl;
            руководительTextBox.TabIndex = 267;
            // 
            // hintButton3
            // 
            hintButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton3.BackgroundImage")));
            hintButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            hintButton3.Location = new System.Drawing.Point(558, 202);
            hintButton3.MaximumSize = new System.Drawing.Size(22, 22);
            hintButton3.MinimumSize = new System.Drawing.Size(22, 22);
            hintButton3.Name = "hintButton3";
            hintButton3.Size = new System.Drawing.Size(22, 22);
            toolTipTitleItem1.Text = "Почтовый индекс";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Поле используется при работе по 223-ФЗ";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            hintButton3.SuperTip = superToolTip2;
            hintButton3.TabIndex = 266;
            // 
            // hintButton2
            // 
            hintButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton2.BackgroundImage")));
            hintButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            hintButton2.Location = new System.Drawing.Point(558, 176);
            hintButton2.MaximumSize = new System.Drawing.Size(22, 22);
            hintButton2.MinimumSize = new System.Drawing.Size(22, 22);
            hintButton2.Name = "hintButton2";
            hintButton2.Size = new System.Drawing.Size(22, 22);
            toolTipTitleItem2.Text = "Регион";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Поле используется при работе по 223-ФЗ";
            superToolTip3.Items.Add(toolTipTitleItem2);
            superToolTip3.Items.Add(toolTipItem3);
            hintButton2.SuperTip = superToolTip3;
            hintButton2.TabIndex = 265;
            // 
            // регионLookup
            // 
            регионLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            регионLookup.Location = new System.Drawing.Point(179, 176);
            регионLookup.Margin = new System.Windows.Forms.Padding(0);
            регионLookup.Name = "регионLookup";
            регионLookup.SelectedItem = null;
            регионLookup.ShowToolTips = true;
            регионLookup.Size = new System.Drawing.Size(375, 20);
            регионLookup.SupressChangeEventOnAssign = false;
            регионLookup.SupressRedundantEventOnSelect = false;
            регионLookup.TabIndex = 234;
            регионLookup.ToolTipController = null;
            // 
            // hintButton1
            // 
            hintButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton1.BackgroundImage")));
            hintButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            hintButton1.Location = new System.Drawing.Point(558, 366);
            hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
            hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
            hintButton1.Name = "hintButton1";
            hintButton1.Size = new System.Drawing.Size(22, 22);
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem3.Text = "Телефон";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Рекомендуем ввести телефон без пробелов в формате:\r\n<i>код страны - код города - номер</i>,\r\nт.к. в некоторых случаях только такой формат корректно обрабатывается ЕИС.\r\nПример: <i>7-123-4567890</i>";
            superToolTip4.Items.Add(toolTipTitleItem3);
            superToolTip4.Items.Add(toolTipItem4);
            hintButton1.SuperTip = superToolTip4;
            hintButton1.TabIndex = 233;
            // 
            // телефонВстранеTextEdit
            // 
            телефонВстранеTextEdit.Location = new System.Drawing.Point(179, 104);
            телефонВстранеTextEdit.Name = "телефонВстранеTextEdit";
            телефонВстранеTextEdit.Size = new System.Drawing.Size(401, 20);
            телефонВстранеTextEdit.StyleController = контакноеЛицоLayoutControl;
            телефонВстранеTextEdit.TabIndex = 263;
            // 
            // emailВстранеTextEdit
            // 
            emailВстранеTextEdit.Location = new System.Drawing.Point(179, 80);
            emailВстранеTextEdit.Name = "emailВстранеTextEdit";
            emailВстранеTextEdit.Size = new System.Drawing.Size(401, 20);
            emailВстранеTextEdit.StyleController = контакноеЛицоLayoutControl;
            emailВстранеTextEdit.TabIndex = 262;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlGroup4,
            layoutControlGroup2});
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup3.Size = new System.Drawing.Size(594, 587);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem7,
            layoutControlItem10,
            layoutControlItem11,
            layoutControlItem12,
            layoutControlItem13,
            layoutControlItem14,
            layoutControlItem16});
            layoutControlGroup4.Location = new System.Drawing.Point(0, 238);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(594, 349);
            layoutControlGroup4.Text = "Контактное лицо";
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = hintButton1;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new System.Drawing.Point(544, 96);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(26, 26);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = фамилияTextBox;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(570, 24);
            layoutControlItem10.Text = "Фамилия:";
            layoutControlItem10.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = имяTextBox;
            layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(570, 24);
            layoutControlItem11.Text = "Имя:";
            layoutControlItem11.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = отчествоTextBox;
            layoutControlItem12.Location = new System.Drawing.Point(0, 48);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(570, 24);
            layoutControlItem12.Text = "Отчество:";
            layoutControlItem12.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = emalКонтактногоЛицаTextBox;
            layoutControlItem13.Location = new System.Drawing.Point(0, 72);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(570, 24);
            layoutControlItem13.Text = "E-mail:";
            layoutControlItem13.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = телефонКонтактногоЛицаTextBox;
            layoutControlItem14.Location = new System.Drawing.Point(0, 96);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(544, 26);
            layoutControlItem14.Text = "Телефон:";
            layoutControlItem14.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = дополнительноКонтактнаяИнформацияTextBox;
            layoutControlItem16.Location = new System.Drawing.Point(0, 122);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(570, 185);
            layoutControlItem16.Text = "Дополнительно:";
            layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem16.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            emailВстранеLayoutControlItem,
            телефонВстранеLayoutControlItem,
            layoutControlItem22,
            layoutControlItem24,
            layoutControlItem25,
            layoutControlItem30,
            адресВстранеLayoutControlItem,
            layoutControlItem31,
            layoutControlItem9,
            layoutControlItem1});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(594, 238);
            layoutControlGroup2.Text = "Контакты";
            // 
            // emailВстранеLayoutControlItem
            // 
            emailВстранеLayoutControlItem.Control = emailВстранеTextEdit;
            emailВстранеLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            emailВстранеLayoutControlItem.Name = "emailВстранеLayoutControlItem";
            emailВстранеLayoutControlItem.Size = new System.Drawing.Size(570, 24);
            emailВстранеLayoutControlItem.Text = "E-mail в стране регистрации:";
            emailВстранеLayoutControlItem.TextSize = new System.Drawing.Size(162, 13);
            // 
            // телефонВстранеLayoutControlItem
            // 
            телефонВстранеLayoutControlItem.Control = телефонВстранеTextEdit;
            телефонВстранеLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            телефонВстранеLayoutControlItem.Name = "телефонВстранеLayoutControlItem";
            телефонВстранеLayoutControlItem.Size = new System.Drawing.Size(570, 24);
            телефонВстранеLayoutControlItem.Text = "Телефон в стране регистрации:";
            телефонВстранеLayoutControlItem.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = регионLookup;
            layoutControlItem22.Location = new System.Drawing.Point(0, 144);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(544, 26);
            layoutControlItem22.Text = "Регион:";
            layoutControlItem22.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = hintButton2;
            layoutControlItem24.Location = new System.Drawing.Point(544, 144);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(26, 26);
            layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = hintButton3;
            layoutControlItem25.Location = new System.Drawing.Point(544, 170);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(26, 26);
            layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            layoutControlItem30.Control = руководительTextBox;
            layoutControlItem30.Location = new System.Drawing.Point(0, 0);
            layoutControlItem30.Name = "layoutControlItem30";
            layoutControlItem30.Size = new System.Drawing.Size(570, 24);
            layoutControlItem30.Text = "Руководитель:";
            layoutControlItem30.TextSize = new System.Drawing.Size(162, 13);
            // 
            // адресВстранеLayoutControlItem
            // 
            адресВстранеLayoutControlItem.Control = адресВстранеTextEdit;
            адресВстранеLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            адресВстранеLayoutControlItem.Name = "адресВстранеLayoutControlItem";
            адресВстранеLayoutControlItem.Size = new System.Drawing.Size(570, 24);
            адресВстранеLayoutControlItem.Text = "Адрес в стране регистрации:";
            адресВстранеLayoutControlItem.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem31
            // 
            layoutControlItem31.Control = юридическийАдресTextBox;
            layoutControlItem31.Location = new System.Drawing.Point(0, 96);
            layoutControlItem31.Name = "layoutControlItem31";
            layoutControlItem31.Size = new System.Drawing.Size(570, 24);
            layoutControlItem31.Text = "Почтовый адрес:";
            layoutControlItem31.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = фактическийАдресTextBox;
            layoutControlItem9.Location = new System.Drawing.Point(0, 120);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(570, 24);
            layoutControlItem9.Text = "Адрес местонахождения:";
            layoutControlItem9.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = почтовыйИндексTextBox;
            layoutControlItem1.Location = new System.Drawing.Point(0, 170);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(544, 26);
            layoutControlItem1.Text = "Почтовый индекс:";
            layoutControlItem1.TextSize = new System.Drawing.Size(162, 13);
            // 
            // textEditLargestTaxKpp
            // 
            textEditLargestTaxKpp.Location = new System.Drawing.Point(213, 132);
            textEditLargestTaxKpp.MaximumSize = new System.Drawing.Size(119, 0);
            textEditLargestTaxKpp.MinimumSize = new System.Drawing.Size(119, 0);
            textEditLargestTaxKpp.Name = "textEditLargestTaxKpp";
            textEditLargestTaxKpp.Size = new System.Drawing.Size(119, 20);
            textEditLargestTaxKpp.StyleController = layoutControl1;
            textEditLargestTaxKpp.TabIndex = 283;
            // 
            // layoutControlItemLargestTaxKpp
            // 
            layoutControlItemLargestTaxKpp.Control = textEditLargestTaxKpp;
            layoutControlItemLargestTaxKpp.Location = new System.Drawing.Point(0, 120);
            layoutControlItemLargestTaxKpp.Name = "layoutControlItemLargestTaxKpp";
            layoutControlItemLargestTaxKpp.Size = new System.Drawing.Size(599, 24);
            layoutControlItemLargestTaxKpp.Text = "КПП крупнейшего налогоплательщика";
            layoutControlItemLargestTaxKpp.TextSize = new System.Drawing.Size(198, 13);
            // 
            // ПоставщикОсновныеСвойства
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtraTabControl1);
            Name = "ПоставщикОсновныеСвойства";
            Size = new System.Drawing.Size(629, 685);
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            основноеTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkEditМикропредприятие.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditФилиал.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(субъектСреднегоПредпринимательстваCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(типОрганизацииСomboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(странаComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(окпоTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(октмоTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(кппTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(иннTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(краткоеНаименованиеTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(наименованиеTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(соноCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(субъектМалогоПредпринимательстваCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(организацияИнвалидовCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(учреждениеУисCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(кодНалогоплательщикаTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(огрнTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ипLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(самозанятыйLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(кодНалогоплатеьщикаВстранеLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(кодСтраныLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(оргПравоваяФормаLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemСправочник)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemМикропредприятие)).EndInit();
            контактыTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(контакноеЛицоLayoutControl)).EndInit();
            контакноеЛицоLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(почтовыйИндексTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(дополнительноКонтактнаяИнформацияTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(телефонКонтактногоЛицаTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emalКонтактногоЛицаTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(отчествоTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(имяTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(фамилияTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(фактическийАдресTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(юридическийАдресTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(адресВстранеTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(руководительTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(телефонВстранеTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emailВстранеTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emailВстранеLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(телефонВстранеLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(адресВстранеLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditLargestTaxKpp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemLargestTaxKpp)).EndInit();
            ResumeLayout(false);
        }
    }
}
