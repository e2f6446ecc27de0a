/*
 * Shows the elements of an ISearchableСправочник in a DevExpress tree list and lets the user
 * search them and pick one or more elements, which are passed out through ЭлементChosen.
 * PrepareView, the find button and a debounced background search all build rows with GetData and
 * hand them to FillView, which refills sourceList, the list bound to the tree. Rows form a
 * hierarchy through their Id and ParentId. Focusing a row sets selected and the code box, and a
 * change to the code box loads the description. DoChoose raises the event and closes the form.
 * Subclasses hook in through the virtual methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.Controls;
using Costs.NetUtils;
using Costs.Statistic;
using Costs.Tools.Core.ReadonlyСправочники;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Tools
{
    public class КлассификаторView : BaseView, КлассификаторPresenter.IКлассификаторView
    {
        /// <summary>
        /// Guards actualSearchAttempt between the background tasks started by AsyncSearch.
        /// </summary>
        private readonly object searchLock = new object();
        /// <summary>
        /// Each background search sleeps this long first, then gives up if a newer attempt started
        /// while it slept.
        /// </summary>
        private readonly TimeSpan debounceTime = TimeSpan.FromSeconds(1.11);
        /// <summary>
        /// Search generation counter. Each AsyncSearch task increments it under searchLock and
        /// publishes results only if it is still unchanged. NewSearchAttempt also increments it, so
        /// a pending background search is dropped after a Find click.
        /// </summary>
        private int actualSearchAttempt;

        /// <summary>
        /// Bound once as the tree's DataSource; FillView clears and refills this same list instead
        /// of replacing it.
        /// </summary>
        protected IList sourceList = new ArrayList();
        /// <summary>
        /// Element of the focused row, or of the first node after a fill. GetSelectedElements reads
        /// it when checkboxes are off.
        /// </summary>
        private IЭлементСправочника selected;
        private string _firstColumnCaption = "Классификатор";
        private bool multilineDescriptionMode;

        public event ObjectHandler<List<IЭлементСправочника>> ЭлементChosen;
        public event EventHandler<OpenКлассификаторEventArgs> OpenКлассификаторClicked;
        /// <summary>
        /// Source for the full list, searches, child lookups and lookups by code; the constructor
        /// rejects null.
        /// </summary>
        protected readonly ISearchableСправочник _warehouse;
        private string _firstColumnTooltip;

        public bool MultiSelect { get; set; }


        /// <summary>
        /// Order matters here. InitializeComponent creates treeList, and InitFirstColumn must add
        /// column 0 before the width and Fixed lines index it. The key and parent field names make
        /// the tree nest rows by Id and ParentId.
        /// </summary>
        public КлассификаторView(string имяКлассификатора, ISearchableСправочник warehouse)
        {
            _warehouse = warehouse ?? throw new ArgumentNullException(nameof(warehouse));
            InitializeComponent();
            InitFirstColumn();

            treeList.KeyFieldName = Field.GetName<КлассификаторRow>(x => x.Id);
            treeList.ParentFieldName = Field.GetName<КлассификаторRow>(x => x.ParentId);
            treeList.DataSource = sourceList;

            treeList.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            treeList.ColumnPanelRowHeight = 45;

            treeList.OptionsView.AutoWidth = false;
            treeList.Columns[0].Width = 600;
            treeList.Columns[0].Fixed = FixedStyle.Left;

            SetИмяКлассификатора(имяКлассификатора);
            SetDetailedInfoPanelVisible(false);
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before the derived
        /// constructor body. The base version adds one HTML-enabled column showing
        /// КлассификаторRow.Классификатор.
        /// </summary>
        protected virtual void InitFirstColumn()
        {
            Columns<КлассификаторRow>()
                .Add(FirstColumnCaption, x => x.Классификатор)
                .AllowHtml()
                .ToolTip(FirstColumnTooltip);
        }

        /// <summary>
        /// The setter stores the value and, once column 0 exists, pushes it to that column's
        /// caption.
        /// </summary>
        public string FirstColumnCaption
        {
            get => _firstColumnCaption;
            set
            {
                _firstColumnCaption = value;
                if (treeList.Columns.Count > 0)
                {
                    treeList.Columns[0].Caption = _firstColumnCaption;
                }
            }
        }

        /// <summary>
        /// Same pattern as FirstColumnCaption; this value is null unless set, so the column built
        /// in the constructor starts without a tooltip.
        /// </summary>
        public string FirstColumnTooltip
        {
            get => _firstColumnTooltip;
            set
            {
                _firstColumnTooltip = value;
                if (treeList.Columns.Count > 0)
                {
                    treeList.Columns[0].ToolTip = _firstColumnTooltip;
                }
            }
        }

        /// <summary>
        /// Invokes the event directly, so at least one handler must be subscribed before this is
        /// called.
        /// </summary>
        protected void OnOpenКлассификаторClicked(КлассификаторTypeEnum классификаторType, string code)
        {
            OpenКлассификаторClicked(this, new OpenКлассификаторEventArgs(){Code = code, КлассификаторType = классификаторType});
        }

        /// <summary>
        /// Each call wraps treeList in a new fluent builder; columns added through it go straight
        /// onto the tree.
        /// </summary>
        protected TreeListColumnBuilder<T> Columns<T>() where T:class
        {
            return new TreeListColumnBuilder<T>(treeList);
        }

        protected IЭлементСправочника Selected => selected;

        protected void SetDetailedInfoPanelVisible(bool visible)
        {
            detailedInfoPanel.Visible = visible;
        }

        /// <summary>
        /// An empty or null name keeps the designer layout. Otherwise the label text changes, and
        /// because the label is AutoSize, the boxes are moved after it: a label at X 5 and 114 wide
        /// puts the code box at 129, and a 105-wide code box puts the description box at 244.
        /// </summary>
        private void SetИмяКлассификатора(string имяКлассификатора)
        {
            if (string.IsNullOrEmpty(имяКлассификатора))
            {
                return;
            }

            labelИмяКлассификатора.Text = имяКлассификатора + ":";
            textBoxКодКлассификатора.Location = new System.Drawing.Point(GetXAfterLabelИмяКлассификатора(),
                textBoxКодКлассификатора.Location.Y);
            textBoxТекстКлассификатора.Location = new System.Drawing.Point(GetXAfterTBКодКлассификатора(),
                textBoxТекстКлассификатора.Location.Y);
            textBoxТекстКлассификатора.Size = new System.Drawing.Size(GetTBТекстКлассификатораWidth(),
                textBoxТекстКлассификатора.Height);
        }

        private int GetXAfterLabelИмяКлассификатора()
        {
            return labelИмяКлассификатора.Location.X + labelИмяКлассификатора.Width + 10;
        }

        private int GetXAfterTBКодКлассификатора()
        {
            return textBoxКодКлассификатора.Location.X + textBoxКодКлассификатора.Width + 10;
        }

        private int GetTBТекстКлассификатораWidth()
        {
            // Stretches the description box to the form's Width, keeping a 20-pixel right margin.
            return Width - textBoxТекстКлассификатора.Location.X - 20;
        }

        private void UpdateView(List<КлассификаторRow> data)
        {
            ProgressForm.Wait(() =>
            {
                FillView(data);
            }, this);
        }

        public string SearchText
        {
            get
            {
                // Trimmed; the null-conditional returns null when the editor's text is null.
                return searchTextBox.Text?.Trim();
            }
            set
            {
                searchTextBox.Text = value;
            }
        }

        /// <summary>
        /// Two-line mode doubles the status panel from 33 to 66 pixels and makes the description
        /// box multiline.
        /// </summary>
        public bool MultilineDescriptionMode
        {
            get => multilineDescriptionMode;
            set
            {
                multilineDescriptionMode = value;
                if (multilineDescriptionMode)
                {
                    textBoxТекстКлассификатора.Multiline = true;
                    statusPanel.Height = 33 * 2;
                }
                else
                {
                    textBoxТекстКлассификатора.Multiline = false;
                    statusPanel.Height = 33;
                }
            }
        }

        /// <summary>
        /// Hook for trimming search hits before the tree is built; the base returns the list
        /// unchanged.
        /// </summary>
        protected virtual IList<IЭлементСправочника> FilterFoundData(IList<IЭлементСправочника> src)
        {
            return src;
        }

        /// <summary>
        /// A blank search, or one with no letter or digit (for example "--"), returns every element
        /// as a row. Such rows are keyed by raw code and parented by КодРодителя. Otherwise it
        /// searches up to 1000 hits and builds a forest from them.
        /// </summary>
        protected virtual List<КлассификаторRow> GetData()
        {
            if (String.IsNullOrWhiteSpace(SearchText) || SearchText.All(x => !char.IsLetterOrDigit(x)))
            {
                return _warehouse
                    .GetAll()
                    .Select(x => CreateКлассификаторRow(x.Код, x.КодРодителя, x))
                    .ToList();
            }

            IList<IЭлементСправочника> items = FilterFoundData(_warehouse.Search(SearchText, 1000));
            Statistics.Event("Search", Text, new { Extended = false, Searched = SearchText });
            // ToDictionary throws ArgumentException if the search returns two hits with the same
            // Код.
            Dictionary<string, IЭлементСправочника> foundDic = items.ToDictionary(x => x.Код);

            List<string> дочерниеКоды = new List<string>();
            foreach (IЭлементСправочника code in items)
            {
                // Collects the codes GetChildren returns for every hit; a hit found here is shown
                // under its parent's subtree rather than as its own root.
                дочерниеКоды.AddRange(_warehouse.GetChildren(code.Код).Select(x => x.Код));
            }

            // Distinct avoids a duplicate-key exception when several hits list the same child; the
            // dictionary makes each root test a key lookup.
            Dictionary<string, string> дочерниеКодыDic = дочерниеКоды.Distinct().ToDictionary(x => x);

            // Example: hits A and B where B is a child of A give one root A, producing rows "0_A"
            // (no parent), then "0_B" with parent "0_A", followed by their descendants.
            List<IЭлементСправочника> корневыеЭлементы = items.Where(x => !дочерниеКодыDic.ContainsKey(x.Код)).ToList();
            List<КлассификаторRow> result = new List<КлассификаторRow>();

            for (int i = 0; i < корневыеЭлементы.Count; i++)
            {
                IЭлементСправочника element = корневыеЭлементы[i];
                // The index prefix keeps Ids unique when the same element appears under more than
                // one root.
                string prefix = $"{i}_";
                result.Add(CreateКлассификаторRow(prefix + element.Код, null, element));
                AddChilds(prefix, element.Код, result);
            }

            return result;
        }

        /// <summary>
        /// Depth-first, pre-order recursion through the GetChildren results. Every row in a root's
        /// subtree shares that root's prefix, and the parent Id is prefix plus the parent code, so
        /// it matches the Id given to the parent row.
        /// </summary>
        protected void AddChilds(string prefix, string код, List<КлассификаторRow> result)
        {
            IEnumerable<IЭлементСправочника> children = _warehouse.GetChildren(код);
            foreach (IЭлементСправочника child in children)
            {
                result.Add(CreateКлассификаторRow(prefix + child.Код, prefix + код, child));
                AddChilds(prefix, child.Код, result);
            }
        }

        /// <summary>
        /// Passes the current SearchText into every row so the row can mark matches; override to
        /// create a derived row type.
        /// </summary>
        protected virtual КлассификаторRow CreateКлассификаторRow(string id, string parentId,
            IЭлементСправочника element)
        {
            return new КлассификаторRow(id, parentId, element, SearchText);
        }

        /// <summary>
        /// BeginUpdate and LockReloadNodes make the tree rebuild once rather than once per added
        /// item. After that the first node is selected and selected is set from its record, and a
        /// lone root is expanded. With empty data the tree is cleared but selected keeps its
        /// previous element.
        /// </summary>
        protected virtual void FillView(List<КлассификаторRow> data)
        {
            treeList.BeginUpdate();
            treeList.LockReloadNodes();
            sourceList.Clear();

            foreach (КлассификаторRow item in data)
            {
                sourceList.Add(item);
            }

            treeList.UnlockReloadNodes();
            treeList.EndUpdate();

            if (treeList.Nodes.Count > 0)
            {
                treeList.Nodes[0].Selected = true; 
                selected = ((КлассификаторRow)treeList.GetDataRecordByNode(treeList.Nodes[0])).Элемент;
            }

            if (treeList.Nodes.Count == 1)
            {
                treeList.Nodes[0].Expanded = true;
            }
        }

        /// <summary>
        /// Lookup mode makes the form modal and shows the choose and cancel buttons. Checkboxes
        /// appear only in lookup mode with MultiSelect, so MultiSelect must be set before this
        /// call.
        /// </summary>
        public void SetLookupMode(bool lookup)
        {
            IsModal = lookup;
            buttonPanel.Visible = lookup;

            SetChoosedPanelVisible(lookup && MultiSelect);
        }

        private void SetChoosedPanelVisible(bool visible)
        {
            treeList.OptionsView.ShowCheckBoxes = visible;
        }

        /// <summary>
        /// Loads data synchronously on the calling thread, then runs the subclass hook.
        /// </summary>
        public void PrepareView()
        {
            UpdateView(GetData());
            AfterPrepareView();
        }

        protected virtual void AfterPrepareView()
        {
        }

        /// <summary>
        /// A code the warehouse doesn't know is ignored.
        /// </summary>
        public void SetSelectedКод(string код)
        {
            IЭлементСправочника элемент = _warehouse.GetЭлемент(код);
            if (элемент != null)
            {
                SetSelectedItems(new List<IЭлементСправочника>(){элемент});
            }
        }

        /// <summary>
        /// FindNodeByKeyID matches row Ids, which equal Код only for rows built from the full list;
        /// "i_"-prefixed search rows are not found. In multi-select every match is checked and its
        /// ancestors expanded. Otherwise the first element's node is focused, which updates
        /// selected through FocusedNodeChanged.
        /// </summary>
        public virtual void SetSelectedItems(List<IЭлементСправочника> элементList)
        {
            if (MultiSelect)
            {
                foreach (IЭлементСправочника item in элементList)
                {
                    TreeListNode node = treeList.FindNodeByKeyID(item.Код);
                    if (node != null)
                    {
                        node.Checked = true;
                        ExpandToNode(node);
                    }
                }
            }
            else
            {
                if (элементList.Count > 0)
                {
                    TreeListNode node = treeList.FindNodeByKeyID(элементList[0].Код);
                    if (node != null)
                    {
                        treeList.FocusedNode = node;
                    }
                }
            }
        }

        /// <summary>
        /// Expands each ancestor from the nearest parent up to the root; a null node or a root
        /// expands nothing.
        /// </summary>
        private void ExpandToNode(TreeListNode node)
        {
            TreeListNode parent = node?.ParentNode;
            while (parent != null)
            {
                parent.Expand();
                parent = parent.ParentNode;
            }
        }

        /// <summary>
        /// Visible reads false while buttonPanel is hidden, so outside lookup mode this does
        /// nothing. With a subscriber, an empty selection keeps the form open; with no subscriber,
        /// the form just closes.
        /// </summary>
        protected void DoChoose()
        {
            if (!chooseButton2.Visible)
            {
                return;
            }

            if (ЭлементChosen != null)
            {
                List<IЭлементСправочника> selectedElements = GetSelectedElements();

                if (!selectedElements.Any())
                {
                    return;
                }
                ЭлементChosen(this, new ObjectEventArgs<List<IЭлементСправочника>>(selectedElements));
            }

            Close();
        }

        /// <summary>
        /// With checkboxes on, returns the elements of all checked nodes at any depth. Otherwise
        /// returns the focused element as re-read from the warehouse by its code, or an empty list
        /// when nothing is selected.
        /// </summary>
        protected virtual List<IЭлементСправочника> GetSelectedElements()
        {
            List<IЭлементСправочника> elements = new List<IЭлементСправочника>();
            if (treeList.OptionsView.ShowCheckBoxes)
            {
                elements.AddRange(treeList.GetAllCheckedNodes()
                    .Select(x => ((КлассификаторRow) treeList.GetDataRecordByNode(x))
                        .Элемент));
            }
            else
            {
                if (Selected == null)
                {
                    return new List<IЭлементСправочника>();
                }

                elements.Add(_warehouse.GetЭлемент(Selected.Код));
            }

            return elements;
        }

        /// <summary>
        /// Runs on each change of the code box. An empty or unknown code leaves the previous
        /// description text in place.
        /// </summary>
        private void UpdateКлассификаторInfo()
        {
            string code = textBoxКодКлассификатора.Text;
            if (string.IsNullOrEmpty(code))
            {
                return;
            }

            IЭлементСправочника element = _warehouse.GetЭлемент(code);
            if (element != null)
            {
                textBoxТекстКлассификатора.Text = element.Описание;
            }
        }

        /// <summary>
        /// A null node or record clears selected but leaves the code box text as it was. The hook
        /// runs in every case.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
            {
                selected = null;
            }
            else
            {
                КлассификаторRow element = (КлассификаторRow)treeList.GetDataRecordByNode(e.Node);
                if (element == null)
                {
                    selected = null;
                }
                else
                {
                    selected = element.Элемент;
                    // Setting the code fires TextChanged, which fills the description box through
                    // UpdateКлассификаторInfo.
                    textBoxКодКлассификатора.Text = selected.Код;
                }
            }
            AfterSelectedItemChanged(selected);
        }

        protected void ClearSelectedItem()
        {
            selected = null;
            textBoxКодКлассификатора.Clear();
            textBoxТекстКлассификатора.Clear();
        }

        protected virtual void AfterSelectedItemChanged(IЭлементСправочника selected)
        {
        }

        private void FindButtonClick(object sender, EventArgs e)
        {
            NewSearchAttempt();
        }

        /// <summary>
        /// Synchronous search on the UI thread. The increment makes any background search already
        /// waiting discard its results.
        /// </summary>
        protected void NewSearchAttempt()
        {
            actualSearchAttempt++;

            List<КлассификаторRow> data = GetData();
            UpdateView(data);
            AfterFindButtonClick();
        }

        protected virtual void AfterFindButtonClick()
        {
            
        }
        
        /// <summary>
        /// Enter goes through findButton.PerformClick, so it runs the same path as a click; Handled
        /// stops the key from reaching the editor.
        /// </summary>
        private void SearchTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                findButton.PerformClick();
            }
        }

        private void chooseButton2_Click(object sender, EventArgs e)
        {
            DoChoose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBoxКодКлассификатора_TextChanged(object sender, EventArgs e)
        {
            UpdateКлассификаторInfo();
        }

        /// <summary>
        /// Enter chooses. Right expands a collapsed parent, otherwise moves to the next visible
        /// node. Left collapses an expanded node, otherwise moves to the previous visible node.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DoChoose();
            }

            if (treeList.FocusedNode != null)
            {
                if (e.KeyCode == Keys.Right)
                {
                    if (!treeList.FocusedNode.Expanded && treeList.FocusedNode.HasChildren)
                    {
                        treeList.FocusedNode.Expanded = true;
                    }
                    else
                    {
                        treeList.MoveNextVisible();
                    }
                }

                if (e.KeyCode == Keys.Left)
                {
                    if (treeList.FocusedNode.Expanded)
                    {
                        treeList.FocusedNode.Expanded = false;
                        return;
                    }

                    treeList.MovePrevVisible();
                }
            }
        }

        /// <summary>
        /// Only leaf nodes react. In multi-select a double-click toggles the checkbox; otherwise it
        /// goes through the choose button, so DoChoose's visibility check still applies.
        /// </summary>
        private void treeList1_DoubleClick(object sender, EventArgs e)
        {
            if (treeList.FocusedNode == null)
            {
                return;
            }

            if (treeList.FocusedNode.Nodes.Count != 0)
            {
                return;
            }

            if (MultiSelect)
            {
                treeList.FocusedNode.Checked = !treeList.FocusedNode.Checked;
                return;
            }

            chooseButton2.PerformClick();
        }

       

        /// <summary>
        /// Debounced search. Example: keystrokes at 0 s and 0.5 s start tasks holding attempts 1
        /// and 2. At 1.11 s the first task sees 2 and quits; at 1.61 s the second task loads data
        /// and publishes it. A task that quits early doesn't call AfterAsyncSearchCompleted.
        /// </summary>
        private void AsyncSearch()
        {
            SearchStarted();

            Task t = new Task(() =>
            {
                int initialSearchAttempt;

                lock (searchLock)
                {
                    actualSearchAttempt++;
                    initialSearchAttempt = actualSearchAttempt;
                }

                Thread.Sleep(debounceTime);

                lock (searchLock)
                {
                    if (actualSearchAttempt != initialSearchAttempt)
                    {
                        return;
                    }
                }

                // GetData runs on the pool thread. An ExternalServiceFailureException becomes a
                // message, and the empty list then clears the tree.
                List<КлассификаторRow> data = new List<КлассификаторRow>();
                string error = null;
                try
                {
                    data = GetData();
                }
                catch (ExternalServiceFailureException e)
                {
                    // Fallback text used when the exception carries no message.
                    error = e.Message ?? "Обшибка";
                }

                lock (searchLock)
                {
                    if (actualSearchAttempt != initialSearchAttempt)
                    {
                        return;
                    }

                    // Invoke runs on the UI thread and waits, all while searchLock is held, so no
                    // other task can pass its own check during publishing.
                    Invoke(new Action(() => { FillView(data); }));


                    if (error != null)
                    {
                        Invoke(new Action(() =>
                        {
                            ShowError(error);
                        }));
                    }

                    Invoke(new Action(() => { AfterAsyncSearchCompleted(); }));
                }
            });
            t.Start();
            // Any other exception faults the task. Reading Exception in this continuation marks it
            // as observed.
            t.ContinueWith(x => { var ex = x.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void ShowError(string error)
        {
            GlobalFormObjects.MessageViewProvider.Invoke().Error(error, null);
        }

        protected virtual void AfterAsyncSearchCompleted()
        {
        }

        protected virtual void SearchStarted()
        {
        }

        protected virtual void AfterViewShown()
        {
        }

        /// <summary>
        /// Before the handle exists, Invoke can't marshal to the UI thread. Text set at that point,
        /// for example through SearchText before showing, is searched by the Shown handler instead.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                AsyncSearch();
            }
        }

        private void КлассификаторView_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                AsyncSearch();
            }

            AfterViewShown();
        }

        /// <summary>
        /// Only cell hits get a custom tooltip, and only when GetCellToolTip returns text; the base
        /// returns null, so no custom tooltip is set.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList t)
            {
                TreeListHitInfo hit = t.CalcHitInfo(e.ControlMousePosition);
                if (hit.HitInfoType == HitInfoType.Cell)
                {
                    TreeListCellToolTipInfo info = new TreeListCellToolTipInfo(hit.Node, hit.Column, null);
                    string text = GetCellToolTip(hit);
                    if (text != null)
                    {
                        e.Info = new ToolTipControlInfo(info, text);
                    }
                }
            }
        }

        protected virtual string GetCellToolTip(TreeListHitInfo hit)
        {
            return null;
        }

        /// <summary>
        /// Direct warehouse lookup, independent of what the tree currently shows.
        /// </summary>
        public IЭлементСправочника GetElement(string код)
        {
            return _warehouse.GetЭлемент(код);
        }

        #region lexical support

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(КлассификаторView));
            this.statusPanel = new DevExpress.XtraEditors.PanelControl();
            this.textBoxТекстКлассификатора = new System.Windows.Forms.TextBox();
            this.labelИмяКлассификатора = new System.Windows.Forms.Label();
            this.textBoxКодКлассификатора = new System.Windows.Forms.TextBox();
            this.treePanel = new DevExpress.XtraEditors.PanelControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.detailedInfoPanel = new DevExpress.XtraEditors.PanelControl();
            this.searchPanel = new DevExpress.XtraEditors.PanelControl();
            this.searchTextBox = new DevExpress.XtraEditors.TextEdit();
            this.findButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.chooseButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
            this.statusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePanel)).BeginInit();
            this.treePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.textBoxТекстКлассификатора);
            this.statusPanel.Controls.Add(this.labelИмяКлассификатора);
            this.statusPanel.Controls.Add(this.textBoxКодКлассификатора);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel.Location = new System.Drawing.Point(0, 594);
            this.statusPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(915, 41);
            this.statusPanel.TabIndex = 74;
            // 
            // textBoxТекстКлассификатора
            // 
            this.textBoxТекстКлассификатора.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxТекстКлассификатора.Location = new System.Drawing.Point(230, 6);
            this.textBoxТекстКлассификатора.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxТекстКлассификатора.Name = "textBoxТекстКлассификатора";
            this.textBoxТекстКлассификатора.ReadOnly = true;
            this.textBoxТекстКлассификатора.Size = new System.Drawing.Size(667, 23);
            this.textBoxТекстКлассификатора.TabIndex = 69;
            // 
            // labelИмяКлассификатора
            // 
            this.labelИмяКлассификатора.AutoSize = true;
            this.labelИмяКлассификатора.Location = new System.Drawing.Point(5, 10);
            this.labelИмяКлассификатора.Name = "labelИмяКлассификатора";
            this.labelИмяКлассификатора.Size = new System.Drawing.Size(114, 17);
            this.labelИмяКлассификатора.TabIndex = 70;
            this.labelИмяКлассификатора.Text = "Классификатор:";
            // 
            // textBoxКодКлассификатора
            // 
            this.textBoxКодКлассификатора.BackColor = System.Drawing.Color.White;
            this.textBoxКодКлассификатора.Location = new System.Drawing.Point(117, 6);
            this.textBoxКодКлассификатора.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxКодКлассификатора.Name = "textBoxКодКлассификатора";
            this.textBoxКодКлассификатора.ReadOnly = true;
            this.textBoxКодКлассификатора.Size = new System.Drawing.Size(105, 23);
            this.textBoxКодКлассификатора.TabIndex = 68;
            this.textBoxКодКлассификатора.TextChanged += new System.EventHandler(this.textBoxКодКлассификатора_TextChanged);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.treeList);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.Location = new System.Drawing.Point(0, 37);
            this.treePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treePanel.MinimumSize = new System.Drawing.Size(467, 246);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(767, 557);
            this.treePanel.TabIndex = 0;
            // 
            // treeList
            // 
            this.treeList.ActiveFilterEnabled = false;
            this.treeList.DataSource = null;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.KeyFieldName = "";
            this.treeList.Location = new System.Drawing.Point(2, 2);
            this.treeList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.ParentFieldName = "";
            this.treeList.Size = new System.Drawing.Size(763, 553);
            this.treeList.TabIndex = 79;
            this.treeList.ToolTipController = this.toolTipController1;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList.DoubleClick += new System.EventHandler(this.treeList1_DoubleClick);
            this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // detailedInfoPanel
            // 
            this.detailedInfoPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.detailedInfoPanel.Location = new System.Drawing.Point(767, 37);
            this.detailedInfoPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.detailedInfoPanel.Name = "detailedInfoPanel";
            this.detailedInfoPanel.Size = new System.Drawing.Size(148, 557);
            this.detailedInfoPanel.TabIndex = 78;
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.searchTextBox);
            this.searchPanel.Controls.Add(this.findButton);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchPanel.Location = new System.Drawing.Point(0, 0);
            this.searchPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(915, 37);
            this.searchPanel.TabIndex = 0;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Location = new System.Drawing.Point(3, 6);
            this.searchTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(334, 22);
            this.searchTextBox.TabIndex = 3;
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBoxKeyDown);
            // 
            // findButton
            // 
            this.findButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.search_16;
            this.findButton.Location = new System.Drawing.Point(344, 5);
            this.findButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(77, 26);
            this.findButton.TabIndex = 2;
            this.findButton.Text = "Найти";
            this.findButton.Click += new System.EventHandler(this.FindButtonClick);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.chooseButton2);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 635);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(915, 49);
            this.buttonPanel.TabIndex = 75;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.cancel;
            this.cancelButton.Location = new System.Drawing.Point(790, 5);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(107, 38);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отменить";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // chooseButton2
            // 
            this.chooseButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chooseButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chooseButton2.Appearance.Options.UseFont = true;
            this.chooseButton2.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.ok;
            this.chooseButton2.Location = new System.Drawing.Point(686, 5);
            this.chooseButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chooseButton2.Name = "chooseButton2";
            this.chooseButton2.Size = new System.Drawing.Size(97, 38);
            this.chooseButton2.TabIndex = 2;
            this.chooseButton2.Text = "Выбрать";
            this.chooseButton2.Click += new System.EventHandler(this.chooseButton2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treePanel);
            this.panel1.Controls.Add(this.detailedInfoPanel);
            this.panel1.Controls.Add(this.searchPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(915, 594);
            this.panel1.TabIndex = 76;
            // 
            // КлассификаторView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 684);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.buttonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "КлассификаторView";
            this.ShowInTaskbar = false;
            this.Text = "Классификатор ";
            this.Shown += new System.EventHandler(this.КлассификаторView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePanel)).EndInit();
            this.treePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
            this.searchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl treePanel;
        protected DevExpress.XtraEditors.PanelControl searchPanel;
        private DevExpress.XtraEditors.PanelControl buttonPanel;
        protected DevExpress.XtraEditors.PanelControl detailedInfoPanel;
        protected DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.Utils.ToolTipController toolTipController1;
        protected System.Windows.Forms.Panel panel1;
        protected DevExpress.XtraEditors.PanelControl statusPanel;
        protected System.Windows.Forms.TextBox textBoxТекстКлассификатора;
        protected System.Windows.Forms.Label labelИмяКлассификатора;
        protected System.Windows.Forms.TextBox textBoxКодКлассификатора;
        protected DevExpress.XtraEditors.SimpleButton findButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton chooseButton2;
        protected DevExpress.XtraEditors.TextEdit searchTextBox;

        #endregion


        #endregion

        /// <summary>
        /// Explicit interface implementations that send the presenter's Hide and Close calls to the
        /// form's own base methods.
        /// </summary>
        void КлассификаторPresenter.IКлассификаторView.Hide()
        {
            base.Hide();
        }

        void КлассификаторPresenter.IКлассификаторView.Close()
        {
            base.Close();
        }

        /// <summary>
        /// Object bound to treeList. Id and ParentId drive nesting, and Элемент is what selection
        /// returns. Классификатор is computed once in the constructor through a virtual method, so
        /// an override runs before a derived constructor body.
        /// </summary>
        public class КлассификаторRow
        {
            protected readonly string searchText;

            public string Id { get; private set; }
            public string ParentId { get; private set; }
            public IЭлементСправочника Элемент { get; private set; }
            public virtual string Классификатор { get; private set; }

            public КлассификаторRow(string id, string parentId, IЭлементСправочника элементКлассификатора, string searchText)
            {
                Id = id;
                ParentId = parentId;
                Элемент = элементКлассификатора;
                this.searchText = searchText;
                Классификатор = GetКлассификаторHtmlText();
            }

            protected virtual string GetКлассификаторHtmlText()
            {
                // Formats "code - description" and passes it with the search text through
                // HtmlStringExtensions.ВыделитьЖирным; the first column allows HTML for this
                // value.
                return HtmlStringExtensions.ВыделитьЖирным($"{Элемент.Код} - {Элемент.Описание}", searchText);
            }
        }

    }
}
