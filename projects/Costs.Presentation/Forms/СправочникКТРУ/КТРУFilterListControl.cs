/*
 * A user control that shows child КТРУ entries in a tree beside a panel of characteristic filters.
 * InitAndShow runs first: it docks the control into a parent, builds the filters from the parent
 * entry's characteristics, configures the tree columns and loads the children. FillView can then
 * be called again with any subset, and it refills the list the tree is bound to. Filter changes in
 * the panel are exposed through FilterChanged for a presenter to handle. Hyperlink clicks,
 * double-click or Enter, and focus changes are raised as events or fill the two read-only
 * classifier boxes.
 */
namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Mirivex.Clr;
    using Models;
    using Domain.ReadonlyСправочники;
    using Mirivex.Controls;
    using Mirivex.Presentation;

    public partial class КТРУFilterListControl : DevExpress.XtraEditors.XtraUserControl, IКтруFilteredView, IКтруListPageView, IВыборКТРУ
    {
        /// <summary>
        /// Passed to every КТРУUiWrapper built in FillView.
        /// </summary>
        private OkeiService okeiService;

        [Obsolete("Не используется")]
        public event EventHandler Closed;

        [Obsolete("Не используется")]
        public event EventHandler Shown;

        /// <summary>
        /// Handlers are attached directly to the filter panel's event and are not stored by this
        /// control.
        /// </summary>
        public event EventHandler FilterChanged
        {
            add { ктруФильтрыХарактеристикPanel1.FilterChanged += value; }
            remove { ктруФильтрыХарактеристикPanel1.FilterChanged -= value; }
        }

        /// <summary>
        /// Raised by a click on an ОКПД2 column link, carrying the classifier type and the link
        /// value as Code.
        /// </summary>
        public event EventHandler<OpenКлассификаторEventArgs> OpenКлассификаторClicked;
        /// <summary>
        /// Raised on double-click or Enter, but only while a node is focused.
        /// </summary>
        public event EventHandler Choosed;
        /// <summary>
        /// Raised by a click on a hyperlink in the Классификатор column.
        /// </summary>
        public event EventHandler<KtruLinkClickEventArgs> КодClicked;
        public event FormClosingEventHandler FormClosing;

        /// <summary>
        /// The tree's data source. InitList binds it once and FillView refills this same instance,
        /// so the binding does not need replacing.
        /// </summary>
        protected IList sourceList = new ArrayList();

        public КТРУFilterListControl(Func<Tools.РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider, OkeiService okeiService)
        {
            this.okeiService = okeiService;
            InitializeComponent();
        }

        /// <summary>
        /// The control is embedded in another control rather than shown as a dialog, and the
        /// presenter reports this value as its own IsModal.
        /// </summary>
        public bool IsModal => false;

        public string Title => "Фильтры КТРУ";

        public void ShowView()
        {
        }

        /// <summary>
        /// parentKtru must not be null, because GenerateFilters reads its Характеристики.
        /// </summary>
        public void InitAndShow(КТРУ parentKtru, List<КТРУ> childrenKtru, Control parent)
        {
            SetToControl(parent);
            GenerateFilters(parentKtru);
            InitList(childrenKtru);
        }

        private void SetToControl(Control parent)
        {
            // Setting Parent and adding the control to parent.Controls both attach it; Dock Fill
            // then stretches it over the parent's client area.
            this.Parent = parent;
            parent.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            this.Visible = true;
        }

        /// <summary>
        /// Passes the splitter position minus 40 to the panel along with the characteristics; with
        /// the designer value of 388, the panel receives 348.
        /// </summary>
        private void GenerateFilters(КТРУ parentKtru)
        {
            // позиция сплиттера:
            ктруФильтрыХарактеристикPanel1.GenerateFilters(parentKtru.Характеристики, (splitContainerControl1.SplitterPosition) - 40, false);
            this.layoutControlFilteredResults.Refresh();
        }

        private void InitList(List<КТРУ> childrenKtru)
        {
            // The key and parent fields let the TreeList build a hierarchy from flat КТРУUiWrapper
            // records. The names are taken from expressions, so they follow property renames.
            treeList.KeyFieldName = Field.GetName<КТРУUiWrapper>(x => x.Id);
            treeList.ParentFieldName = Field.GetName<КТРУUiWrapper>(x => x.ParentId);
            treeList.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // Header text does not wrap and rows are 45 high. AutoWidth is off so that the column
            // widths set below are kept rather than stretched to fit.
            treeList.ColumnPanelRowHeight = 45;
            treeList.OptionsView.AutoWidth = false;
            treeList.DataSource = sourceList;

            // Builds seven columns in order, and each Width or alignment call follows the column
            // it configures. The two hypertext columns route link clicks to КодClicked and to
            // OpenКлассификаторClicked with type Окпд2.
            new TreeListColumnBuilder<КТРУUiWrapper>(treeList)
                .AddHypertextLabel("Классификатор", x => x.КлассификаторСоСсылкойНаКод, hyperLinkValue => OnКодClicked(hyperLinkValue))
                .Width(400)
                .Aligment(DevExpress.Utils.HorzAlignment.Near)
                .Add("Начало применения", x => x.ДатаНачалаДействия)
                .Width(150)
                .Aligment(DevExpress.Utils.HorzAlignment.Center)
                .Add("Характеристики", x => x.РазумноеКоличествоХарактеристикString)
                .Width(250)
                .Multiline()
                .VAligment(DevExpress.Utils.VertAlignment.Center)
                .Add("Единица измерения", x => x.ЕдиницаИзмеренияString)
                .Width(150)
                .Aligment(DevExpress.Utils.HorzAlignment.Center)
                .Add("Укрупненная", x => x.ЯвляетсяШаблоном)
                .Width(100)
                .Aligment(DevExpress.Utils.HorzAlignment.Center)
                .Add("Описание", x => x.ПодробноеОписание)
                .Width(250)
                .Multiline()
                .AddHypertextLabel("ОКПД2", x => x.LinkToOkpd2, hyperLinkValue => OnOpenКлассификаторClicked(КлассификаторTypeEnum.Окпд2, hyperLinkValue))
                .Width(100)
                .Aligment(DevExpress.Utils.HorzAlignment.Center);

            // Sets the first (Классификатор) column to 400 again and pins it to the left so it
            // stays in view during horizontal scrolling.
            treeList.Columns[0].Width = 400;
            treeList.Columns[0].Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;

            FillView(childrenKtru);
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void OnКодClicked(string hyperLinkValue)
        {
            this.КодClicked?.Invoke(this, new KtruLinkClickEventArgs(hyperLinkValue));
        }
        /// <summary>
        /// Wraps each entry with null as the second argument, then replaces the contents of
        /// sourceList between BeginUpdate and LockReloadNodes so the tree reloads once instead of
        /// once per added item.
        /// </summary>
        public void FillView(List<КТРУ> ktruData)
        {
            var wrapped = ktruData
                .Select(x => new КТРУUiWrapper(x, null, okeiService))
                .ToList();

            this.treeList.BeginUpdate();
            this.treeList.LockReloadNodes();
            this.sourceList.Clear();
            foreach (var КТРУUi in wrapped)
                sourceList.Add(КТРУUi);

            this.treeList.UnlockReloadNodes();
            this.treeList.EndUpdate();

            // An empty list leaves nothing selected.
            if (treeList.Nodes.Count > 0)
                treeList.Nodes[0].Selected = true;


            // A lone root node is expanded so its contents show immediately.
            if (treeList.Nodes.Count == 1)
                this.treeList.Nodes[0].Expanded = true;
        }

        /// <summary>
        /// The presenter calls this on every FilterChanged.
        /// </summary>
        public List<ЗначениеФильтраХарактеристик> GetFilterValues()
        {
            return ктруФильтрыХарактеристикPanel1.GetFilterValues();
        }
        protected void OnOpenКлассификаторClicked(КлассификаторTypeEnum классификаторType, string code)
        {
            OpenКлассификаторClicked(this, new OpenКлассификаторEventArgs { КлассификаторType = классификаторType, Code = code });
        }

        /// <summary>
        /// With checkboxes shown, returns the Элемент of every checked node. Otherwise it returns a
        /// one-item list from the focused node, or an empty list when nothing is focused.
        /// </summary>
        public List<Decree.Dictionary.Interfaces.IЭлементСправочника> GetSelectedElements()
        {
            List<Decree.Dictionary.Interfaces.IЭлементСправочника> elements = new List<Decree.Dictionary.Interfaces.IЭлементСправочника>();

            if (treeList.OptionsView.ShowCheckBoxes)
            {
                elements.AddRange(treeList.GetAllCheckedNodes().Select(x => ((КТРУUiWrapper)treeList.GetDataRecordByNode(x)).Элемент));
            }
            else
            {
                if (treeList.FocusedNode == null) return new List<Decree.Dictionary.Interfaces.IЭлементСправочника>();
                elements.Add(((КТРУUiWrapper)treeList.GetDataRecordByNode(treeList.FocusedNode)).Элемент);
            }

            return elements;
        }

        private void treeList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the tree is treated like a double-click.
            if (e.KeyCode == Keys.Return)
            {
                OnChoosed();
            }
        }

        private void treeList_DoubleClick(object sender, EventArgs e)
        {
            OnChoosed();
        }

        private void OnChoosed()
        {
            // Handlers of Choosed can rely on a focused node, which GetSelectedElements reads when
            // checkboxes are hidden.
            if (treeList.FocusedNode == null) return;
            Choosed?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Copies the focused entry's Код and Описание into the read-only boxes below the tree. A
        /// record without Элемент assigns null instead of throwing.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (treeList.FocusedNode == null) return;

            var обект = (КТРУUiWrapper)treeList.GetDataRecordByNode(treeList.FocusedNode);

            классификаторКодTextEdit.Text = обект?.Элемент?.Код;
            классификаторНаименованиеTextEdit.Text = обект?.Элемент?.Описание;
        }
    }
}
