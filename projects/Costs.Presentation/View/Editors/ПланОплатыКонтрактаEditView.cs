/*
 * Builds the modal dialog for editing one contract payment plan, with fields for year, budget
 * year, month, stage, amount, national-project amount, VAT, КБК, funding source, receipt code,
 * article and department. The constructor builds the designer controls and wraps each one in a
 * data source exposed through the view interface. It then calls Init, which fills in the remaining
 * sources and creates ПланОплатыКонтрактаEditor over this view and a mapper. The editor reads and
 * writes plan values through these data sources and calls the public setters here to show or hide
 * rows and to refresh the remaining amount hint. The stage is held as a pair of dates, and the
 * constructor does not call InitРасчетНДС.
 */
using System;
using Costs.Presentation.View.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Forms.Закупки;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using DevExpress.XtraLayout.Utils;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Controls.Config;
using ПланОплатыКонтрактаЭтапKey = Costs.Domain.ПланыОплат.ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey;


namespace Costs.Presentation.View.Editors {
    /// <summary>
    /// Several IDataSource properties return wrapper objects whose inner source is assigned later
    /// in Init, so the property objects exist before their contents are complete.
    /// </summary>
    public class ПланОплатыКонтрактаEditView : EditorView, IПланОплатыКонтрактаEditView {
        public IDataSource<int> Год { get; private set; }
        public IDataSource<int?> Месяц { get; private set; }
        public IDataSource<string> Примечание { get; private set; }
        public IDataSource<int?> ГодИзБюджета { get; private set; }        
        public IDataSource<decimal?> СуммаВРубляхНацПроект { get; private set; }
        public IDataSource<ПланОплатыКонтрактаЭтапKey> ЭтапKey { get; private set; }
        public IDataSource<decimal> СуммаВРублях { get; private set; }
        /// <summary>
        /// This returns the wrapper itself, not its inner source, so a reference taken before Init
        /// still points to the object that Init fills in.
        /// </summary>
        public IDataSource<НДС> НДС { get { return НДСWrapper; } }
        public IDataSource<Подразделение> Подразделение { get { return ПодразделениеDataSourceWrapper; } }
        public IDataSource<Domain.КБК> КБК { get { return КБКDataSource; } }
        public IDataSource<Статья> Статья { get { return _статьяDataSourceWrapper; } }
        public IDataSource<ИсточникФинансирования> ИсточникФинансирования { get { return _источникФинансированияDataSource; } }
        /// <summary>
        /// This stays null until Init runs, which is why SetКодПоступленияВisible checks it.
        /// </summary>
        public IDataSource<КодПоступленияСредств?> КодПоступления { get; private set; }
        private readonly IЭтапыВКонтрактеProvider _этапыProvider;
        /// <summary>
        /// This is only stored here and handed to the editor in Init.
        /// </summary>
        private readonly Func<bool> _кодПоступленияVisibleProvider;
        private ИсточникФинансированияDataSource _источникФинансированияDataSource;
        /// <summary>
        /// The wrapper is paired with the VAT control's view, so Init can build the НДС mapper from
        /// НДСWrapper.View.
        /// </summary>
        public DataSourceWrapperBad<НДС, IРасчетНдсMappingView> НДСWrapper { get; private set; }
        public DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl> ПодразделениеDataSourceWrapper { get; private set; }
        public LookupEditDataSource<КБК> КБКDataSource { get; private set; }
        private DataSourceWrapper<Статья> _статьяDataSourceWrapper;
        /// <summary>
        /// This is null until Init creates it, and DomainObjectFormEditor returns it.
        /// </summary>
        private ПланОплатыКонтрактаEditor _планОплатыКонтрактаEditor;
        public IModalExtendedEditor<Domain.ПланыОплат.ПланОплатыКонтракта> DomainObjectFormEditor { get { return _планОплатыКонтрактаEditor; } }
        /// <summary>
        /// This is set in Init and captured by the КБК lookup lambda, so the service is queried
        /// each time that lambda runs.
        /// </summary>
        private IКбкService _кбкService;
        private IContainer components;

