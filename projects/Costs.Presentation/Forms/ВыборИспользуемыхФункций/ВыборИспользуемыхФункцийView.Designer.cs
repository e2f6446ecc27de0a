using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Лимиты;

namespace Costs.Presentation.Forms.ВыборИспользуемыхФункций
{
	partial class ВыборИспользуемыхФункцийView
	{
		private IContainer components = null;
		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private CheckEdit подразделенияCheckBox;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlGroup layoutControlGroup2;
		private CheckEdit категорииРасходовCheckBox;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlGroup layoutControlGroup3;
		private CheckEdit системаОграниченияДоступаCheckBox;
		private LayoutControlGroup layoutControlGroup5;
		private LayoutControlItem layoutControlItem32;
		private LayoutControlGroup layoutControlGroup4;
		private CheckEdit заказчикиCheckBox;
		private LayoutControlItem layoutControlItem34;
		private SimpleButton cancelButton;
		private SimpleButton okButton;
		private PanelControl buttonPanel;
		private ComboBoxEdit законComboBoxEdit;
		private LayoutControlItem layoutControlItem38;
		private CheckEdit отвественноеЛицоCheckBox;
	    private HintButton hintButton6;
	    private HintButton hintButton5;
	    private HintButton hintButton3;
	    private HintButton hintButton2;
	    private HintButton hintButton1;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem9;
		private LayoutControlItem layoutControlItem10;
		private LayoutControlItem layoutControlItem12;
        private ComboBoxEdit распределениеЛимитовComboBoxEdit;
        private LayoutControlItem layoutControlItem4;
        private TextEdit шаблонГенерацииTextEdit;
        private LayoutControlItem layoutControlItem13;
        private System.Windows.Forms.NumericUpDown следующийНомерNumericUpDown;
        private LayoutControlItem layoutControlItem14;
        private CheckEdit генерироватьАвтоматическиCheckEdit;
        private LayoutControlItem layoutControlItem15;
        private HintButton hintButton7;
        private LayoutControlItem layoutControlItem16;
        private HintButton hintButton9;
        private LayoutControlItem layoutControlItem18;
        private CheckEdit облакоCheckEdit;
        private LayoutControlItem layoutControlItem6;
        private HintButton hintButton11;
        private HintButton hintButton10;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem22;
        private EmptySpaceItem emptySpaceItem1;
	    private HintButton hintButton13;
	    private CheckEdit можноПоказыватьФормуЛояльностиCheckEdit;
	    private LayoutControlItem layoutControlItem24;
	    private LayoutControlItem layoutControlItem25;
	    private HintButton hintButton8;
	    private CheckEdit поставкаЛекарствВУпаковкахCheckEdit;
	    private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem21;
        private HintButton hintButtonЗагрузкаДубли;
        private CheckEdit удалятьПохожиеДокументыОбИсполненииCheckEdit;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem11;
        private CheckEdit checkEditАвтозагрузкаИсполнение44;
        private CheckEdit checkEditАвтозагрузкаКонтракт44;
        private CheckEdit checkEditАвтозагрузкаКонтракт223;
        private CheckEdit checkEditАвтозагрузкаРезультатПроведения44;
        private CheckEdit checkEditАвтозагрузкаИзвещение223;
        private CheckEdit checkEditАвтозагрузкаИзвещение44;
        private CheckEdit checkEditАвтозагрузка223;
        private CheckEdit checkEditАвтозагрузка44;
        private CheckEdit checkEditImport223LKInfo;
        private LayoutControlItem layoutControlItemImport223LkInfo;
        private CheckEdit checkEditUseRusCert;
        private LayoutControlItem layoutControlItem19;
        private CheckEdit checkEditИмпортИзЛогов223;
        private CheckEdit checkEditЛогироватьДанныеИз223Лк;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layoutControlItemImport223FromLogsCheckEdit;
        private HintButton hintButton4;
        private LayoutControlItem layoutControlItemImport223FromLogsHint;
        private CheckEdit checkEditEAP;
        private LayoutControlItem layoutControlItem28;
        private HintButton hintButtonEAP;
        private LayoutControlItem layoutControlItem29;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LayoutControlGroup layoutControlGroupАвтозагрузка;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItemАвтозагрузка44;
        private LayoutControlItem layoutControlItemАвтозагрузка223;
        private LayoutControlItem layoutControlItem26;
        private EmptySpaceItem emptySpaceItemАвтозагрузкаПерезапись44;
        private EmptySpaceItem emptySpaceItemАвтозагрузкаПерезапись223;
        private EmptySpaceItem emptySpaceItem9;
        private EmptySpaceItem emptySpaceItem8;
        private LayoutControlItem layoutControlItemАвтозагрузкаКонтракт223;
        private LayoutControlItem layoutControlItemАвтозагрузкаИзвещение223;
        private LayoutControlItem layoutControlItemАвтозагрузкаИзвещение44;
        private LayoutControlItem layoutControlItemАвтозагрузкаРезультатПроведения44;
        private LayoutControlItem layoutControlItemАвтозагрузкаКонтракт44;
        private LayoutControlItem layoutControlItemАвтозагрузкаИсполнение44;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem7;
        private EmptySpaceItem emptySpaceItem6;

        #region Поля

        private readonly CheckEditDataSource Автозагрузка44Ds;
        private readonly CheckEditDataSource Автозагрузка223Ds;

        private readonly CheckEditDataSource АвтозагрузкаИзвещение44Ds;
        private readonly CheckEditDataSource АвтозагрузкаРезультатПроведения44Ds;
        private readonly CheckEditDataSource АвтозагрузкаКонтракт44Ds;
        private readonly CheckEditDataSource АвтозагрузкаИсполнение44Ds;

        private readonly CheckEditDataSource АвтозагрузкаИзвещение223Ds;
        private readonly CheckEditDataSource АвтозагрузкаКонтракт223Ds;

        # endregion

        public IDataSource<bool> ПоставкаЛекарствВУпаковках { get; set; }
        public IDataSource<bool> Подразделения { get; set; }
        public IDataSource<bool> КатегорииРасходов { get; set; }
        public IDataSource<bool> ОтветственноеЛицо { get; set; }
        public IDataSource<bool> СистемаОграниченияДоступа { get; set; }
        public IDataSource<bool> Заказчики { get; set; }
        public IDataSource<Закон> ИспользуемыйЗакон { get; set; }
        private IDataSource<ЗаконOnView> ЗаконDataSource { get; set; }

        public IDataSource<bool> АвтоматическиГенерироватьРегНомер { get; set; }
        public IDataSource<String> ШаблонГенерации { get; set; }
        public IDataSource<Int32> СледующийНомерГенерации { get; set; }
        public IDataSource<СпособРаспределенияЛимитов> СпособРаспределенияЛимитов { get; set; }
        public IDataSource<bool> УдалятьПохожиеДокументыОбИсполнении { get; set; }
        public IDataSource<bool> ИмпортироватьДанныеЛК223 { get; set; }
        public IDataSource<bool> ИмпортироватьДанныеЛК223ИзЛогов { get; set; }
        public IDataSource<bool> ЛогироватьДанныеЛК223 { get; set; }
        public IDataSource<bool> ИспользуетсяСертификатМинцифры { get; set; }
        public IDataSource<bool> МожноПоказыватьФормуЛояльности { get; set; }

        public IDataSource<bool> Автозагрузка44
        {
            get { return Автозагрузка44Ds; }
        }

        public IDataSource<bool> АвтозагрузкаИзвещение44
        {
            get { return АвтозагрузкаИзвещение44Ds; }
        }

        public IDataSource<bool> АвтозагрузкаРезультатПроведения44
        {
            get { return АвтозагрузкаРезультатПроведения44Ds; }
        }

        public IDataSource<bool> АвтозагрузкаКонтракт44
        {
            get { return АвтозагрузкаКонтракт44Ds; }
        }

        public IDataSource<bool> АвтозагрузкаИсполнение44
        {
            get { return АвтозагрузкаИсполнение44Ds; }
        }

        public IDataSource<bool> Автозагрузка223
        {
            get { return Автозагрузка223Ds; }
        }

        public IDataSource<bool> АвтозагрузкаИзвещение223
        {
            get { return АвтозагрузкаИзвещение223Ds; }
        }

        public IDataSource<bool> АвтозагрузкаКонтракт223
        {
            get { return АвтозагрузкаКонтракт223Ds; }
        }
        public IDataSource<bool> EAP { get; set; }

