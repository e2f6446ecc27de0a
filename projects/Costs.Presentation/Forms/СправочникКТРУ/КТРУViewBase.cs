/*
 * Shows a classifier as a tree and lets the user search it and, in lookup mode, pick elements.
 * Derived views supply rows through GetData and fill in the hook methods, several of which throw
 * until overridden. Rows are copied into sourceList, which stays bound to the tree for the form's
 * whole life, so every refill works in place. Search runs two ways: the find button or Enter
 * reloads at once on the UI thread, while typing starts a debounced background load. The shared
 * actualSearchAttempt counter lets a newer search make an older pending result be dropped.
 */
using Costs.Controls;
using Costs.Decree.Dictionary.Interfaces;
using Costs.NetUtils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public class КТРУViewBase : BaseView
    {
        /// <summary>
        /// Generation counter shared by both search paths; a pending background search applies its
        /// data only if the counter still equals the value it took.
        /// </summary>
        private int actualSearchAttempt;
        private IЭлементСправочника selected = null;
        private IContainer components;
        private PanelControl treePanel;
        protected PanelControl searchPanel;
        private PanelControl buttonPanel;
        protected PanelControl detailedInfoPanel;
        protected TreeList treeList;
        private ToolTipController toolTipController1;
        protected System.Windows.Forms.Panel panel1;
        protected PanelControl statusPanel;
        protected System.Windows.Forms.TextBox textBoxТекстКлассификатора;
        protected System.Windows.Forms.Label labelИмяКлассификатора;
        protected System.Windows.Forms.TextBox textBoxКодКлассификатора;
        protected SimpleButton findButton;
        private SimpleButton cancelButton;
        private SimpleButton chooseButton2;
        protected DevExpress.XtraEditors.TextEdit searchTextBox;

        public event ObjectHandler<List<IЭлементСправочника>> ЭлементChosen;
        public event EventHandler<OpenКлассификаторEventArgs> OpenКлассификаторClicked;

        private readonly object searchLock = new object();
        /// <summary>
        /// Delay before a background search loads, so a burst of keystrokes ends in one load.
        /// </summary>
        private readonly TimeSpan debounceTime = TimeSpan.FromSeconds(1.11);
        /// <summary>
        /// Bound as the tree's DataSource in the constructor; it is cleared and refilled, never
        /// replaced.
        /// </summary>
        protected IList sourceList = new ArrayList();

        #region Конструктор

        ///<summary>Конструктор представления.</summary> 
        public КТРУViewBase(string имяКлассификатора)
        {
            //
            // Необходимый для поддержки конструктора вызов.
            //
            InitializeComponent();

            // Runs the derived override before the derived constructor body, and must add at least
            // one column because Columns[0] is read below.
            InitFirstColumn();
            // Key and parent field names make the tree build its hierarchy from the flat row list
            // by matching ParentId to Id.
            treeList.KeyFieldName = Field.GetName<КлассификаторRow>(x => x.Id);
            treeList.ParentFieldName = Field.GetName<КлассификаторRow>(x => x.ParentId);
            treeList.DataSource = sourceList;
            treeList.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            treeList.ColumnPanelRowHeight = 45;

            treeList.OptionsView.ShowCheckBoxes = false;
            treeList.OptionsView.AutoWidth = false;
            treeList.Columns[0].Width = 600;
            treeList.Columns[0].Fixed = FixedStyle.Left;

            SetИмяКлассификатора(имяКлассификатора);

            SetDetailedInfoPanelVisible(false);
        }

        protected virtual void InitFirstColumn()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Raises OpenКлассификаторClicked with the given type and code for subclasses.
        /// </summary>
        protected void OnOpenКлассификаторClicked(КлассификаторTypeEnum классификаторType, string code)
        {
            OpenКлассификаторClicked(this, new OpenКлассификаторEventArgs { КлассификаторType = классификаторType, Code = code });
        }

        /// <summary>
        /// Gives subclasses a column builder bound to this tree, for use in InitFirstColumn.
        /// </summary>
        protected TreeListColumnBuilder<T> Columns<T>() where T : class
        {
            return new TreeListColumnBuilder<T>(treeList);
        }

        #endregion

        #region Свойства

        /// <summary>Текущий элемент классификатора в дереве.</summary> 
        protected IЭлементСправочника Selected
        {
            get { return selected; }
        }

        #endregion

        protected void SetDetailedInfoPanelVisible(bool visible)
        {
            detailedInfoPanel.Visible = visible;
        }

        private void SetИмяКлассификатора(string имяКлассификатора)
        {
            // With no name the designer label text and layout are kept.
            if (string.IsNullOrEmpty(имяКлассификатора))
            {
                return;
            }
            labelИмяКлассификатора.Text = имяКлассификатора + ":";
            // Places the code box 10 px right of the auto-sized label, then the text box 10 px
            // right of the code box, and stretches it to 20 px short of the form width; a label at
            // X=5 and 114 wide puts the code box at 129 and, with width 105, the text box at 244.
            textBoxКодКлассификатора.Location = new System.Drawing.Point(GetXAfterLabelИмяКлассификатора(), textBoxКодКлассификатора.Location.Y);
            textBoxТекстКлассификатора.Location = new System.Drawing.Point(GetXAfterTBКодКлассификатора(), textBoxТекстКлассификатора.Location.Y);
            textBoxТекстКлассификатора.Size = new System.Drawing.Size(GetTBТекстКлассификатораWidth(), textBoxТекстКлассификатора.Height);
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
            get => searchTextBox.Text?.Trim();
            set => searchTextBox.Text = value;
        }

        protected virtual List<КлассификаторRow> GetData() => throw new NotImplementedException();
        protected virtual КлассификаторRow CreateКлассификаторRow(string id, string parentId,
            IЭлементСправочника element) => throw new NotImplementedException();

        /// <summary>
        /// Locks both redraw and node reload while the bound list is rebuilt, so the tree rebuilds
        /// once rather than per added row.
        /// </summary>
        protected virtual void FillView(List<КлассификаторRow> data)
        {
            treeList.BeginUpdate();
            treeList.LockReloadNodes();
            sourceList.Clear();
            foreach (var row in data)
            {
                sourceList.Add(row);
            }
            treeList.UnlockReloadNodes();
            treeList.EndUpdate();

            // The first root is selected and selected is set directly, so Selected is valid right
            // after a refill; a lone root is also expanded to show its children.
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

        #region ISelectorView Members
        /// <summary>Переключает классификатор в режим выбора.</summary> 
        public void SetLookupMode(bool lookup)
        {
            // In lookup mode the button panel is shown, which also makes the choose button visible
            // and enables DoChoose.
            IsModal = lookup;
            buttonPanel.Visible = lookup;
        }

        /// <summary>Подготовка отображения.</summary> 
        public void PrepareView()
        {
            // Loads synchronously, then calls the AfterPrepareView hook, which derived classes
            // must override.
            UpdateView(GetData());
            AfterPrepareView();
        }

        protected virtual void AfterPrepareView()
        {
            throw new NotImplementedException();
        }

        public virtual void SetSelectedItems(List<IЭлементСправочника> элементList)
        {
            // Only the first element is used, and its Код is looked up as the tree key, so it is
            // found only when a row's Id equals that code; an empty list does nothing.
            if (элементList.Count > 0)
            {
                TreeListNode выбраннаяСтрока = treeList.FindNodeByKeyID(элементList[0].Код);
                if (выбраннаяСтрока != null)
                {
                    treeList.FocusedNode = выбраннаяСтрока;
                }
            }
        }

        #endregion


        #region Методы

        protected void DoChoose()
        {
            // Visible is false while the button panel is hidden, so Enter and double-click choose
            // nothing outside lookup mode.
            if (!chooseButton2.Visible)
            {
                return;
            }
            if (ЭлементChosen != null)
            {
                var элементList = GetSelectedElements();
                // With subscribers but nothing selected the form stays open; with no subscribers
                // it closes without reading the selection.
                if (!элементList.Any())
                {
                    return;
                }
                ЭлементChosen(this, new ObjectEventArgs<List<IЭлементСправочника>>(элементList));
            }
            Close();
        }

        protected virtual List<IЭлементСправочника> GetSelectedElements()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Обработчики событий

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // selected is cleared when no node or no record is focused, but the code box keeps its
            // last text then; the hook is called in every case.
            if (e.Node == null)
            {
                selected = null;
            }
            else
            {
                var запись = (КлассификаторRow)treeList.GetDataRecordByNode(e.Node);
                if (запись == null)
                {
                    selected = null;
                }
                else
                {
                    selected = запись.Элемент;
                    textBoxКодКлассификатора.Text = selected.Код;
                }
            }
            AfterSelectedItemChanged(selected);
        }

        /// <summary>
        /// Resets the selection and both status boxes without moving tree focus.
        /// </summary>
        protected void ClearSelectedItem()
        {
            selected = null;
            textBoxКодКлассификатора.Clear();
            textBoxТекстКлассификатора.Clear();
        }

        protected virtual void AfterSelectedItemChanged(IЭлементСправочника selected)
        {
        }

        #region Панель кнопок

        /// <summary>Событие кнопки найти.</summary> 
        private void FindButtonClick(object sender, EventArgs e)
        {
            NewSearchAttempt();
        }

        protected void NewSearchAttempt()
        {
            // Bumping the counter makes any pending debounced search drop its result, so the
            // slower background load cannot overwrite this one.
            actualSearchAttempt++;
            var data = GetData();
            UpdateView(data);
            AfterFindButtonClick();
        }

        protected virtual void AfterFindButtonClick()
        {
            throw new NotImplementedException();
        }
        /// <summary>Событие нажатия клавиши в поле поиск.</summary> 
        private void SearchTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marked handled and routed through the find button so Enter runs the same
                // immediate search as a click.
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

        #endregion

        #region Дерево классификатора
        ///<summary>Событие нажатия кнопки клавиатуры когда выделена строка дерева</summary> 
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter chooses, and arrow handling below is separate, so one key press never does
                // both.
                DoChoose();
            }
            if (treeList.FocusedNode != null)
            {
                //если стрелка вправо то или развернуть или перейти на следующую строку
                if (e.KeyCode == Keys.Right)
                {
                    // Right expands a collapsed parent, otherwise focus moves to the next visible
                    // node.
                    if (!treeList.FocusedNode.Expanded && treeList.FocusedNode.HasChildren)
                    {
                        treeList.FocusedNode.Expanded = true;
                    }
                    else
                    {
                        treeList.MoveNextVisible();
                    }
                }

                //если стрелка влево то или свернуть или перейти к родительскому элементу
                if (e.KeyCode == Keys.Left)
                {
                    // Left collapses an expanded node, otherwise focus moves to the previous
                    // visible node.
                    if (treeList.FocusedNode.Expanded)
                    {
                        treeList.FocusedNode.Expanded = false;
                    }
                    else
                    {
                        treeList.MovePrevVisible();
                    }
                }
            }
        }
        ///<summary>Событие двойного клика на строке дерева</summary> 
        private void treeList1_DoubleClick(object sender, EventArgs e)
        {
            if (treeList.FocusedNode == null)
                return;

            // Only leaf nodes are chosen by double-click, and they go through the choose button so
            // DoChoose's checks apply.
            if (treeList.FocusedNode.Nodes.Count != 0) return;
            chooseButton2.PerformClick();
        }
        #endregion

        #endregion

        private void AsyncSearch()
        {
            // Invoke below needs a window handle, so nothing runs before the form has one.
            if (!IsHandleCreated)
            {
                return;
            }

            SearchStarted();
            var t = new Task(() =>
            {
                int ourAttempt;
                // Each task takes the next counter value; typing "a" then "b" gives tasks 1 and 2,
                // and after the delay task 1 sees 2 and exits while task 2 loads.
                lock (searchLock)
                {
                    actualSearchAttempt++;
                    ourAttempt = actualSearchAttempt;
                }
                Thread.Sleep(debounceTime);
                lock (searchLock)
                {
                    if (actualSearchAttempt != ourAttempt)
                    {
                        return;
                    }
                }

                List<КлассификаторRow> data = new List<КлассификаторRow>();
                string error = null;
                try
                {
                    // Loads on the background thread; only ExternalServiceFailureException is
                    // caught, which leaves data empty so the tree is cleared and the message
                    // shown.
                    data = GetData();
                }
                catch (ExternalServiceFailureException e)
                {
                    error = e.Message ?? "Обшибка";
                }

                // The counter is checked again after loading, since a newer search may have
                // started meanwhile; the UI calls run inside the lock, so the counter cannot
                // change until they finish.
                lock (searchLock)
                {
                    if (actualSearchAttempt != ourAttempt)
                    {
                        return;
                    }
                    Invoke((Action)(() => { FillView(data); }));
                    if (error != null)
                    {
                        Invoke((Action)(() => { ShowError(error); }));
                    }
                    Invoke((Action)(() => { AfterAsyncSearchCompleted(); }));
                }
            });
            t.Start();
            // Reading Exception on a faulted task marks it observed.
            t.ContinueWith(task => task.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void ShowError(string error)
        {
            GlobalFormObjects.MessageViewProvider.Invoke().Error(error);
        }

        /// <summary>
        /// Runs on the UI thread only when a background search's data was applied, not when it was
        /// dropped.
        /// </summary>
        protected virtual void AfterAsyncSearchCompleted()
        {
        }

        /// <summary>
        /// Runs on the UI thread before the background task starts.
        /// </summary>
        protected virtual void SearchStarted()
        {
        }

        protected virtual void AfterViewShown()
        {
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Text set before the handle exists is skipped here and picked up in the Shown
            // handler.
            if (IsHandleCreated)
            {
                AsyncSearch();
            }
        }

        private void КлассификаторView_Shown(object sender, EventArgs e)
        {
            // Starts a search for text preset before the form was shown, since its change event
            // was ignored then.
            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                AsyncSearch();
            }
            AfterViewShown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the tree, search box, buttons and Shown event to the handlers above; typing in the
        /// search box starts the debounced search, while Enter there or the find button runs the
        /// immediate one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(КТРУViewBase));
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
            // КТРУViewBase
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
            this.Name = "КТРУViewBase";
            this.ShowInTaskbar = false;
            this.Text = "Классификатор КТРУ";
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

        /// <summary>
        /// Flat row the tree binds to: Id and ParentId form the hierarchy, and Классификатор is the
        /// display text.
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
                // The display text is built once here; searchText is assigned first because the
                // virtual call reads it, and an override runs before any derived constructor body.
                Классификатор = GetКлассификаторHtmlText();
            }

            protected virtual string GetКлассификаторHtmlText()
            {
                // Joins code and description, as in "01.11 - Пшеница", and passes it with the
                // search text to ВыделитьЖирным.
                return $"{Элемент.Код} - {Элемент.Описание}".ВыделитьЖирным(searchText);
            }

        }
    }
}