        public ПланОплатыКонтрактаEditView(IUIFactory ui, IЭтапыВКонтрактеProvider этапыProvider,
            Func<bool> кодПоступленияVisibleProvider,
            Func<decimal?> нужноЗапланироватьProvider,
            IDataSource<ICollection<Domain.ПланыОплат.ПланОплатыКонтракта>> планыОплатыDataSource,
            Func<Закон> законProvider, IDataSource<bool> ВНацПроект)
        {
            // Both fields are stored before anything else because Init and FindЭтапByKey read
            // them.
            _этапыProvider = этапыProvider;
            _кодПоступленияVisibleProvider = кодПоступленияVisibleProvider;
            // This must come first, because every data source below wraps a control created here.
            InitializeComponent();
            // A new plan starts with the current calendar year. The spin editor itself accepts
            // 1900 to 2200.
            Год = new IntDataSource(годTextBox, DateTime.Now.Year);
            // The combo is bound directly to the enum, and the adapter below exposes it as int?.
            IDataSource<Месяц?> месяцDataSource = new EnumDataSource<Месяц>(cbMonth);
            // The month combo works with the Месяц enum, while the view exposes int?. Null passes
            // through unchanged both ways.
            Месяц = new DataSourceAdapter<Месяц?, int?>(месяцDataSource,
                месяц => месяц.HasValue ? (int?)месяц.Value : null, i => (Месяц?)i);
            // An empty amount is read as 0, so СуммаВРублях is never null.
            СуммаВРублях = new DecimalDataSource(ptbSumRUR, 0).NotNull(0);
            // The note has no control on this form. Values written to it are held but not shown.
            Примечание = new DummyDataSource<string>();
            // The budget year may be left empty, unlike Год.
            ГодИзБюджета = new NullIntDataSource(оплаченоИзБюджетаНаГодText, true);
            // Unlike СуммаВРублях, this source has no NotNull, so it keeps the decimal? type the
            // interface declares.
            СуммаВРубляхНацПроект = new DecimalDataSource(суммаНацПроектCalcEdit, 0);

            // A null selection is passed to CreateЭтапKey, which turns it into an empty key.
            var этапDataSource = new ComboDataSource<ЭтапИсполненияВКонтракте>(comboBoxEditЭтап).Null();
            // The stage list is loaded once at construction. Stages added to the contract later
            // appear only when the dialog is reopened.
            этапDataSource.Items = этапыProvider.GetЭтапы();
            // The key, not the stage object, is what the rest of the code reads and writes.
            // Setting it re-selects the stage from the current list of stages.
            ЭтапKey = new LambdaDataSource<ПланОплатыКонтрактаЭтапKey>(() => CreateЭтапKey(этапDataSource.Value), key => {
                // The getter always rebuilds a new key from the selected stage, so reading ЭтапKey
                // twice gives two separate objects.
                этапDataSource.Value = FindЭтапByKey(key);
            });

            //DataSourceWrapper-ы
            НДСWrapper = new DataSourceWrapperBad<НДС, IРасчетНдсMappingView>(расчетНдсControl);            
            // The department wrapper is tied to its lookup control now, and it gets its tree
            // source in Init.
            ПодразделениеDataSourceWrapper = new DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеControl);
            // The article wrapper is created without a control, and
            // ui.SetupNullableСтатьяDataSourceWrapper binds it to статьяLookupControl in Init.
            _статьяDataSourceWrapper = new DataSourceWrapper<Статья>();

            // This runs after InitializeComponent because it reads the designer Height and resizes
            // from it. The setting is read only here, when the form is built.
            DisplayПодразделения = ui.ModuleSettings.Подразделения;

            // This runs after DisplayПодразделения has already changed the size and minimum size.
            ConfigurationRegistry.Register(new FormSizeConfigurator(this));
            // Init must run after the wrappers above exist, because it assigns their
            // InnerDataSource. It also creates the editor, which needs every data source in place.
            Init(ui, нужноЗапланироватьProvider, планыОплатыDataSource, законProvider);
            // National-project visibility is taken from ВНацПроект once. Later changes to that
            // source do not show or hide the fields.
            SetНацПроектVisible(ВНацПроект.Value);
        }

        /// <summary>
        /// For example, a key from 01.01 to 31.03 selects the first stage with exactly those two
        /// dates. An empty key, with both dates null, only matches a stage whose dates are both
        /// null.
        /// </summary>
        private ЭтапИсполненияВКонтракте FindЭтапByKey(ПланОплатыКонтрактаЭтапKey key) {
            // A stage is matched by its start and end dates, not by reference, because GetЭтапы is
            // asked for the list again. The first stage with both dates equal wins. If none match,
            // the result is null and the combo shows no stage.
            return _этапыProvider.GetЭтапы().FirstOrDefault(x => (x.StartDate == key.StartDate && x.EndDate == key.EndDate));
        }

        /// <summary>
        /// A null stage gives a key with both dates null. So "no stage" is stored as an empty key,
        /// not as a null key.
        /// </summary>
        private ПланОплатыКонтрактаЭтапKey CreateЭтапKey(ЭтапИсполненияВКонтракте этап) {
            // The key carries only the two dates and no other stage data, so two stages with the
            // same dates cannot be told apart.
            return new ПланОплатыКонтрактаЭтапKey() {
                StartDate = этап?.StartDate,
                EndDate = этап?.EndDate,
            };
        }