        public ВыборИспользуемыхФункцийView() {
            InitializeComponent();
            IsModal = false;

            ПоставкаЛекарствВУпаковках = new CheckEditDataSource(поставкаЛекарствВУпаковкахCheckEdit);
            Подразделения = new CheckEditDataSource(подразделенияCheckBox);
            КатегорииРасходов = new CheckEditDataSource(категорииРасходовCheckBox);
            ОтветственноеЛицо = new CheckEditDataSource(отвественноеЛицоCheckBox);
            СистемаОграниченияДоступа = new CheckEditDataSource(системаОграниченияДоступаCheckBox);
            Заказчики = new CheckEditDataSource(заказчикиCheckBox);
            ЗаконDataSource = new EnumDataSource<ЗаконOnView>(законComboBoxEdit, ЗаконOnView.ФЗ_44).NotNull();
            МожноПоказыватьФормуЛояльности = new CheckEditDataSource(можноПоказыватьФормуЛояльностиCheckEdit);
            ИспользуемыйЗакон = new DataSourceAdapter<ЗаконOnView, Закон>(ЗаконDataSource, ConvertToЗакон, ConvertToЗаконOnView);
            АвтоматическиГенерироватьРегНомер = new CheckEditDataSource(генерироватьАвтоматическиCheckEdit);
            ШаблонГенерации = new StringDataSourceEx(шаблонГенерацииTextEdit);
            СледующийНомерГенерации = new IntDataSource(следующийНомерNumericUpDown);
            СпособРаспределенияЛимитов = new EnumDataSource<СпособРаспределенияЛимитов>(распределениеЛимитовComboBoxEdit, global::Costs.Domain.Лимиты.СпособРаспределенияЛимитов.По2018Году).NotNull();
            УдалятьПохожиеДокументыОбИсполнении = new CheckEditDataSource(удалятьПохожиеДокументыОбИсполненииCheckEdit);
            ИмпортироватьДанныеЛК223 = new CheckEditDataSource(checkEditImport223LKInfo);
            ИмпортироватьДанныеЛК223ИзЛогов = new CheckEditDataSource(checkEditИмпортИзЛогов223);
            ЛогироватьДанныеЛК223 = new CheckEditDataSource(checkEditЛогироватьДанныеИз223Лк);
            ИспользуетсяСертификатМинцифры = new CheckEditDataSource(checkEditUseRusCert);

            Автозагрузка44Ds = new CheckEditDataSource(checkEditАвтозагрузка44);
            Автозагрузка223Ds = new CheckEditDataSource(checkEditАвтозагрузка223);
            АвтозагрузкаИзвещение44Ds = new CheckEditDataSource(checkEditАвтозагрузкаИзвещение44);
            АвтозагрузкаРезультатПроведения44Ds = new CheckEditDataSource(checkEditАвтозагрузкаРезультатПроведения44);
            АвтозагрузкаКонтракт44Ds = new CheckEditDataSource(checkEditАвтозагрузкаКонтракт44);
            АвтозагрузкаИсполнение44Ds = new CheckEditDataSource(checkEditАвтозагрузкаИсполнение44);
            АвтозагрузкаИзвещение223Ds = new CheckEditDataSource(checkEditАвтозагрузкаИзвещение223);
            АвтозагрузкаКонтракт223Ds = new CheckEditDataSource(checkEditАвтозагрузкаКонтракт223);
            EAP = new CheckEditDataSource(checkEditEAP);

            ControlHelper.SetVisible(layoutControlItemImport223LkInfo, false);
            ControlHelper.SetVisible(layoutControlItemImport223FromLogsCheckEdit, false);
            ControlHelper.SetVisible(layoutControlItemImport223FromLogsHint, false);

            SetupExtendedMode(() => {
                ControlHelper.SetVisible(layoutControlItemImport223LkInfo, !ControlHelper.GetVisible(layoutControlItemImport223LkInfo));
                ControlHelper.SetVisible(layoutControlItemImport223FromLogsCheckEdit, !ControlHelper.GetVisible(layoutControlItemImport223FromLogsCheckEdit));
                ControlHelper.SetVisible(layoutControlItemImport223FromLogsHint, !ControlHelper.GetVisible(layoutControlItemImport223FromLogsHint));
            });
        }

	    /// <summary>
	    /// Показывать ли рекламу фичи
	    /// </summary>
	    public bool ПоказатьРекламуЭтойФичи { get; set; }

	    public bool СохранятьРезервнуюКопиюВОблаке {
	        get { return облакоCheckEdit.Checked; }
	        set { облакоCheckEdit.Checked = value; }
	    }

	    public void EnableАвтозагрузка(bool enable44, bool enable223) {
	        checkEditАвтозагрузка223.Enabled = enable223;
	        checkEditАвтозагрузка44.Enabled = enable44;

            if (!enable44)
	            Автозагрузка44Ds.Value = false;

	        if (!enable223)
	            Автозагрузка223Ds.Value = false;

            void EnableПерезаписьПриАвтозагрузке(bool a, bool b)
	        {
	            checkEditАвтозагрузкаИзвещение223.Enabled = b;
	            checkEditАвтозагрузкаКонтракт223.Enabled = b;

                checkEditАвтозагрузкаИзвещение44.Enabled = a;
	            checkEditАвтозагрузкаРезультатПроведения44.Enabled = a;
	            checkEditАвтозагрузкаКонтракт44.Enabled = a;
	            checkEditАвтозагрузкаИсполнение44.Enabled = a;

	            if (!a)
	            {
	                АвтозагрузкаИзвещение44Ds.Value = false;
	                АвтозагрузкаИсполнение44Ds.Value = false;
	                АвтозагрузкаКонтракт44Ds.Value = false;
	                АвтозагрузкаРезультатПроведения44Ds.Value = false;
                }

	            if (!b)
	            {
	                АвтозагрузкаИзвещение223Ds.Value = false;
	                АвтозагрузкаКонтракт223Ds.Value = false;
	            }
            }

	        EnableПерезаписьПриАвтозагрузке(Автозагрузка44Ds.Value && enable44, Автозагрузка223Ds.Value && enable223);
        }

	    public void SetОблакоVisible(bool visible) {
	        облакоCheckEdit.Visible = visible;
	    }

        private Закон ConvertToЗакон(ЗаконOnView законOnView)
        {
            switch (законOnView)
            {
                case ЗаконOnView.ФЗ_223: return Закон.ФЗ_223;
                case ЗаконOnView.ФЗ_44: return Закон.ФЗ_44;
                default: return Закон.НеУказан;
            }
        }

        private ЗаконOnView ConvertToЗаконOnView(Закон закон)
        {
            switch (закон)
            {
                case Закон.ФЗ_44: return ЗаконOnView.ФЗ_44;
                case Закон.ФЗ_223: return ЗаконOnView.ФЗ_223;
                default: return ЗаконOnView.НеУказан;
            }
        }

        private enum ЗаконOnView
        {
            [Mirivex.Clr.Standard.Description("44-ФЗ")]
            ФЗ_44,
            [Mirivex.Clr.Standard.Description("223-ФЗ")]
            ФЗ_223,
            [Mirivex.Clr.Standard.Description("Все")]
            НеУказан
        }

        public void SetOkButtonEnabled(bool enabled) {
	        okButton.Enabled = enabled;
	    }

	    public void CloseView() {
	        Close();
	    }

        public void ОтобразитьОшибкуВключенияСистемыБезопастности()
        {
            XtraMessageBox.Show("Система безопасности не была включена, т.к. не создано ни одного пользователя с правами администратора.", "Информация", MessageBoxButtons.OK);
        }

        public bool ПредупредитьПроАдминистраторовИПерезагрузку()
        {
            return XtraMessageBox.Show("Вы активировали систему разграничения прав.\r\nДля ее корректной работы необходимо создать хотя бы одного пользователя с правами администратора."
                + "\r\nВсе пользователи, которые в настоящее время работают в программе (в т.ч. и Вы), будут вынуждены её переоткрыть.\r\nТ.е. перед тем как активировать систему безопасности предупредите всех пользователей, что нужно сохранить сделанные ими изменения.\r\nПриложение будет закрыто, и потребуется его перезапуск.\r\n\r\nПродолжить активацию "
                + "системы безопасности?", "Предупреждение", MessageBoxButtons.YesNo) == DialogResult.Yes;

        }