        /// <summary>
        /// The VAT control is bound to the amount so VAT is derived from it. Call this after
        /// construction, once СуммаВРублях exists.
        /// </summary>
        public void InitРасчетНДС() {
            расчетНдсControl.Init(СуммаВРублях);
        }

        /// <summary>
        /// Unlike SetКодПоступленияVisible, hiding this row does not clear the КБК value.
        /// </summary>
        public void SetКБКVisible(bool visible) {
            // layoutControlItem5 holds the КБК lookup.
            layoutControlItem5.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
                
        /// <summary>
        /// The getter reads the control's Visible flag, while the setter changes the layout item
        /// around the control.
        /// </summary>
        private bool DisplayПодразделения {
            get { return подразделениеControl.Visible; }
            set {
                подразделениеLayoutControlItem.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never;
                // Height is reduced by 25 from whatever it is now, and true never adds it back, so
                // this setter is meant to run once. A second false would shrink the form by
                // another 25.
                Size size = new Size(Width, value ? Height : Height - 25);
                // MinimumSize is lowered before Size is set. Otherwise the form's minimum height
                // of 425 from the designer would push the reduced height back up.
                MinimumSize = size;
                Size = size;
            }
        }

        /// <summary>
        /// The year gets focus first, matching its top-left place in the layout.
        /// </summary>
        protected override void SetFocus2FirstControl() {
            годTextBox.Focus();
        }

        /// <summary>
        /// This is wired to годTextBox.Leave in InitializeComponent. For example, if the year is
        /// 2025 and the budget year is empty, leaving the year field fills in "2025".
        /// </summary>
        private void годTextBox_Leave(object sender, EventArgs e) {
            // The budget year is filled from the year only while it is still empty, so a budget
            // year the user typed is kept when the year changes later.
            if (оплаченоИзБюджетаНаГодText.Text.IsNullOrEmpty()) {
                оплаченоИзБюджетаНаГодText.Text = годTextBox.Text;
            }
        }

        /// <summary>
        /// A null value leaves the hint visible but empty. A negative remainder means more is
        /// planned than needed and is shown in red; zero or positive is shown in blue. The amount
        /// is formatted with two decimals, so 1234.5 shows as "1 234,50" under a Russian culture.
        /// </summary>
        public void UpdateОсталосьЗапланировать(decimal? value) {
            string s = "";
            // A null value skips the colour change, so the label keeps whatever colour it had
            // before.
            if (value != null) {
                s = $"Осталось: {value:N2}";
                if (value < 0) {
                    restHint.ForeColor = Color.Red;
                } else {
                    restHint.ForeColor = Color.Blue;
                }
            }
            // The designer starts this hint hidden, so the first call shows it, even with a null
            // value.
            restHint.Visible = true;
            restHint.Text = s;
        }
        /// <summary>
        /// Because strings are concatenated, a null article gives just the prefix with nothing
        /// after it.
        /// </summary>
        public void UpdateTargetArticle(string targetArticle) {
            целеваяСтатьяНацПроектLabel.Text = "Целевая статья: " + targetArticle;
        }
        /// <summary>
        /// The amount, its currency label and the target article label are shown or hidden
        /// together, so the row never appears half filled.
        /// </summary>
        private void SetНацПроектVisible(bool visible) {
            суммаНацПроектLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            рубНацПроектEmptySpaceItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            целеваяСтатьяНацПроектLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }


        /// <summary>
        /// The base class entity name is replaced with a fixed Russian string.
        /// </summary>
        protected override string EntityName {
            get { return "План оплаты контракта"; }
        }

        /// <summary>
        /// Init is called once by the constructor. Running it again would replace the data sources
        /// and the editor.
        /// </summary>
        private void Init(IUIFactory ui, Func<decimal?> нужноЗапланироватьProvider, IDataSource<ICollection<Domain.ПланыОплат.ПланОплатыКонтракта>> планыОплатыDataSource, Func<Закон> законProvider) {
            var v = this;
            // The funding source tree and its dictionary both come from factories on ui and are
            // passed in as delegates.
            _источникФинансированияDataSource = new ИсточникФинансированияDataSource(источникФинансированияControl, ui.GetИсточникиФинансированияTree, ui.CreateИсточникФинансированияDictionary);
            // The VAT value is built through its UI mapper. ConstantValueActivator(true) is passed
            // as its activation rule.
            НДСWrapper.InnerDataSource = new ComponentDataSource<Domain.Контракты.НДС>(new НДСUIMapper(НДСWrapper.View), new ConstantValueActivator(true));
            _кбкService = ui.ServiceFactory.GetКБКService();

            // This source is created here, not in the constructor, so it is null before Init runs.
            КодПоступления = new EnumDataSource<КодПоступленияСредств>(comboBoxEditКодПоступления, true);

            // Only КБК of type СубсидииНаЭкологию are offered. The list is fetched from the
            // service through this lambda rather than cached here. The value may be left empty.
            КБКDataSource = new LookupEditDataSource<Domain.КБК>(() => _кбкService.GetAll().Where(x => x.ТипКБК == ТипКБК.После2016).ToList(), кбкLookupControl, ui.CreateКБКDictionary).AllowNull(); 
            // The department data is a tree that comes from ui. Its last argument is passed as
            // true, as with the other nullable lookups.
            ПодразделениеDataSourceWrapper.InnerDataSource = new TreeComboLookupDataSource<Подразделение>(ПодразделениеDataSourceWrapper.View, ui.GetПодразделениеDictionaryTree, ui.CreateПодразделениеDictionary, true);    
            // This fills the article wrapper that was created empty in the constructor.
            ui.SetupNullableСтатьяDataSourceWrapper(_статьяDataSourceWrapper, статьяLookupControl);     
            // The editor is created last, since it takes this view and its mapper and expects
            // every data source to be assigned.
            _планОплатыКонтрактаEditor = new ПланОплатыКонтрактаEditor(v, new ПланОплатыКонтрактаUIMapper(v), нужноЗапланироватьProvider, планыОплатыDataSource, законProvider,
                _этапыProvider, _кодПоступленияVisibleProvider);
        }

        /// <summary>
        /// The row's visibility is set before the value is cleared, and showing the row again does
        /// not restore the cleared value.
        /// </summary>
        public void SetКодПоступленияVisible(bool visible) {
            layoutControlItemКодПоступления.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            // Hiding the receipt code also clears it, so a value the user can no longer see is not
            // kept. The null check covers a call made before Init has created the data source.
            if (!visible && КодПоступления != null) {
                КодПоступления.Value = null;
            }
        }

        /// <summary>
        /// base.Dispose always runs, whether or not there are components to dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.кбкLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlКБК();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.целеваяСтатьяНацПроектLabel = new DevExpress.XtraEditors.LabelControl();
            this.суммаНацПроектCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.comboBoxEditЭтап = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ptbSumRUR = new DevExpress.XtraEditors.CalcEdit();
            this.restHint = new System.Windows.Forms.Label();
            this.расчетНдсControl = new Costs.Presentation.View.Controls.РасчетНдсControl();
            this.статьяLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlСтатья();
            this.месяцPanel = new Mirivex.Controls.LayoutHackPanel();
            this.cbMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.годPanel = new Mirivex.Controls.LayoutHackPanel();
            this.годTextBox = new DevExpress.XtraEditors.SpinEdit();
            this.оплаченоИзБюджетаНаГодText = new DevExpress.XtraEditors.TextEdit();
            this.подразделениеControl = new Costs.Presentation.View.Controls.ПодразделениеLookupControl();
            this.источникФинансированияControl = new Costs.Presentation.View.Controls.ИсточникФинансированияLookupControl();
            this.comboBoxEditКодПоступления = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодПоступления = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.суммаНацПроектLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.рубНацПроектEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.целеваяСтатьяНацПроектLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.подразделениеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.суммаНацПроектCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЭтап.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSumRUR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.месяцPanel)).BeginInit();
            this.месяцPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.годPanel)).BeginInit();
            this.годPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.годTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.оплаченоИзБюджетаНаГодText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.суммаНацПроектLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.рубНацПроектEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.целеваяСтатьяНацПроектLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 342);
            this.buttonPanel.Size = new System.Drawing.Size(584, 45);
            this.buttonPanel.TabIndex = 1;
            // 
            // кбкLookupControl
            // 
            this.кбкLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.кбкLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.кбкLookupControl.Appearance.Options.UseFont = true;
            this.кбкLookupControl.Location = new System.Drawing.Point(173, 191);
            this.кбкLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.кбкLookupControl.Name = "кбкLookupControl";
            this.кбкLookupControl.SelectedItem = null;
            this.кбкLookupControl.ShowToolTips = true;
            this.кбкLookupControl.Size = new System.Drawing.Size(387, 20);
            this.кбкLookupControl.SupressChangeEventOnAssign = false;
            this.кбкLookupControl.SupressRedundantEventOnSelect = false;
            this.кбкLookupControl.TabIndex = 1;
            this.кбкLookupControl.ToolTipController = null;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.целеваяСтатьяНацПроектLabel);
            this.layoutControl1.Controls.Add(this.суммаНацПроектCalcEdit);
            this.layoutControl1.Controls.Add(this.comboBoxEditЭтап);
            this.layoutControl1.Controls.Add(this.ptbSumRUR);
            this.layoutControl1.Controls.Add(this.restHint);
            this.layoutControl1.Controls.Add(this.расчетНдсControl);
            this.layoutControl1.Controls.Add(this.статьяLookupControl);
            this.layoutControl1.Controls.Add(this.месяцPanel);
            this.layoutControl1.Controls.Add(this.годPanel);
            this.layoutControl1.Controls.Add(this.оплаченоИзБюджетаНаГодText);
            this.layoutControl1.Controls.Add(this.подразделениеControl);
            this.layoutControl1.Controls.Add(this.источникФинансированияControl);
            this.layoutControl1.Controls.Add(this.comboBoxEditКодПоступления);
            this.layoutControl1.Controls.Add(this.кбкLookupControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2574, 387, 771, 508);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(584, 342);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // целеваяСтатьяНацПроектLabel
            // 
            this.целеваяСтатьяНацПроектLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.целеваяСтатьяНацПроектLabel.Location = new System.Drawing.Point(349, 144);
            this.целеваяСтатьяНацПроектLabel.Name = "целеваяСтатьяНацПроектLabel";
            this.целеваяСтатьяНацПроектLabel.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.целеваяСтатьяНацПроектLabel.Size = new System.Drawing.Size(211, 13);
            this.целеваяСтатьяНацПроектLabel.StyleController = this.layoutControl1;
            this.целеваяСтатьяНацПроектLabel.TabIndex = 1010;
            this.целеваяСтатьяНацПроектLabel.Text = "Целевая статья:";
            // 
            // суммаНацПроектCalcEdit
            // 
            this.суммаНацПроектCalcEdit.Location = new System.Drawing.Point(173, 141);
            this.суммаНацПроектCalcEdit.Name = "суммаНацПроектCalcEdit";
            this.суммаНацПроектCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.суммаНацПроектCalcEdit.Size = new System.Drawing.Size(120, 20);
            this.суммаНацПроектCalcEdit.StyleController = this.layoutControl1;
            this.суммаНацПроектCalcEdit.TabIndex = 1009;
            // 
            // comboBoxEditЭтап
            // 
            this.comboBoxEditЭтап.Location = new System.Drawing.Point(173, 68);
            this.comboBoxEditЭтап.MaximumSize = new System.Drawing.Size(200, 0);
            this.comboBoxEditЭтап.MinimumSize = new System.Drawing.Size(200, 0);
            this.comboBoxEditЭтап.Name = "comboBoxEditЭтап";
            this.comboBoxEditЭтап.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЭтап.Properties.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxEditЭтап.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditЭтап.Properties.UseCtrlScroll = true;
            this.comboBoxEditЭтап.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditЭтап.StyleController = this.layoutControl1;
            this.comboBoxEditЭтап.TabIndex = 0;
            // 
            // ptbSumRUR
            // 
            this.ptbSumRUR.Location = new System.Drawing.Point(173, 117);
            this.ptbSumRUR.Name = "ptbSumRUR";
            this.ptbSumRUR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ptbSumRUR.Size = new System.Drawing.Size(120, 20);
            this.ptbSumRUR.StyleController = this.layoutControl1;
            this.ptbSumRUR.TabIndex = 1008;
            // 
            // restHint
            // 
            this.restHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.restHint.ForeColor = System.Drawing.Color.Blue;
            this.restHint.Location = new System.Drawing.Point(349, 117);
            this.restHint.Name = "restHint";
            this.restHint.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.restHint.Size = new System.Drawing.Size(211, 20);
            this.restHint.TabIndex = 1007;
            this.restHint.Text = "Осталось:";
            this.restHint.Visible = false;
            // 
            // расчетНдсControl
            // 
            this.расчетНдсControl.Location = new System.Drawing.Point(173, 165);
            this.расчетНдсControl.Margin = new System.Windows.Forms.Padding(0);
            this.расчетНдсControl.MaximumSize = new System.Drawing.Size(296, 22);
            this.расчетНдсControl.MinimumSize = new System.Drawing.Size(0, 22);
            this.расчетНдсControl.Name = "расчетНдсControl";
            this.расчетНдсControl.Size = new System.Drawing.Size(296, 22);
            this.расчетНдсControl.TabIndex = 1006;
            this.расчетНдсControl.ЗначениеTextEditWidth = 114;
            // 
            // статьяLookupControl
            // 
            this.статьяLookupControl.Location = new System.Drawing.Point(161, 253);
            this.статьяLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.статьяLookupControl.Name = "статьяLookupControl";
            this.статьяLookupControl.SelectedItem = null;
            this.статьяLookupControl.ShowToolTips = true;
            this.статьяLookupControl.Size = new System.Drawing.Size(387, 20);
            this.статьяLookupControl.SupressChangeEventOnAssign = false;
            this.статьяLookupControl.SupressRedundantEventOnSelect = false;
            this.статьяLookupControl.TabIndex = 2;
            this.статьяLookupControl.ToolTipController = null;
            // 
            // месяцPanel
            // 
            this.месяцPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.месяцPanel.Controls.Add(this.cbMonth);
            this.месяцPanel.Location = new System.Drawing.Point(173, 92);
            this.месяцPanel.MaxSize = new System.Drawing.Size(120, 21);
            this.месяцPanel.MinSize = new System.Drawing.Size(120, 21);
            this.месяцPanel.Name = "месяцPanel";
            this.месяцPanel.Size = new System.Drawing.Size(120, 21);
            this.месяцPanel.TabIndex = 1002;
            // 
            // cbMonth
            // 
            this.cbMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMonth.Location = new System.Drawing.Point(0, 0);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbMonth.Properties.UseCtrlScroll = true;
            this.cbMonth.Size = new System.Drawing.Size(120, 20);
            this.cbMonth.TabIndex = 0;
            // 
            // годPanel
            // 
            this.годPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.годPanel.Controls.Add(this.годTextBox);
            this.годPanel.Location = new System.Drawing.Point(173, 42);
            this.годPanel.MaxSize = new System.Drawing.Size(120, 22);
            this.годPanel.MinSize = new System.Drawing.Size(120, 22);
            this.годPanel.Name = "годPanel";
            this.годPanel.Size = new System.Drawing.Size(120, 22);
            this.годPanel.TabIndex = 1003;
            // 
            // годTextBox
            // 
            this.годTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.годTextBox.EditValue = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.годTextBox.Location = new System.Drawing.Point(0, 0);
            this.годTextBox.Name = "годTextBox";
            this.годTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.годTextBox.Properties.Mask.EditMask = "\\d+";
            this.годTextBox.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.годTextBox.Properties.MaxLength = 4;
            this.годTextBox.Properties.MaxValue = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.годTextBox.Properties.MinValue = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.годTextBox.Size = new System.Drawing.Size(120, 20);
            this.годTextBox.TabIndex = 0;
            this.годTextBox.Leave += new System.EventHandler(this.годTextBox_Leave);
            // 
            // оплаченоИзБюджетаНаГодText
            // 
            this.оплаченоИзБюджетаНаГодText.Location = new System.Drawing.Point(387, 42);
            this.оплаченоИзБюджетаНаГодText.Name = "оплаченоИзБюджетаНаГодText";
            this.оплаченоИзБюджетаНаГодText.Properties.Appearance.Options.UseTextOptions = true;
            this.оплаченоИзБюджетаНаГодText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.оплаченоИзБюджетаНаГодText.Size = new System.Drawing.Size(97, 20);
            this.оплаченоИзБюджетаНаГодText.StyleController = this.layoutControl1;
            this.оплаченоИзБюджетаНаГодText.TabIndex = 0;
            // 
            // подразделениеControl
            // 
            this.подразделениеControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.подразделениеControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.подразделениеControl.Appearance.Options.UseFont = true;
            this.подразделениеControl.CanSelectParents = true;
            this.подразделениеControl.Location = new System.Drawing.Point(161, 277);
            this.подразделениеControl.Margin = new System.Windows.Forms.Padding(0);
            this.подразделениеControl.MinimumSize = new System.Drawing.Size(200, 20);
            this.подразделениеControl.Name = "подразделениеControl";
            this.подразделениеControl.NodeEqualityComparer = null;
            this.подразделениеControl.SelectedValue = null;
            this.подразделениеControl.Size = new System.Drawing.Size(387, 22);
            this.подразделениеControl.TabIndex = 4;
            this.подразделениеControl.TreeNodesEmbedder = null;
            // 
            // источникФинансированияControl
            // 
            this.источникФинансированияControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.источникФинансированияControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.источникФинансированияControl.Appearance.Options.UseFont = true;
            this.источникФинансированияControl.CanSelectParents = false;
            this.источникФинансированияControl.Location = new System.Drawing.Point(173, 215);
            this.источникФинансированияControl.Margin = new System.Windows.Forms.Padding(0);
            this.источникФинансированияControl.MinimumSize = new System.Drawing.Size(200, 20);
            this.источникФинансированияControl.Name = "источникФинансированияControl";
            this.источникФинансированияControl.NodeEqualityComparer = null;
            this.источникФинансированияControl.SelectedValue = null;
            this.источникФинансированияControl.Size = new System.Drawing.Size(387, 22);
            this.источникФинансированияControl.TabIndex = 3;
            this.источникФинансированияControl.TreeNodesEmbedder = null;
            // 
            // comboBoxEditКодПоступления
            // 
            this.comboBoxEditКодПоступления.Location = new System.Drawing.Point(173, 241);
            this.comboBoxEditКодПоступления.Name = "comboBoxEditКодПоступления";
            this.comboBoxEditКодПоступления.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditКодПоступления.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditКодПоступления.Properties.UseCtrlScroll = true;
            this.comboBoxEditКодПоступления.Size = new System.Drawing.Size(387, 20);
            this.comboBoxEditКодПоступления.StyleController = this.layoutControl1;
            this.comboBoxEditКодПоступления.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(584, 342);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItemКодПоступления,
            this.layoutControlItem11,
            this.layoutControlItem2,
            this.суммаНацПроектLayoutControlItem,
            this.рубНацПроектEmptySpaceItem,
            this.целеваяСтатьяНацПроектLayoutControlItem});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(564, 267);
            this.layoutControlGroup2.Text = "Общая информация";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.месяцPanel;
            this.layoutControlItem3.CustomizationFormText = "Месяц:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(273, 25);
            this.layoutControlItem3.Text = "Месяц:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.кбкLookupControl;
            this.layoutControlItem5.CustomizationFormText = "КБК:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem5.Text = "КБК:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.годPanel;
            this.layoutControlItem1.CustomizationFormText = "Год:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(273, 26);
            this.layoutControlItem1.Text = "Год:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.оплаченоИзБюджетаНаГодText;
            this.layoutControlItem7.CustomizationFormText = "из бюджета";
            this.layoutControlItem7.Location = new System.Drawing.Point(273, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(191, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(191, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(25, 2, 2, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(191, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "из бюджета";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "года";
            this.emptySpaceItem2.Location = new System.Drawing.Point(464, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(76, 26);
            this.emptySpaceItem2.Text = "года";
            this.emptySpaceItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.TextVisible = true;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(273, 50);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(267, 25);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "руб.";
            this.emptySpaceItem4.Location = new System.Drawing.Point(273, 75);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(52, 24);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(52, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.emptySpaceItem4.Size = new System.Drawing.Size(52, 24);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "руб.";
            this.emptySpaceItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem4.TextVisible = true;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.расчетНдсControl;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(449, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(449, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(449, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "в т.ч. НДС:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(146, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(449, 123);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(91, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.restHint;
            this.layoutControlItem4.Location = new System.Drawing.Point(325, 75);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.источникФинансированияControl;
            this.layoutControlItem6.CustomizationFormText = "Источники финансирования:";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 173);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(540, 26);
            this.layoutControlItem6.Text = "Источники финансирования:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItemКодПоступления
            // 
            this.layoutControlItemКодПоступления.Control = this.comboBoxEditКодПоступления;
            this.layoutControlItemКодПоступления.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItemКодПоступления.Name = "layoutControlItemКодПоступления";
            this.layoutControlItemКодПоступления.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemКодПоступления.Text = "Код поступления:";
            this.layoutControlItemКодПоступления.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ptbSumRUR;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(273, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(273, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Сумма:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AllowHide = false;
            this.layoutControlItem2.Control = this.comboBoxEditЭтап;
            this.layoutControlItem2.FillControlToClientArea = false;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.ShowInCustomizationForm = false;
            this.layoutControlItem2.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem2.Text = "Этап:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(146, 13);
            this.layoutControlItem2.TrimClientAreaToControl = false;
            // 
            // суммаНацПроектLayoutControlItem
            // 
            this.суммаНацПроектLayoutControlItem.Control = this.суммаНацПроектCalcEdit;
            this.суммаНацПроектLayoutControlItem.Location = new System.Drawing.Point(0, 99);
            this.суммаНацПроектLayoutControlItem.Name = "суммаНацПроектLayoutControlItem";
            this.суммаНацПроектLayoutControlItem.Size = new System.Drawing.Size(273, 24);
            this.суммаНацПроектLayoutControlItem.Text = "Сумма (нац проект):";
            this.суммаНацПроектLayoutControlItem.TextSize = new System.Drawing.Size(146, 13);
            // 
            // рубНацПроектEmptySpaceItem
            // 
            this.рубНацПроектEmptySpaceItem.AllowHotTrack = false;
            this.рубНацПроектEmptySpaceItem.Location = new System.Drawing.Point(273, 99);
            this.рубНацПроектEmptySpaceItem.Name = "рубНацПроектEmptySpaceItem";
            this.рубНацПроектEmptySpaceItem.Size = new System.Drawing.Size(52, 24);
            this.рубНацПроектEmptySpaceItem.Text = " руб.";
            this.рубНацПроектEmptySpaceItem.TextSize = new System.Drawing.Size(146, 0);
            this.рубНацПроектEmptySpaceItem.TextVisible = true;
            // 
            // целеваяСтатьяНацПроектLayoutControlItem
            // 
            this.целеваяСтатьяНацПроектLayoutControlItem.Control = this.целеваяСтатьяНацПроектLabel;
            this.целеваяСтатьяНацПроектLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.целеваяСтатьяНацПроектLayoutControlItem.FillControlToClientArea = false;
            this.целеваяСтатьяНацПроектLayoutControlItem.Location = new System.Drawing.Point(325, 99);
            this.целеваяСтатьяНацПроектLayoutControlItem.MaxSize = new System.Drawing.Size(0, 17);
            this.целеваяСтатьяНацПроектLayoutControlItem.MinSize = new System.Drawing.Size(14, 17);
            this.целеваяСтатьяНацПроектLayoutControlItem.Name = "целеваяСтатьяНацПроектLayoutControlItem";
            this.целеваяСтатьяНацПроектLayoutControlItem.Size = new System.Drawing.Size(215, 24);
            this.целеваяСтатьяНацПроектLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.целеваяСтатьяНацПроектLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.целеваяСтатьяНацПроектLayoutControlItem.TextVisible = false;
            this.целеваяСтатьяНацПроектLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Expanded = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.подразделениеLayoutControlItem});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 267);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(564, 27);
            this.layoutControlGroup3.Text = "Дополнительно";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.статьяLookupControl;
            this.layoutControlItem9.CustomizationFormText = "Статья:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem9.Text = "Статья:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(146, 13);
            // 
            // подразделениеLayoutControlItem
            // 
            this.подразделениеLayoutControlItem.Control = this.подразделениеControl;
            this.подразделениеLayoutControlItem.CustomizationFormText = "Подразделение:";
            this.подразделениеLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.подразделениеLayoutControlItem.Name = "подразделениеLayoutControlItem";
            this.подразделениеLayoutControlItem.Size = new System.Drawing.Size(540, 26);
            this.подразделениеLayoutControlItem.Text = "Подразделение:";
            this.подразделениеLayoutControlItem.TextSize = new System.Drawing.Size(146, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 294);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(564, 28);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ПланОплатыКонтрактаEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(584, 387);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 425);
            this.Name = "ПланОплатыКонтрактаEditView";
            this.Text = "Плановая оплата";
            this.Title = "Плановая оплата";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.суммаНацПроектCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЭтап.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSumRUR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.месяцPanel)).EndInit();
            this.месяцPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.годPanel)).EndInit();
            this.годPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.годTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.оплаченоИзБюджетаНаГодText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.суммаНацПроектLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.рубНацПроектEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.целеваяСтатьяНацПроектLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.подразделениеLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This is the КБК lookup wrapped by КБКDataSource. It is placed in layoutControlItem5.
        /// </summary>
        private Mirivex.Controls.DXLookupControls.DXLookupControlКБК кбкLookupControl;
        private Controls.ИсточникФинансированияLookupControl источникФинансированияControl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКодПоступления;
        private Controls.ПодразделениеLookupControl подразделениеControl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditЭтап;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// This is the КБК row that SetКБКVisible shows and hides.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// This is the receipt code row that SetКодПоступленияVisible shows and hides.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодПоступления;
        /// <summary>
        /// This is the department row that DisplayПодразделения shows and hides.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem подразделениеLayoutControlItem;
        /// <summary>
        /// The year editor accepts digits only, up to four characters, within the 1900 to 2200
        /// range. It also drives the budget year through its Leave handler.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit годTextBox;
        private DevExpress.XtraEditors.ComboBoxEdit cbMonth;
        /// <summary>
        /// This is a plain text editor, and ГодИзБюджета reads it as a nullable int.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit оплаченоИзБюджетаНаГодText;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// The year editor sits inside this panel, which gets fixed minimum and maximum sizes in
        /// the layout.
        /// </summary>
        private LayoutHackPanel годPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private LayoutHackPanel месяцPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DXLookupControlСтатья статьяLookupControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// VAT is linked to the amount only after InitРасчетНДС passes СуммаВРублях to it.
        /// </summary>
        private Controls.РасчетНдсControl расчетНдсControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// This label starts hidden and blue. UpdateОсталосьЗапланировать changes its text, colour
        /// and visibility.
        /// </summary>
        private System.Windows.Forms.Label restHint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// This is the amount editor behind СуммаВРублях, where an empty entry is read as 0.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit ptbSumRUR;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// This is the national-project amount editor behind СуммаВРубляхНацПроект.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit суммаНацПроектCalcEdit;
        /// <summary>
        /// This row, the currency label next to it and the target article item are shown or hidden
        /// together by SetНацПроектVisible.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem суммаНацПроектLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl целеваяСтатьяНацПроектLabel;
        private DevExpress.XtraLayout.EmptySpaceItem рубНацПроектEmptySpaceItem;
        /// <summary>
        /// This item holds the label that UpdateTargetArticle rewrites.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem целеваяСтатьяНацПроектLayoutControlItem;
    }
}