        public bool ПредупредитьПерезагрузкуИзЗаСистемыБезопастности()
        { 
            return XtraMessageBox.Show("Вы изменили настройки системы разграничения прав. Потребуется перезапуск приложения. Программа будет закрыта.\r\n\r\n"
                + "Продолжить с новыми настройками системы безопасности?", "Предупреждение", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public bool ПодтвердитьОтключенииОпцииВеденияНесколькихЗаказчиков()
        {
            return XtraMessageBox.Show("Вы убрали опцию ведения справочника организаций-заказчиков, однако в системе уже заведено несколько заказчиков.\r\n\r\n" + 
                                       "Чтобы избежать неоднозначных ситуаций рекомендуем сначала удалить всю информацию, которая касается ненужных заказчиков,\r\n" +
                                       "перепроверить права пользователей и лишь затем отключить эту опцию.\r\n\r\n" + 
                                       "Вы действительно хотите отключить опцию?", "Предупреждение", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public event EventHandler OkClicked;
		public event EventHandler CancelClicked;

		void cancelButton_Click(object sender, EventArgs e) {
			if (CancelClicked != null) CancelClicked.Invoke(this, new EventArgs());
		}

		void okButton_Click(object sender, EventArgs e) {
			if (OkClicked != null) OkClicked.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ВыборИспользуемыхФункцийView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.hintButtonEAP = new Mirivex.Controls.HintButton();
            this.checkEditEAP = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton4 = new Mirivex.Controls.HintButton();
            this.checkEditИмпортИзЛогов223 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditЛогироватьДанныеИз223Лк = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseRusCert = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditImport223LKInfo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузкаИсполнение44 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузкаКонтракт44 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузкаКонтракт223 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузкаРезультатПроведения44 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузкаИзвещение223 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузкаИзвещение44 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузка223 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditАвтозагрузка44 = new DevExpress.XtraEditors.CheckEdit();
            this.hintButtonЗагрузкаДубли = new Mirivex.Controls.HintButton();
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton8 = new Mirivex.Controls.HintButton();
            this.поставкаЛекарствВУпаковкахCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton13 = new Mirivex.Controls.HintButton();
            this.можноПоказыватьФормуЛояльностиCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton11 = new Mirivex.Controls.HintButton();
            this.hintButton10 = new Mirivex.Controls.HintButton();
            this.облакоCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton9 = new Mirivex.Controls.HintButton();
            this.hintButton7 = new Mirivex.Controls.HintButton();
            this.генерироватьАвтоматическиCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.следующийНомерNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.шаблонГенерацииTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.распределениеЛимитовComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.отвественноеЛицоCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton6 = new Mirivex.Controls.HintButton();
            this.hintButton5 = new Mirivex.Controls.HintButton();
            this.hintButton3 = new Mirivex.Controls.HintButton();
            this.hintButton2 = new Mirivex.Controls.HintButton();
            this.hintButton1 = new Mirivex.Controls.HintButton();
            this.законComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.заказчикиCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.системаОграниченияДоступаCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.категорииРасходовCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.подразделенияCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImport223FromLogsCheckEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImport223FromLogsHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImport223LkInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupАвтозагрузка = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузка44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузка223 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemАвтозагрузкаПерезапись44 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemАвтозагрузкаПерезапись223 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemАвтозагрузкаКонтракт223 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузкаИзвещение223 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузкаИзвещение44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузкаРезультатПроведения44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузкаКонтракт44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemАвтозагрузкаИсполнение44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditИмпортИзЛогов223.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЛогироватьДанныеИз223Лк.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseRusCert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditImport223LKInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаИсполнение44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаКонтракт44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаКонтракт223.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаРезультатПроведения44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаИзвещение223.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаИзвещение44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузка223.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузка44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.поставкаЛекарствВУпаковкахCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.можноПоказыватьФормуЛояльностиCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.облакоCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.генерироватьАвтоматическиCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.следующийНомерNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.шаблонГенерацииTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.распределениеЛимитовComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.отвественноеЛицоCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.законComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.заказчикиCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.системаОграниченияДоступаCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорииРасходовCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделенияCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport223FromLogsCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport223FromLogsHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport223LkInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupАвтозагрузка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузка44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузка223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemАвтозагрузкаПерезапись44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemАвтозагрузкаПерезапись223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаКонтракт223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаИзвещение223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаИзвещение44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаРезультатПроведения44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаКонтракт44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаИсполнение44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.hintButtonEAP);
            this.layoutControl1.Controls.Add(this.checkEditEAP);
            this.layoutControl1.Controls.Add(this.hintButton4);
            this.layoutControl1.Controls.Add(this.checkEditИмпортИзЛогов223);
            this.layoutControl1.Controls.Add(this.checkEditЛогироватьДанныеИз223Лк);
            this.layoutControl1.Controls.Add(this.checkEditUseRusCert);
            this.layoutControl1.Controls.Add(this.checkEditImport223LKInfo);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузкаИсполнение44);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузкаКонтракт44);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузкаКонтракт223);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузкаРезультатПроведения44);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузкаИзвещение223);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузкаИзвещение44);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузка223);
            this.layoutControl1.Controls.Add(this.checkEditАвтозагрузка44);
            this.layoutControl1.Controls.Add(this.hintButtonЗагрузкаДубли);
            this.layoutControl1.Controls.Add(this.удалятьПохожиеДокументыОбИсполненииCheckEdit);
            this.layoutControl1.Controls.Add(this.hintButton8);
            this.layoutControl1.Controls.Add(this.поставкаЛекарствВУпаковкахCheckEdit);
            this.layoutControl1.Controls.Add(this.hintButton13);
            this.layoutControl1.Controls.Add(this.можноПоказыватьФормуЛояльностиCheckEdit);
            this.layoutControl1.Controls.Add(this.hintButton11);
            this.layoutControl1.Controls.Add(this.hintButton10);
            this.layoutControl1.Controls.Add(this.облакоCheckEdit);
            this.layoutControl1.Controls.Add(this.hintButton9);
            this.layoutControl1.Controls.Add(this.hintButton7);
            this.layoutControl1.Controls.Add(this.генерироватьАвтоматическиCheckEdit);
            this.layoutControl1.Controls.Add(this.следующийНомерNumericUpDown);
            this.layoutControl1.Controls.Add(this.шаблонГенерацииTextEdit);
            this.layoutControl1.Controls.Add(this.распределениеЛимитовComboBoxEdit);
            this.layoutControl1.Controls.Add(this.отвественноеЛицоCheckBox);
            this.layoutControl1.Controls.Add(this.hintButton6);
            this.layoutControl1.Controls.Add(this.hintButton5);
            this.layoutControl1.Controls.Add(this.hintButton3);
            this.layoutControl1.Controls.Add(this.hintButton2);
            this.layoutControl1.Controls.Add(this.hintButton1);
            this.layoutControl1.Controls.Add(this.законComboBoxEdit);
            this.layoutControl1.Controls.Add(this.заказчикиCheckBox);
            this.layoutControl1.Controls.Add(this.системаОграниченияДоступаCheckBox);
            this.layoutControl1.Controls.Add(this.категорииРасходовCheckBox);
            this.layoutControl1.Controls.Add(this.подразделенияCheckBox);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2723, 211, 696, 778);
            this.layoutControl1.OptionsFocus.AllowFocusReadonlyEditors = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(861, 862);
            this.layoutControl1.TabIndex = 50;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(36, 487);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(380, 13);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 125;
            this.labelControl2.Text = "Выберите, какие существующие данные перезаписывать в ЭЭД";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(36, 431);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(334, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 124;
            this.labelControl1.Text = "Выберите, для каких законов загружать новые данные";
            // 
            // hintButtonEAP
            // 
            this.hintButtonEAP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButtonEAP.BackgroundImage")));
            this.hintButtonEAP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButtonEAP.Location = new System.Drawing.Point(342, 731);
            this.hintButtonEAP.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButtonEAP.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButtonEAP.Name = "hintButtonEAP";
            this.hintButtonEAP.Size = new System.Drawing.Size(22, 22);
            toolTipItem1.Text = "Вы будете получать автообновление ЭЭД раньше других пользователей примерно на неделю. Так вы сможете оценить новую версию Эконом-Эксперт и дать отзыв по новым функциям";
            superToolTip1.Items.Add(toolTipItem1);
            this.hintButtonEAP.SuperTip = superToolTip1;
            this.hintButtonEAP.TabIndex = 123;
            // 
            // checkEditEAP
            // 
            this.checkEditEAP.AutoSizeInLayoutControl = true;
            this.checkEditEAP.Location = new System.Drawing.Point(24, 731);
            this.checkEditEAP.Name = "checkEditEAP";
            this.checkEditEAP.Properties.AutoWidth = true;
            this.checkEditEAP.Properties.Caption = "Автоматическое обновление на версию раннего доступа";
            this.checkEditEAP.Size = new System.Drawing.Size(314, 19);
            this.checkEditEAP.StyleController = this.layoutControl1;
            this.checkEditEAP.TabIndex = 122;
            // 
            // hintButton4
            // 
            this.hintButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton4.BackgroundImage")));
            this.hintButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton4.Location = new System.Drawing.Point(383, 333);
            this.hintButton4.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton4.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton4.Name = "hintButton4";
            this.hintButton4.Size = new System.Drawing.Size(22, 22);
            toolTipTitleItem1.Text = "Как пользоваться?";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Поместить папку \"client-223-import\" в корень программы (рядом с папкой logs), вк" +
    "лючить опцию, нажать кнопку \"загрузить из еис\" (общий импорт или из закупки), в" +
    "ыбрать нужную дату.";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.hintButton4.SuperTip = superToolTip2;
            this.hintButton4.TabIndex = 121;
            // 
            // checkEditИмпортИзЛогов223
            // 
            this.checkEditИмпортИзЛогов223.AutoSizeInLayoutControl = true;
            this.checkEditИмпортИзЛогов223.Location = new System.Drawing.Point(24, 333);
            this.checkEditИмпортИзЛогов223.Name = "checkEditИмпортИзЛогов223";
            this.checkEditИмпортИзЛогов223.Properties.AutoWidth = true;
            this.checkEditИмпортИзЛогов223.Properties.Caption = "Импортировать данные из логов ЛК 223-ФЗ (для разработчиков)";
            this.checkEditИмпортИзЛогов223.Size = new System.Drawing.Size(355, 19);
            this.checkEditИмпортИзЛогов223.StyleController = this.layoutControl1;
            this.checkEditИмпортИзЛогов223.TabIndex = 120;
            // 
            // checkEditЛогироватьДанныеИз223Лк
            // 
            this.checkEditЛогироватьДанныеИз223Лк.Location = new System.Drawing.Point(24, 310);
            this.checkEditЛогироватьДанныеИз223Лк.Name = "checkEditЛогироватьДанныеИз223Лк";
            this.checkEditЛогироватьДанныеИз223Лк.Properties.Caption = "Логировать данные из ЛК 223-ФЗ";
            this.checkEditЛогироватьДанныеИз223Лк.Size = new System.Drawing.Size(796, 19);
            this.checkEditЛогироватьДанныеИз223Лк.StyleController = this.layoutControl1;
            this.checkEditЛогироватьДанныеИз223Лк.TabIndex = 119;
            // 
            // checkEditUseRusCert
            // 
            this.checkEditUseRusCert.Location = new System.Drawing.Point(24, 809);
            this.checkEditUseRusCert.Name = "checkEditUseRusCert";
            this.checkEditUseRusCert.Properties.AutoWidth = true;
            this.checkEditUseRusCert.Properties.Caption = "Используется сертификат Минцифры";
            this.checkEditUseRusCert.Size = new System.Drawing.Size(213, 19);
            this.checkEditUseRusCert.StyleController = this.layoutControl1;
            this.checkEditUseRusCert.TabIndex = 115;
            // 
            // checkEditImport223LKInfo
            // 
            this.checkEditImport223LKInfo.Location = new System.Drawing.Point(24, 359);
            this.checkEditImport223LKInfo.Name = "checkEditImport223LKInfo";
            this.checkEditImport223LKInfo.Properties.Caption = "Импортировать данные из ЛК 223-ФЗ (для разработчиков)";
            this.checkEditImport223LKInfo.Size = new System.Drawing.Size(796, 19);
            this.checkEditImport223LKInfo.StyleController = this.layoutControl1;
            this.checkEditImport223LKInfo.TabIndex = 114;
            // 
            // checkEditАвтозагрузкаИсполнение44
            // 
            this.checkEditАвтозагрузкаИсполнение44.Location = new System.Drawing.Point(36, 596);
            this.checkEditАвтозагрузкаИсполнение44.Name = "checkEditАвтозагрузкаИсполнение44";
            this.checkEditАвтозагрузкаИсполнение44.Properties.Caption = "Поставки и оплаты";
            this.checkEditАвтозагрузкаИсполнение44.Size = new System.Drawing.Size(139, 19);
            this.checkEditАвтозагрузкаИсполнение44.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузкаИсполнение44.TabIndex = 113;
            // 
            // checkEditАвтозагрузкаКонтракт44
            // 
            this.checkEditАвтозагрузкаКонтракт44.Location = new System.Drawing.Point(36, 573);
            this.checkEditАвтозагрузкаКонтракт44.Name = "checkEditАвтозагрузкаКонтракт44";
            this.checkEditАвтозагрузкаКонтракт44.Properties.Caption = "Контракт";
            this.checkEditАвтозагрузкаКонтракт44.Size = new System.Drawing.Size(139, 19);
            this.checkEditАвтозагрузкаКонтракт44.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузкаКонтракт44.TabIndex = 112;
            // 
            // checkEditАвтозагрузкаКонтракт223
            // 
            this.checkEditАвтозагрузкаКонтракт223.Location = new System.Drawing.Point(179, 550);
            this.checkEditАвтозагрузкаКонтракт223.Name = "checkEditАвтозагрузкаКонтракт223";
            this.checkEditАвтозагрузкаКонтракт223.Properties.Caption = "Контракт";
            this.checkEditАвтозагрузкаКонтракт223.Size = new System.Drawing.Size(629, 19);
            this.checkEditАвтозагрузкаКонтракт223.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузкаКонтракт223.TabIndex = 111;
            // 
            // checkEditАвтозагрузкаРезультатПроведения44
            // 
            this.checkEditАвтозагрузкаРезультатПроведения44.Location = new System.Drawing.Point(36, 550);
            this.checkEditАвтозагрузкаРезультатПроведения44.Name = "checkEditАвтозагрузкаРезультатПроведения44";
            this.checkEditАвтозагрузкаРезультатПроведения44.Properties.Caption = "Результат проведения";
            this.checkEditАвтозагрузкаРезультатПроведения44.Size = new System.Drawing.Size(139, 19);
            this.checkEditАвтозагрузкаРезультатПроведения44.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузкаРезультатПроведения44.TabIndex = 110;
            // 
            // checkEditАвтозагрузкаИзвещение223
            // 
            this.checkEditАвтозагрузкаИзвещение223.Location = new System.Drawing.Point(179, 527);
            this.checkEditАвтозагрузкаИзвещение223.Name = "checkEditАвтозагрузкаИзвещение223";
            this.checkEditАвтозагрузкаИзвещение223.Properties.Caption = "Извещение";
            this.checkEditАвтозагрузкаИзвещение223.Size = new System.Drawing.Size(629, 19);
            this.checkEditАвтозагрузкаИзвещение223.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузкаИзвещение223.TabIndex = 109;
            // 
            // checkEditАвтозагрузкаИзвещение44
            // 
            this.checkEditАвтозагрузкаИзвещение44.Location = new System.Drawing.Point(36, 527);
            this.checkEditАвтозагрузкаИзвещение44.Name = "checkEditАвтозагрузкаИзвещение44";
            this.checkEditАвтозагрузкаИзвещение44.Properties.Caption = "Извещение";
            this.checkEditАвтозагрузкаИзвещение44.Size = new System.Drawing.Size(139, 19);
            this.checkEditАвтозагрузкаИзвещение44.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузкаИзвещение44.TabIndex = 108;
            // 
            // checkEditАвтозагрузка223
            // 
            this.checkEditАвтозагрузка223.AutoSizeInLayoutControl = true;
            this.checkEditАвтозагрузка223.Location = new System.Drawing.Point(92, 451);
            this.checkEditАвтозагрузка223.Name = "checkEditАвтозагрузка223";
            this.checkEditАвтозагрузка223.Properties.AutoWidth = true;
            this.checkEditАвтозагрузка223.Properties.Caption = "223-ФЗ";
            this.checkEditАвтозагрузка223.Size = new System.Drawing.Size(58, 19);
            this.checkEditАвтозагрузка223.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузка223.TabIndex = 107;
            // 
            // checkEditАвтозагрузка44
            // 
            this.checkEditАвтозагрузка44.AutoSizeInLayoutControl = true;
            this.checkEditАвтозагрузка44.Location = new System.Drawing.Point(36, 451);
            this.checkEditАвтозагрузка44.Name = "checkEditАвтозагрузка44";
            this.checkEditАвтозагрузка44.Properties.AutoWidth = true;
            this.checkEditАвтозагрузка44.Properties.Caption = "44-ФЗ";
            this.checkEditАвтозагрузка44.Size = new System.Drawing.Size(52, 19);
            this.checkEditАвтозагрузка44.StyleController = this.layoutControl1;
            this.checkEditАвтозагрузка44.TabIndex = 106;
            // 
            // hintButtonЗагрузкаДубли
            // 
            this.hintButtonЗагрузкаДубли.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButtonЗагрузкаДубли.BackgroundImage")));
            this.hintButtonЗагрузкаДубли.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButtonЗагрузкаДубли.Location = new System.Drawing.Point(556, 284);
            this.hintButtonЗагрузкаДубли.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButtonЗагрузкаДубли.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButtonЗагрузкаДубли.Name = "hintButtonЗагрузкаДубли";
            this.hintButtonЗагрузкаДубли.Size = new System.Drawing.Size(22, 22);
            toolTipItem3.Text = "Может работать некорректно. Помогает для определения недействующих редакций доку" +
    "ментов исполнения размещенных до июля 2023 г. (примерно)";
            superToolTip3.Items.Add(toolTipItem3);
            this.hintButtonЗагрузкаДубли.SuperTip = superToolTip3;
            this.hintButtonЗагрузкаДубли.TabIndex = 99;
            // 
            // удалятьПохожиеДокументыОбИсполненииCheckEdit
            // 
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.AutoSizeInLayoutControl = true;
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Location = new System.Drawing.Point(24, 284);
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Name = "удалятьПохожиеДокументыОбИсполненииCheckEdit";
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Properties.AutoWidth = true;
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Properties.Caption = "Определение недействующих редакций информации об исполнении размещенной до июля 2" +
    "023 г.";
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Size = new System.Drawing.Size(528, 19);
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.StyleController = this.layoutControl1;
            this.удалятьПохожиеДокументыОбИсполненииCheckEdit.TabIndex = 98;
            // 
            // hintButton8
            // 
            this.hintButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton8.BackgroundImage")));
            this.hintButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton8.Location = new System.Drawing.Point(264, 258);
            this.hintButton8.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton8.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton8.Name = "hintButton8";
            this.hintButton8.Size = new System.Drawing.Size(22, 22);
            toolTipItem4.Text = "Загружать поставки в исполнении контрактов с лекарственными препаратами \"в упако" +
    "вках\"";
            superToolTip4.Items.Add(toolTipItem4);
            this.hintButton8.SuperTip = superToolTip4;
            this.hintButton8.TabIndex = 96;
            // 
            // поставкаЛекарствВУпаковкахCheckEdit
            // 
            this.поставкаЛекарствВУпаковкахCheckEdit.AutoSizeInLayoutControl = true;
            this.поставкаЛекарствВУпаковкахCheckEdit.Location = new System.Drawing.Point(24, 258);
            this.поставкаЛекарствВУпаковкахCheckEdit.Name = "поставкаЛекарствВУпаковкахCheckEdit";
            this.поставкаЛекарствВУпаковкахCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.поставкаЛекарствВУпаковкахCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.поставкаЛекарствВУпаковкахCheckEdit.Properties.AutoWidth = true;
            this.поставкаЛекарствВУпаковкахCheckEdit.Properties.Caption = "Пересчет поставок лекарств на упаковки";
            this.поставкаЛекарствВУпаковкахCheckEdit.Size = new System.Drawing.Size(236, 19);
            this.поставкаЛекарствВУпаковкахCheckEdit.StyleController = this.layoutControl1;
            this.поставкаЛекарствВУпаковкахCheckEdit.TabIndex = 94;
            // 
            // hintButton13
            // 
            this.hintButton13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton13.BackgroundImage")));
            this.hintButton13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton13.Location = new System.Drawing.Point(263, 783);
            this.hintButton13.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton13.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton13.Name = "hintButton13";
            this.hintButton13.Size = new System.Drawing.Size(22, 22);
            toolTipItem5.Text = "Показывает форму лояльности раз в квартал";
            superToolTip5.Items.Add(toolTipItem5);
            this.hintButton13.SuperTip = superToolTip5;
            this.hintButton13.TabIndex = 91;
            // 
            // можноПоказыватьФормуЛояльностиCheckEdit
            // 
            this.можноПоказыватьФормуЛояльностиCheckEdit.AutoSizeInLayoutControl = true;
            this.можноПоказыватьФормуЛояльностиCheckEdit.Location = new System.Drawing.Point(24, 783);
            this.можноПоказыватьФормуЛояльностиCheckEdit.Name = "можноПоказыватьФормуЛояльностиCheckEdit";
            this.можноПоказыватьФормуЛояльностиCheckEdit.Properties.AutoWidth = true;
            this.можноПоказыватьФормуЛояльностиCheckEdit.Properties.Caption = "Показывать форму оценки";
            this.можноПоказыватьФормуЛояльностиCheckEdit.Size = new System.Drawing.Size(158, 19);
            this.можноПоказыватьФормуЛояльностиCheckEdit.StyleController = this.layoutControl1;
            this.можноПоказыватьФормуЛояльностиCheckEdit.TabIndex = 90;
            // 
            // hintButton11
            // 
            this.hintButton11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton11.BackgroundImage")));
            this.hintButton11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton11.Location = new System.Drawing.Point(263, 757);
            this.hintButton11.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton11.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton11.Name = "hintButton11";
            this.hintButton11.Size = new System.Drawing.Size(22, 22);
            toolTipItem6.Text = "Позволяет хранить копии базы на наших серверах";
            superToolTip6.Items.Add(toolTipItem6);
            this.hintButton11.SuperTip = superToolTip6;
            this.hintButton11.TabIndex = 88;
            // 
            // hintButton10
            // 
            this.hintButton10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton10.BackgroundImage")));
            this.hintButton10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton10.Location = new System.Drawing.Point(475, 37);
            this.hintButton10.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton10.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton10.Name = "hintButton10";
            this.hintButton10.Size = new System.Drawing.Size(22, 22);
            toolTipItem7.Text = "Позволяет задать периодичность распределения лимитов и планов оплат";
            superToolTip7.Items.Add(toolTipItem7);
            this.hintButton10.SuperTip = superToolTip7;
            this.hintButton10.TabIndex = 87;
            // 
            // облакоCheckEdit
            // 
            this.облакоCheckEdit.AutoSizeInLayoutControl = true;
            this.облакоCheckEdit.Location = new System.Drawing.Point(24, 757);
            this.облакоCheckEdit.Name = "облакоCheckEdit";
            this.облакоCheckEdit.Properties.AutoWidth = true;
            this.облакоCheckEdit.Properties.Caption = "Отправлять резервную копию в \"облако\"";
            this.облакоCheckEdit.Size = new System.Drawing.Size(235, 19);
            this.облакоCheckEdit.StyleController = this.layoutControl1;
            this.облакоCheckEdit.TabIndex = 85;
            // 
            // hintButton9
            // 
            this.hintButton9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton9.BackgroundImage")));
            this.hintButton9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton9.Location = new System.Drawing.Point(222, 111);
            this.hintButton9.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton9.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton9.Name = "hintButton9";
            this.hintButton9.Size = new System.Drawing.Size(22, 22);
            toolTipItem8.Text = "Позволяет назначить отвественное лицо для закупки";
            superToolTip8.Items.Add(toolTipItem8);
            this.hintButton9.SuperTip = superToolTip8;
            this.hintButton9.TabIndex = 84;
            // 
            // hintButton7
            // 
            this.hintButton7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton7.BackgroundImage")));
            this.hintButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton7.Location = new System.Drawing.Point(222, 137);
            this.hintButton7.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton7.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton7.Name = "hintButton7";
            this.hintButton7.Size = new System.Drawing.Size(22, 22);
            toolTipItem9.Text = "Подставлять номер договора автоматически при создании нового договора.\r\n{N} подме" +
    "няется на следующий номер. {MM} на номер месяца. {YY} на последние две цифры год" +
    "а. {YYYY} на текущий год";
            superToolTip9.Items.Add(toolTipItem9);
            this.hintButton7.SuperTip = superToolTip9;
            this.hintButton7.TabIndex = 82;
            // 
            // генерироватьАвтоматическиCheckEdit
            // 
            this.генерироватьАвтоматическиCheckEdit.Location = new System.Drawing.Point(24, 187);
            this.генерироватьАвтоматическиCheckEdit.Name = "генерироватьАвтоматическиCheckEdit";
            this.генерироватьАвтоматическиCheckEdit.Properties.Caption = "Подставлять автоматически в новые контракты";
            this.генерироватьАвтоматическиCheckEdit.Size = new System.Drawing.Size(796, 19);
            this.генерироватьАвтоматическиCheckEdit.StyleController = this.layoutControl1;
            this.генерироватьАвтоматическиCheckEdit.TabIndex = 81;
            // 
            // следующийНомерNumericUpDown
            // 
            this.следующийНомерNumericUpDown.Location = new System.Drawing.Point(320, 163);
            this.следующийНомерNumericUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.следующийНомерNumericUpDown.MaximumSize = new System.Drawing.Size(66, 0);
            this.следующийНомерNumericUpDown.MinimumSize = new System.Drawing.Size(66, 0);
            this.следующийНомерNumericUpDown.Name = "следующийНомерNumericUpDown";
            this.следующийНомерNumericUpDown.Size = new System.Drawing.Size(66, 21);
            this.следующийНомерNumericUpDown.TabIndex = 80;
            // 
            // шаблонГенерацииTextEdit
            // 
            this.шаблонГенерацииTextEdit.Location = new System.Drawing.Point(79, 163);
            this.шаблонГенерацииTextEdit.MaximumSize = new System.Drawing.Size(118, 0);
            this.шаблонГенерацииTextEdit.MinimumSize = new System.Drawing.Size(118, 0);
            this.шаблонГенерацииTextEdit.Name = "шаблонГенерацииTextEdit";
            this.шаблонГенерацииTextEdit.Size = new System.Drawing.Size(118, 20);
            this.шаблонГенерацииTextEdit.StyleController = this.layoutControl1;
            this.шаблонГенерацииTextEdit.TabIndex = 79;
            // 
            // распределениеЛимитовComboBoxEdit
            // 
            this.распределениеЛимитовComboBoxEdit.Location = new System.Drawing.Point(261, 37);
            this.распределениеЛимитовComboBoxEdit.MaximumSize = new System.Drawing.Size(210, 0);
            this.распределениеЛимитовComboBoxEdit.MinimumSize = new System.Drawing.Size(210, 0);
            this.распределениеЛимитовComboBoxEdit.Name = "распределениеЛимитовComboBoxEdit";
            this.распределениеЛимитовComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.распределениеЛимитовComboBoxEdit.Size = new System.Drawing.Size(210, 20);
            this.распределениеЛимитовComboBoxEdit.StyleController = this.layoutControl1;
            this.распределениеЛимитовComboBoxEdit.TabIndex = 77;
            // 
            // отвественноеЛицоCheckBox
            // 
            this.отвественноеЛицоCheckBox.AutoSizeInLayoutControl = true;
            this.отвественноеЛицоCheckBox.Location = new System.Drawing.Point(24, 111);
            this.отвественноеЛицоCheckBox.Name = "отвественноеЛицоCheckBox";
            this.отвественноеЛицоCheckBox.Properties.AutoWidth = true;
            this.отвественноеЛицоCheckBox.Properties.Caption = "Назначение ответственного лица";
            this.отвественноеЛицоCheckBox.Size = new System.Drawing.Size(194, 19);
            this.отвественноеЛицоCheckBox.StyleController = this.layoutControl1;
            this.отвественноеЛицоCheckBox.TabIndex = 76;
            // 
            // hintButton6
            // 
            this.hintButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton6.BackgroundImage")));
            this.hintButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton6.Location = new System.Drawing.Point(284, 705);
            this.hintButton6.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton6.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton6.Name = "hintButton6";
            this.hintButton6.Size = new System.Drawing.Size(22, 22);
            toolTipItem10.Text = resources.GetString("toolTipItem24.Text");
            superToolTip10.Items.Add(toolTipItem10);
            this.hintButton6.SuperTip = superToolTip10;
            this.hintButton6.TabIndex = 73;
            // 
            // hintButton5
            // 
            this.hintButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton5.BackgroundImage")));
            this.hintButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton5.Location = new System.Drawing.Point(205, 679);
            this.hintButton5.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton5.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton5.Name = "hintButton5";
            this.hintButton5.Size = new System.Drawing.Size(22, 22);
            toolTipItem11.Text = "Позволяет вести справочник пользователей с указанием прав и паролей. При наличии" +
    " хотя бы одного пользователя с правами администратора, при запуске программа бу" +
    "дет запрашивать логин и пароль";
            superToolTip11.Items.Add(toolTipItem11);
            this.hintButton5.SuperTip = superToolTip11;
            this.hintButton5.TabIndex = 72;
            // 
            // hintButton3
            // 
            this.hintButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton3.BackgroundImage")));
            this.hintButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton3.Location = new System.Drawing.Point(287, 11);
            this.hintButton3.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton3.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton3.Name = "hintButton3";
            this.hintButton3.Size = new System.Drawing.Size(22, 22);
            toolTipItem12.Text = "Позволяет вести справочник Категорий расходов и указывать категорию расходов в с" +
    "пецификациях. Далее в аналитике по спецификациям можно анализировать расходы в р" +
    "азрезе категорий расходов";
            superToolTip12.Items.Add(toolTipItem12);
            this.hintButton3.SuperTip = superToolTip12;
            this.hintButton3.TabIndex = 70;
            // 
            // hintButton2
            // 
            this.hintButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton2.BackgroundImage")));
            this.hintButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton2.Location = new System.Drawing.Point(313, -15);
            this.hintButton2.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.Name = "hintButton2";
            this.hintButton2.Size = new System.Drawing.Size(22, 22);
            toolTipItem13.Text = "Позволяет вести справочник Подразделений и указывать подразделение в спецификаци" +
    "ях. Далее в аналитике по спецификациям можно анализировать расходы в разрезе под" +
    "разделений";
            superToolTip13.Items.Add(toolTipItem13);
            this.hintButton2.SuperTip = superToolTip13;
            this.hintButton2.TabIndex = 69;
            // 
            // hintButton1
            // 
            this.hintButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton1.BackgroundImage")));
            this.hintButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton1.Location = new System.Drawing.Point(394, -49);
            this.hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.Name = "hintButton1";
            this.hintButton1.Size = new System.Drawing.Size(22, 22);
            toolTipItem14.Text = "Основной закон, по которому организация ведет закупочную деятельность";
            superToolTip14.Items.Add(toolTipItem14);
            this.hintButton1.SuperTip = superToolTip14;
            this.hintButton1.TabIndex = 68;
            // 
            // законComboBoxEdit
            // 
            this.законComboBoxEdit.Location = new System.Drawing.Point(132, -49);
            this.законComboBoxEdit.Name = "законComboBoxEdit";
            this.законComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.законComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.законComboBoxEdit.Size = new System.Drawing.Size(258, 20);
            this.законComboBoxEdit.StyleController = this.layoutControl1;
            this.законComboBoxEdit.TabIndex = 67;
            // 
            // заказчикиCheckBox
            // 
            this.заказчикиCheckBox.AutoSizeInLayoutControl = true;
            this.заказчикиCheckBox.Location = new System.Drawing.Point(24, 705);
            this.заказчикиCheckBox.Name = "заказчикиCheckBox";
            this.заказчикиCheckBox.Properties.AutoWidth = true;
            this.заказчикиCheckBox.Properties.Caption = "Ведение нескольких организаций-заказчиков";
            this.заказчикиCheckBox.Size = new System.Drawing.Size(256, 19);
            this.заказчикиCheckBox.StyleController = this.layoutControl1;
            this.заказчикиCheckBox.TabIndex = 66;
            // 
            // системаОграниченияДоступаCheckBox
            // 
            this.системаОграниченияДоступаCheckBox.AutoSizeInLayoutControl = true;
            this.системаОграниченияДоступаCheckBox.Location = new System.Drawing.Point(24, 679);
            this.системаОграниченияДоступаCheckBox.Name = "системаОграниченияДоступаCheckBox";
            this.системаОграниченияДоступаCheckBox.Properties.AutoWidth = true;
            this.системаОграниченияДоступаCheckBox.Properties.Caption = "Система ограничения доступа";
            this.системаОграниченияДоступаCheckBox.Size = new System.Drawing.Size(177, 19);
            this.системаОграниченияДоступаCheckBox.StyleController = this.layoutControl1;
            this.системаОграниченияДоступаCheckBox.TabIndex = 65;
            // 
            // категорииРасходовCheckBox
            // 
            this.категорииРасходовCheckBox.AutoSizeInLayoutControl = true;
            this.категорииРасходовCheckBox.Location = new System.Drawing.Point(24, 11);
            this.категорииРасходовCheckBox.Name = "категорииРасходовCheckBox";
            this.категорииРасходовCheckBox.Properties.AutoWidth = true;
            this.категорииРасходовCheckBox.Properties.Caption = "Возможность разнесения оплат по категориям";
            this.категорииРасходовCheckBox.Size = new System.Drawing.Size(259, 19);
            this.категорииРасходовCheckBox.StyleController = this.layoutControl1;
            this.категорииРасходовCheckBox.TabIndex = 52;
            // 
            // подразделенияCheckBox
            // 
            this.подразделенияCheckBox.AutoSizeInLayoutControl = true;
            this.подразделенияCheckBox.Location = new System.Drawing.Point(24, -15);
            this.подразделенияCheckBox.Name = "подразделенияCheckBox";
            this.подразделенияCheckBox.Properties.AutoWidth = true;
            this.подразделенияCheckBox.Properties.Caption = "Возможность разнесения оплат по подразделениям";
            this.подразделенияCheckBox.Size = new System.Drawing.Size(285, 19);
            this.подразделенияCheckBox.StyleController = this.layoutControl1;
            this.подразделенияCheckBox.TabIndex = 51;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup5,
            this.layoutControlGroup3,
            this.layoutControlGroup6,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(844, 959);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.CustomizationFormText = "Общие";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem38,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlItem20,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(824, 160);
            this.layoutControlGroup2.Text = "Общие";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem3.Control = this.подразделенияCheckBox;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(289, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem5.Control = this.категорииРасходовCheckBox;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(263, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.законComboBoxEdit;
            this.layoutControlItem38.CustomizationFormText = "Используемый закон";
            this.layoutControlItem38.FillControlToClientArea = false;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(370, 24);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(370, 26);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.Text = "Используемый закон";
            this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem38.TextToControlDistance = 3;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.hintButton1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(430, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.hintButton2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(289, 34);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(511, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.hintButton3;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(263, 60);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(537, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.распределениеЛимитовComboBoxEdit;
            this.layoutControlItem4.CustomizationFormText = "Распределение лимитов и планов оплат";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 86);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(451, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(451, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(451, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Распределение лимитов и планов оплат";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(234, 13);
            this.layoutControlItem4.TextToControlDistance = 3;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.hintButton10;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(451, 86);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(349, 26);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 8);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 8);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(800, 8);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5.CustomizationFormText = "Дополнительные функции";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem32,
            this.layoutControlItem34,
            this.layoutControlItem6,
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem19,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem7});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 728);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(824, 201);
            this.layoutControlGroup5.Text = "Дополнительные функции";
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.BestFitWeight = 10;
            this.layoutControlItem32.Control = this.системаОграниченияДоступаCheckBox;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(181, 26);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.layoutControlItem34.AppearanceItemCaption.BackColor2 = System.Drawing.Color.Yellow;
            this.layoutControlItem34.AppearanceItemCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.layoutControlItem34.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem34.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlItem34.AppearanceItemCaption.Options.UseBorderColor = true;
            this.layoutControlItem34.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem34.Control = this.заказчикиCheckBox;
            this.layoutControlItem34.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem34.CustomizationFormText = "layoutControlItem34";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(260, 26);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.hintButton5;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(181, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.hintButton6;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(260, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(540, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem10.TrimClientAreaToControl = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.BestFitWeight = 10;
            this.layoutControlItem6.Control = this.облакоCheckEdit;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(239, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.hintButton11;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(239, 78);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(561, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.BestFitWeight = 10;
            this.layoutControlItem24.Control = this.можноПоказыватьФормуЛояльностиCheckEdit;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(239, 26);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.hintButton13;
            this.layoutControlItem25.Location = new System.Drawing.Point(239, 104);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(561, 26);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkEditUseRusCert;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(800, 23);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.checkEditEAP;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(318, 26);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.hintButtonEAP;
            this.layoutControlItem29.Location = new System.Drawing.Point(318, 52);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(482, 26);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CustomizationFormText = "Контракты";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem18});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 160);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(824, 147);
            this.layoutControlGroup3.Text = "Контракты";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.отвественноеЛицоCheckBox;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(198, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.шаблонГенерацииTextEdit;
            this.layoutControlItem13.CustomizationFormText = "Шаблон:";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem13.Text = "Шаблон:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.следующийНомерNumericUpDown;
            this.layoutControlItem14.CustomizationFormText = "Следующий номер:";
            this.layoutControlItem14.Location = new System.Drawing.Point(177, 52);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(623, 24);
            this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem14.Text = "Следующий номер:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.генерироватьАвтоматическиCheckEdit;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(800, 23);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem16.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem16.Control = this.hintButton7;
            this.layoutControlItem16.CustomizationFormText = "Генерация внутреннего номера";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(224, 26);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(224, 26);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(800, 26);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Генерация внутреннего номера";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem16.TextToControlDistance = 3;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.hintButton9;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(198, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(602, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layoutControlGroup6.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem8,
            this.layoutControlItem27,
            this.layoutControlItemImport223FromLogsCheckEdit,
            this.layoutControlItemImport223FromLogsHint,
            this.layoutControlItemImport223LkInfo,
            this.layoutControlGroupАвтозагрузка,
            this.layoutControlItem11,
            this.layoutControlItem21});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 307);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(824, 421);
            this.layoutControlGroup6.Text = "Загрузка данных";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.BestFitWeight = 10;
            this.layoutControlItem17.Control = this.поставкаЛекарствВУпаковкахCheckEdit;
            this.layoutControlItem17.FillControlToClientArea = false;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(240, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.hintButton8;
            this.layoutControlItem21.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(560, 26);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.удалятьПохожиеДокументыОбИсполненииCheckEdit;
            this.layoutControlItem8.FillControlToClientArea = false;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.ShowInCustomizationForm = false;
            this.layoutControlItem8.Size = new System.Drawing.Size(532, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.hintButtonЗагрузкаДубли;
            this.layoutControlItem11.Location = new System.Drawing.Point(532, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(268, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem11.TrimClientAreaToControl = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.checkEditЛогироватьДанныеИз223Лк;
            this.layoutControlItem27.FillControlToClientArea = false;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(800, 23);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItemImport223FromLogsCheckEdit
            // 
            this.layoutControlItemImport223FromLogsCheckEdit.BestFitWeight = 10;
            this.layoutControlItemImport223FromLogsCheckEdit.Control = this.checkEditИмпортИзЛогов223;
            this.layoutControlItemImport223FromLogsCheckEdit.FillControlToClientArea = false;
            this.layoutControlItemImport223FromLogsCheckEdit.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItemImport223FromLogsCheckEdit.Name = "layoutControlItemImport223FromLogsCheckEdit";
            this.layoutControlItemImport223FromLogsCheckEdit.Size = new System.Drawing.Size(359, 26);
            this.layoutControlItemImport223FromLogsCheckEdit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImport223FromLogsCheckEdit.TextVisible = false;
            // 
            // layoutControlItemImport223FromLogsHint
            // 
            this.layoutControlItemImport223FromLogsHint.Control = this.hintButton4;
            this.layoutControlItemImport223FromLogsHint.Location = new System.Drawing.Point(359, 75);
            this.layoutControlItemImport223FromLogsHint.Name = "layoutControlItemImport223FromLogsHint";
            this.layoutControlItemImport223FromLogsHint.Size = new System.Drawing.Size(441, 26);
            this.layoutControlItemImport223FromLogsHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImport223FromLogsHint.TextVisible = false;
            this.layoutControlItemImport223FromLogsHint.TrimClientAreaToControl = false;
            // 
            // layoutControlItemImport223LkInfo
            // 
            this.layoutControlItemImport223LkInfo.Control = this.checkEditImport223LKInfo;
            this.layoutControlItemImport223LkInfo.Location = new System.Drawing.Point(0, 101);
            this.layoutControlItemImport223LkInfo.Name = "layoutControlItemImport223LkInfo";
            this.layoutControlItemImport223LkInfo.Size = new System.Drawing.Size(800, 23);
            this.layoutControlItemImport223LkInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImport223LkInfo.TextVisible = false;
            // 
            // layoutControlGroupАвтозагрузка
            // 
            this.layoutControlGroupАвтозагрузка.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItemАвтозагрузка44,
            this.layoutControlItemАвтозагрузка223,
            this.layoutControlItem26,
            this.emptySpaceItemАвтозагрузкаПерезапись44,
            this.emptySpaceItemАвтозагрузкаПерезапись223,
            this.emptySpaceItem9,
            this.emptySpaceItem8,
            this.layoutControlItemАвтозагрузкаКонтракт223,
            this.layoutControlItemАвтозагрузкаИзвещение223,
            this.layoutControlItemАвтозагрузкаИзвещение44,
            this.layoutControlItemАвтозагрузкаРезультатПроведения44,
            this.layoutControlItemАвтозагрузкаКонтракт44,
            this.layoutControlItemАвтозагрузкаИсполнение44,
            this.emptySpaceItem6});
            this.layoutControlGroupАвтозагрузка.Location = new System.Drawing.Point(0, 124);
            this.layoutControlGroupАвтозагрузка.Name = "layoutControlGroupАвтозагрузка";
            this.layoutControlGroupАвтозагрузка.Size = new System.Drawing.Size(800, 249);
            this.layoutControlGroupАвтозагрузка.Text = "Автозагрузка по расписанию";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.labelControl1;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 5);
            this.layoutControlItem23.Size = new System.Drawing.Size(776, 33);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузка44
            // 
            this.layoutControlItemАвтозагрузка44.BestFitWeight = 10;
            this.layoutControlItemАвтозагрузка44.Control = this.checkEditАвтозагрузка44;
            this.layoutControlItemАвтозагрузка44.FillControlToClientArea = false;
            this.layoutControlItemАвтозагрузка44.Location = new System.Drawing.Point(0, 33);
            this.layoutControlItemАвтозагрузка44.Name = "layoutControlItemАвтозагрузка44";
            this.layoutControlItemАвтозагрузка44.Size = new System.Drawing.Size(56, 23);
            this.layoutControlItemАвтозагрузка44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузка44.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузка223
            // 
            this.layoutControlItemАвтозагрузка223.BestFitWeight = 10;
            this.layoutControlItemАвтозагрузка223.Control = this.checkEditАвтозагрузка223;
            this.layoutControlItemАвтозагрузка223.FillControlToClientArea = false;
            this.layoutControlItemАвтозагрузка223.Location = new System.Drawing.Point(56, 33);
            this.layoutControlItemАвтозагрузка223.Name = "layoutControlItemАвтозагрузка223";
            this.layoutControlItemАвтозагрузка223.Size = new System.Drawing.Size(62, 23);
            this.layoutControlItemАвтозагрузка223.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузка223.TextVisible = false;
            this.layoutControlItemАвтозагрузка223.TrimClientAreaToControl = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.labelControl2;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 5);
            this.layoutControlItem26.Size = new System.Drawing.Size(776, 33);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // emptySpaceItemАвтозагрузкаПерезапись44
            // 
            this.emptySpaceItemАвтозагрузкаПерезапись44.AllowHotTrack = false;
            this.emptySpaceItemАвтозагрузкаПерезапись44.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItemАвтозагрузкаПерезапись44.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItemАвтозагрузкаПерезапись44.Location = new System.Drawing.Point(0, 89);
            this.emptySpaceItemАвтозагрузкаПерезапись44.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItemАвтозагрузкаПерезапись44.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItemАвтозагрузкаПерезапись44.Name = "emptySpaceItemАвтозагрузкаПерезапись44";
            this.emptySpaceItemАвтозагрузкаПерезапись44.Size = new System.Drawing.Size(143, 20);
            this.emptySpaceItemАвтозагрузкаПерезапись44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemАвтозагрузкаПерезапись44.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.emptySpaceItemАвтозагрузкаПерезапись44.Text = "44-ФЗ";
            this.emptySpaceItemАвтозагрузкаПерезапись44.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemАвтозагрузкаПерезапись44.TextVisible = true;
            // 
            // emptySpaceItemАвтозагрузкаПерезапись223
            // 
            this.emptySpaceItemАвтозагрузкаПерезапись223.AllowHotTrack = false;
            this.emptySpaceItemАвтозагрузкаПерезапись223.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItemАвтозагрузкаПерезапись223.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItemАвтозагрузкаПерезапись223.Location = new System.Drawing.Point(143, 89);
            this.emptySpaceItemАвтозагрузкаПерезапись223.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItemАвтозагрузкаПерезапись223.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItemАвтозагрузкаПерезапись223.Name = "emptySpaceItemАвтозагрузкаПерезапись223";
            this.emptySpaceItemАвтозагрузкаПерезапись223.Size = new System.Drawing.Size(633, 20);
            this.emptySpaceItemАвтозагрузкаПерезапись223.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemАвтозагрузкаПерезапись223.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.emptySpaceItemАвтозагрузкаПерезапись223.Text = "223-ФЗ";
            this.emptySpaceItemАвтозагрузкаПерезапись223.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemАвтозагрузкаПерезапись223.TextVisible = true;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(143, 178);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(633, 23);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(143, 155);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(633, 23);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemАвтозагрузкаКонтракт223
            // 
            this.layoutControlItemАвтозагрузкаКонтракт223.Control = this.checkEditАвтозагрузкаКонтракт223;
            this.layoutControlItemАвтозагрузкаКонтракт223.Location = new System.Drawing.Point(143, 132);
            this.layoutControlItemАвтозагрузкаКонтракт223.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemАвтозагрузкаКонтракт223.MinSize = new System.Drawing.Size(75, 23);
            this.layoutControlItemАвтозагрузкаКонтракт223.Name = "layoutControlItemАвтозагрузкаКонтракт223";
            this.layoutControlItemАвтозагрузкаКонтракт223.Size = new System.Drawing.Size(633, 23);
            this.layoutControlItemАвтозагрузкаКонтракт223.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАвтозагрузкаКонтракт223.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаКонтракт223.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузкаИзвещение223
            // 
            this.layoutControlItemАвтозагрузкаИзвещение223.Control = this.checkEditАвтозагрузкаИзвещение223;
            this.layoutControlItemАвтозагрузкаИзвещение223.Location = new System.Drawing.Point(143, 109);
            this.layoutControlItemАвтозагрузкаИзвещение223.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemАвтозагрузкаИзвещение223.MinSize = new System.Drawing.Size(83, 23);
            this.layoutControlItemАвтозагрузкаИзвещение223.Name = "layoutControlItemАвтозагрузкаИзвещение223";
            this.layoutControlItemАвтозагрузкаИзвещение223.Size = new System.Drawing.Size(633, 23);
            this.layoutControlItemАвтозагрузкаИзвещение223.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАвтозагрузкаИзвещение223.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаИзвещение223.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузкаИзвещение44
            // 
            this.layoutControlItemАвтозагрузкаИзвещение44.Control = this.checkEditАвтозагрузкаИзвещение44;
            this.layoutControlItemАвтозагрузкаИзвещение44.Location = new System.Drawing.Point(0, 109);
            this.layoutControlItemАвтозагрузкаИзвещение44.MaxSize = new System.Drawing.Size(200, 23);
            this.layoutControlItemАвтозагрузкаИзвещение44.MinSize = new System.Drawing.Size(83, 23);
            this.layoutControlItemАвтозагрузкаИзвещение44.Name = "layoutControlItemАвтозагрузкаИзвещение44";
            this.layoutControlItemАвтозагрузкаИзвещение44.Size = new System.Drawing.Size(143, 23);
            this.layoutControlItemАвтозагрузкаИзвещение44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАвтозагрузкаИзвещение44.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemАвтозагрузкаИзвещение44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаИзвещение44.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузкаРезультатПроведения44
            // 
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.Control = this.checkEditАвтозагрузкаРезультатПроведения44;
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.MaxSize = new System.Drawing.Size(143, 23);
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.MinSize = new System.Drawing.Size(143, 23);
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.Name = "layoutControlItemАвтозагрузкаРезультатПроведения44";
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.Size = new System.Drawing.Size(143, 23);
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаРезультатПроведения44.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузкаКонтракт44
            // 
            this.layoutControlItemАвтозагрузкаКонтракт44.Control = this.checkEditАвтозагрузкаКонтракт44;
            this.layoutControlItemАвтозагрузкаКонтракт44.Location = new System.Drawing.Point(0, 155);
            this.layoutControlItemАвтозагрузкаКонтракт44.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemАвтозагрузкаКонтракт44.MinSize = new System.Drawing.Size(75, 23);
            this.layoutControlItemАвтозагрузкаКонтракт44.Name = "layoutControlItemАвтозагрузкаКонтракт44";
            this.layoutControlItemАвтозагрузкаКонтракт44.Size = new System.Drawing.Size(143, 23);
            this.layoutControlItemАвтозагрузкаКонтракт44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАвтозагрузкаКонтракт44.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemАвтозагрузкаКонтракт44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаКонтракт44.TextVisible = false;
            // 
            // layoutControlItemАвтозагрузкаИсполнение44
            // 
            this.layoutControlItemАвтозагрузкаИсполнение44.Control = this.checkEditАвтозагрузкаИсполнение44;
            this.layoutControlItemАвтозагрузкаИсполнение44.Location = new System.Drawing.Point(0, 178);
            this.layoutControlItemАвтозагрузкаИсполнение44.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemАвтозагрузкаИсполнение44.MinSize = new System.Drawing.Size(124, 23);
            this.layoutControlItemАвтозагрузкаИсполнение44.Name = "layoutControlItemАвтозагрузкаИсполнение44";
            this.layoutControlItemАвтозагрузкаИсполнение44.Size = new System.Drawing.Size(143, 23);
            this.layoutControlItemАвтозагрузкаИсполнение44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАвтозагрузкаИсполнение44.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemАвтозагрузкаИсполнение44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаИсполнение44.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 929);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(824, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.ImageOptions.Image")));
            this.cancelButton.Location = new System.Drawing.Point(780, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(91, 31);
            this.cancelButton.TabIndex = 46;
            this.cancelButton.Text = "Отменить";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("okButton.ImageOptions.Image")));
            this.okButton.Location = new System.Drawing.Point(684, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 31);
            this.okButton.TabIndex = 52;
            this.okButton.Text = "Сохранить";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 196);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup4.Size = new System.Drawing.Size(1386, 159);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 880);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(883, 38);
            this.buttonPanel.TabIndex = 53;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(130, 33);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(646, 23);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(207, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(593, 26);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ВыборИспользуемыхФункцийView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 918);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ВыборИспользуемыхФункцийView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор используемых функций";
            this.Title = "Выбор используемых функций";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditИмпортИзЛогов223.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЛогироватьДанныеИз223Лк.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseRusCert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditImport223LKInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаИсполнение44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаКонтракт44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаКонтракт223.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаРезультатПроведения44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаИзвещение223.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузкаИзвещение44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузка223.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditАвтозагрузка44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.удалятьПохожиеДокументыОбИсполненииCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.поставкаЛекарствВУпаковкахCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.можноПоказыватьФормуЛояльностиCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.облакоCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.генерироватьАвтоматическиCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.следующийНомерNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.шаблонГенерацииTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.распределениеЛимитовComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.отвественноеЛицоCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.законComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.заказчикиCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.системаОграниченияДоступаCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.категорииРасходовCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделенияCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport223FromLogsCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport223FromLogsHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport223LkInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupАвтозагрузка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузка44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузка223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemАвтозагрузкаПерезапись44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemАвтозагрузкаПерезапись223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаКонтракт223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаИзвещение223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаИзвещение44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаРезультатПроведения44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаКонтракт44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаИсполнение44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
