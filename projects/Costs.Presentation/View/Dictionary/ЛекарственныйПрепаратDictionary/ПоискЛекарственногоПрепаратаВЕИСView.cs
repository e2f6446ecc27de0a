/*
 * Shows a search dialog over a drug dictionary and returns the chosen drugs in Result. Edits to
 * the name, form, dosage and certificate fields raise OnFind with the current criteria, and Fill
 * loads the found drugs into the grid. In single-select mode, focus changes and clicks write
 * Result as they happen; in multiselect mode, OK reads the checked rows. After
 * НастроитьВыводЭквивалентов, each drug row can expand to show its interchangeability groups. If
 * the user picks a group and presses OK, the group's interchangeable drugs are appended after the
 * main drug. They are taken from the last search results, and any codes still missing are
 * requested through ПолучитьЛекарстваПоМнн.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms;
using Costs.Tools;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Costs.ClientApi;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.UICommon;

// ReSharper disable once CheckNamespace


namespace Costs.Presentation.View.Dictionary.ЛекарственныйПрепаратDictionary
{
    public partial class ПоискЛекарственногоПрепаратаВЕИСView : BaseView, IПоискЛекарственногоПрепаратаВЕИСView
    {
        /// <summary>
        /// Built at the end of the constructor from this view and the remote drug search service,
        /// and handed out by GetPresenter.
        /// </summary>
        private readonly IПоискЛекарственногоПрепаратаВЕИСPresenter presenter;
        private readonly ILog logger;
        /// <summary>
        /// Passed on every Fill to the column builders, which each create their own unit helper
        /// from it.
        /// </summary>
        private readonly OkeiService _okeiService;
        /// <summary>
        /// Formats the text shown in selectedTextEdit for the current choice. The constructor
        /// requires it, so a null argument fails construction.
        /// </summary>
        private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;
        /// <summary>
        /// Holds the items passed to the most recent Fill. НайтиВзаимозаменяемыеПрепараты looks
        /// codes up here before raising ПолучитьЛекарстваПоМнн. It is null until the first Fill.
        /// </summary>
        private IEnumerable<ЛекарственныйПрепаратDto> _searchedItems;
        /// <summary>
        /// A click handler sets this after it has written Result, and GridViewOnSelectionChanged
        /// clears it, skipping exactly one call.
        /// </summary>
        private bool _skipFocusedChangedAction;
        /// <summary>
        /// Only ShowMdi sets this; it stays false for dialog use.
        /// </summary>
        private bool InMdiMode;

        /// <summary>
        /// Holds the main drug first, followed by any interchangeable drugs that OkClick appends.
        /// It is null until a drug is focused or clicked, or until OK runs in multiselect mode.
        /// </summary>
        public IList<ЛекарственныйПрепаратDto> Result { get; private set; }


        /// <summary>
        /// Read only inside UpdateActions, so changing it does not update the OK button until
        /// UpdateActions runs again.
        /// </summary>
        [Browsable(false)]
        public bool EnableEmptySelection { get; set; }
        /// <summary>
        /// A single instance is shared by every ПолучитьЛекарстваПоМнн request; its code list is
        /// overwritten before each raise.
        /// </summary>
        private ПолучитьЛекарстваПоМннEventArgs _получитьЛекарстваПоМннEventArgs = new ПолучитьЛекарстваПоМннEventArgs();
        /// <summary>
        /// Both events start with an empty delegate, so raising them with no subscribers does
        /// nothing instead of throwing.
        /// </summary>
        public event EventHandler<ЛекарственныеПрепаратыEventArgs> OnFind = delegate { };
        public event EventHandler<ПолучитьЛекарстваПоМннEventArgs> ПолучитьЛекарстваПоМнн = delegate { };

        /// <summary>
        /// Runs in this order: InitializeComponent creates the controls, then the handlers and
        /// configuration are attached, then UpdateActions sets the initial OK state. Last, the
        /// presenter is created and the equivalents checkbox is hidden.
        /// </summary>
        public ПоискЛекарственногоПрепаратаВЕИСView(ServiceFactory serviceFactory, ILog logger, OkeiService okeiService,  ЕдиницаИзмеренияЛекарстваHelper единицаИзмеренияЛекарстваHelper, IОкпд2Service окпд2Service)
        {
            this.logger = logger;
            _okeiService = okeiService;
            _единицаИзмеренияЛекарстваHelper = единицаИзмеренияЛекарстваHelper ?? throw new ArgumentNullException("единицаИзмеренияЛекарстваHelper");
            InitializeComponent();

            
            // Exposes checkEditShowТн as an IDataSource<bool> for the view interface.
            ShowТнChecked = new CheckEditDataSource(checkEditShowТн, false);          
            IsModal = true;
            // A focus change in the main grid updates Result in single-select mode and refreshes
            // the OK button.
            gridView.FocusedElementChanged += GridViewOnSelectionChanged;

            // A mouse down writes the clicked row into Result at once; the focus change that
            // follows is then skipped through _skipFocusedChangedAction.
            gridView.GetGridView().MouseDown += (s, e) =>
                                                GridViewRowClicked(s as GridView, e);

            // The name field starts a search on every value change, while the other three fields
            // go through HookOnChange's buffered delay.
            lookupTextEdit.ValueChanged += (sender, args) => OnSearchStringsChanged();

            HookOnChange(textEditДозировка);
            HookOnChange(textEditЛекарственнаяФорма);
            HookOnChange(textEditCertificateNumber);

            ConfigurationRegistry.Register(gridView);
            RegisterFormLocationAndSizeConfigurator();

            UpdateActions();

            // The presenter receives a MessageView bound to this form, the view itself, the remote
            // search service and the OKPD2 service.
            presenter = new ПоискЛекарственногоПрепаратаВЕИСPresenter(new MessageView(this), this, serviceFactory.GetПоискЛекарственныхПрепаратовRemoteService(), logger, окпд2Service);
            // Starts hidden; only НастроитьВыводЭквивалентов makes the checkbox visible.
            SetCheckEditВыводЭквивалентовVisible(false);
        }
        #region ВыводЭквивалентов

        private void SetCheckEditВыводЭквивалентовVisible(bool visible)
        {
            layoutControlItemCheckEditВыводЭквивалентов.Visibility =
                visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// The visibility of this layout item is the flag that Fill uses to tell whether
        /// interchangeability mode is on.
        /// </summary>
        private bool IsCheckEditВыводЭквивалентовVisible()
        {
            return layoutControlItemCheckEditВыводЭквивалентов.Visibility == LayoutVisibility.Always;
        }

        /// <summary>
        /// Enables the interchangeable-drug mode: shows the checkbox, builds the master-detail grid
        /// and wires the checkbox exclusion. It is meant to be called once, since each call adds
        /// handlers again.
        /// </summary>
        public void НастроитьВыводЭквивалентов()
        {
            SetCheckEditВыводЭквивалентовVisible(true);
            ConfigureMasterDetailView();
            НастроитьВзаимоисключениеЧекбоксов();
        }

        /// <summary>
        /// Sets up embedded detail rows without tabs, zoom or detail buttons, and supplies a child
        /// list and an emptiness test for each master row.
        /// </summary>
        private void ConfigureMasterView(GridView gridView)
        {
            gridView.OptionsDetail.AllowZoomDetail = false;
            gridView.OptionsDetail.DetailMode = DetailMode.Embedded;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.AllowZoomDetail = false;
            gridView.OptionsDetail.AutoZoomDetail = false;
            gridView.OptionsView.ShowDetailButtons = false;

            gridView.MasterRowGetChildList += (s, e) =>
            {
                // The child list flattens every group of the drug into one list; GroupName then
                // regroups it in the detail view.
                var row = (s as GridView).GetRow(e.RowHandle) as ЛекарственныйПрепаратDto;
                // Rows that are not drug DTOs leave ChildList unset.
                if (row != null)
                {
                    e.ChildList = row.ГруппыВзаимозаменяемости
                        .SelectMany(c => c.ЛекарстваИзГруппыВзаимозаменяемости)
                        .ToList();
                }
            };

            // Uses the same flattening as MasterRowGetChildList, so a drug whose groups all have
            // no members shows no detail.
            gridView.MasterRowEmpty += (s, e) =>
            {
                var row = (s as GridView).GetRow(e.RowHandle) as ЛекарственныйПрепаратDto;
                if (row != null)
                {
                    e.IsEmpty = row.ГруппыВзаимозаменяемости
                        .SelectMany(c => c.ЛекарстваИзГруппыВзаимозаменяемости)
                        .Count() == 0;
                }
            };

            // Each detail view selects all its rows when it opens, so every group member starts
            // checked.
            gridView.MasterRowExpanded += (s, e) =>
            {
                (gridView.GetDetailView(e.RowHandle, e.RelationIndex) as GridView).SelectAll();
            };
        }

        /// <summary>
        /// Builds the embedded view of group members, grouped by GroupName, with checkbox
        /// multiselect. It attaches two MouseDown handlers: one records the chosen group and the
        /// other toggles the checkboxes.
        /// </summary>
        private GridView CreateDetailView()
        {
            var detailView = new GridView();
            // Picks a group. A click on a member row, or on its group header, records that
            // member's group on the owning master drug and makes that drug the only entry in
            // Result.
            detailView.MouseDown += (s, e) =>
            {
                var view = s as GridView;
                var hitInfo = view.CalcHitInfo(e.Location);
                bool isGroupRow = view.IsGroupRow(hitInfo.RowHandle);

                // int.MinValue is only a placeholder; both branches below overwrite it.
                int rowHandle = int.MinValue; 
                if (isGroupRow)
                {
                    // Clicking a group header is treated as clicking its first drug, so the group
                    // can be chosen from its header row.
                    rowHandle = view.GetChildRowHandle(hitInfo.RowHandle, 0);
                }
                else
                {
                    rowHandle = hitInfo.RowHandle;
                }

                var лекарствоИзГруппыВзаимозаменяемости =
                    view.GetRow(rowHandle) as ЛекарствоИзГруппыВзаимозаменяемости;
                // A click outside any data row gives no member, and the click is ignored.
                if (лекарствоИзГруппыВзаимозаменяемости == null)
                {
                    return;
                }

                // The detail view's SourceRowHandle identifies the master row that owns it, so the
                // group is recorded on that master drug rather than on whatever row is focused.
                var лп = this.gridView.GetGridView().GetRow(view.SourceRowHandle) as ЛекарственныйПрепаратDto;
                // The group is matched by GroupId. If the master drug has no group with that id,
                // FirstOrDefault gives null, and the caption and Result are left unchanged.
                лп.ВыбраннаяГруппаВзаимозаменяемости =
                    лп.ГруппыВзаимозаменяемости.FirstOrDefault(c =>
                        c.GroupId == лекарствоИзГруппыВзаимозаменяемости.GroupId);

                if (лп.ВыбраннаяГруппаВзаимозаменяемости != null)
                {
                    var name = _единицаИзмеренияЛекарстваHelper.НаименованиеДозировкаУпаковка(лп);
                    // For example, a group named "Группа 1" gives a caption of the formatted drug
                    // name followed by "(Группа 1)".
                    selectedTextEdit.Text = $"{name} ({лп.ВыбраннаяГруппаВзаимозаменяемости.GroupName})";
                    Result = new List<ЛекарственныйПрепаратDto>(){ лп };
                    // Set so that the FocusedElementChanged raised by this click does not replace
                    // Result with the master row and clear the group just chosen.
                    _skipFocusedChangedAction = true;
                }
            };
            detailView.SelectionChanged += (s, e) =>
            {
                // Runs when checkboxes change after a group was picked; it replaces the selected
                // codes with exactly the checked rows, skipping group rows, whose handles are
                // negative.
                if (Result.First().ВыбраннаяГруппаВзаимозаменяемости == null)
                {
                    return;
                }

                var view = s as GridView;
                // For example, if GetSelectedRows returns [-1, 0, 2], the group row -1 is dropped
                // and the SmnnCode values of rows 0 and 2 become the chosen codes.
                Result.First().ВыбраннаяГруппаВзаимозаменяемости.ВыбранныеЛекарстваКодыМНН = view.GetSelectedRows()
                    .Where(rowIndex => rowIndex >= 0)
                    .Select(rowIndex => (view.GetRow(rowIndex) as ЛекарствоИзГруппыВзаимозаменяемости).SmnnCode)
                    .ToList();
            };
            // The group panel, column menu, filtering and sorting are all turned off, so the
            // GroupName grouping stays exactly as built here.
            detailView.OptionsView.ShowGroupPanel = false;
            detailView.OptionsView.ColumnAutoWidth = false;
            detailView.OptionsMenu.EnableColumnMenu = false;
            detailView.OptionsMenu.ShowAutoFilterRowItem = false;
            detailView.OptionsCustomization.AllowFilter = false;
            detailView.OptionsCustomization.AllowSort = false;
            detailView.OptionsView.RowAutoHeight = true;
            detailView.OptionsBehavior.AutoExpandAllGroups = true;
            detailView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            detailView.OptionsSelection.MultiSelect = true;
            // CheckBoxRowSelect adds the DX$CheckboxSelectorColumn that the second MouseDown
            // handler toggles.
            detailView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;

            // All three columns share one read-only, word-wrapping memo editor, and RowAutoHeight
            // lets rows grow to fit wrapped names.
            var repositoryItemMemoEdit = new RepositoryItemMemoEdit();
            repositoryItemMemoEdit.ReadOnly = true;
            repositoryItemMemoEdit.WordWrap = true;

            // Group rows are built from this column (GroupIndex 0), so the detail view shows drugs
            // under their group names.
            var colGroup = new GridColumn()
            {
                UnboundType = UnboundColumnType.Object,
                Caption = "Группа",
                FieldName = "GroupName",
                Visible = true,
                Width = 400,
                GroupIndex = 0,
                ColumnEdit = repositoryItemMemoEdit
            };
            colGroup.OptionsColumn.FixedWidth = true;
            detailView.Columns.Add(colGroup);

            var col = new GridColumn()
            {
                UnboundType = UnboundColumnType.Object, 
                Caption = "Наименование", 
                FieldName = "DrugName", 
                Visible = true, 
                Width = 800,
                ColumnEdit = repositoryItemMemoEdit
            };
            col.OptionsColumn.FixedWidth = true;
            detailView.Columns.Add(col);

            var colRate = new GridColumn()
            {
                UnboundType = UnboundColumnType.Object, 
                Caption = "Коэффициент кратности", 
                FieldName = "Rate", 
                Visible = true, 
                Width = 150,
                ColumnEdit = repositoryItemMemoEdit
            };
            colRate.OptionsColumn.FixedWidth = true;
            detailView.Columns.Add(colRate);

            detailView.MouseDown += (s, e) =>
            {
                var gridView = s as GridView;
                var hi = gridView.CalcHitInfo(e.Location);

                // Hits on no column, such as the indicator or empty space, are ignored.
                if (hi.Column == null)
                {
                    return;
                }

                // The built-in checkbox selector column is toggled by hand on a single click
                // because EditorShowMode.MouseDownFocused would otherwise need a first click to
                // focus the row.
                if (hi.InDataRow && hi.Column.FieldName == "DX$CheckboxSelectorColumn")
                {
                    if (gridView.IsRowSelected(hi.RowHandle))
                    {
                        gridView.UnselectRow(hi.RowHandle);
                    }
                    else
                    {
                        gridView.SelectRow(hi.RowHandle);
                    }

                    gridView.RefreshData();
                }
            };

            return detailView;
        }

        /// <summary>
        /// Attaches the detail view under the relation ВзаимозаменяемыеГруппы and adds an expand
        /// column whose per-row state comes from ЕстьЛиВзаимозаменяемыеПрепараты. The column starts
        /// hidden.
        /// </summary>
        private void ConfigureMasterDetailView()
        {
            gridView.ConfigureMasterDetailView("ВзаимозаменяемыеГруппы", ConfigureMasterView, CreateDetailView());
            gridView.ConfigureFirstExpandColumn(ЕстьЛиВзаимозаменяемыеПрепараты);
            gridView.SetFirstExpandColumnVisible(false);
            // Whenever the equivalents checkbox is enabled or disabled, the expand column is
            // hidden again, so it reappears only through a later CheckedChanged.
            checkEditВыводЭквивалентов.EnabledChanged += (s, e) =>
            {
                gridView.SetFirstExpandColumnVisible(false);
            };
            // Checking the box shows the expand column and opens every detail. Unchecking only
            // hides the column; no collapse is called, so expanded rows stay open.
            checkEditВыводЭквивалентов.CheckedChanged += (s, e) =>
            {
                gridView.SetFirstExpandColumnVisible(checkEditВыводЭквивалентов.Checked);
                if (checkEditВыводЭквивалентов.Checked)
                {
                    gridView.ExpandAllMasterRows();
                }
            };
        }

        /// <summary>
        /// Assumes the row is a ЛекарственныйПрепаратDto with a non-null group list; any other row
        /// throws.
        /// </summary>
        private bool ЕстьЛиВзаимозаменяемыеПрепараты(object row)
        {
            return (row as ЛекарственныйПрепаратDto).ГруппыВзаимозаменяемости
                .SelectMany(c => c.ЛекарстваИзГруппыВзаимозаменяемости)
                .Count() > 0;
        }
        private void НастроитьВзаимоисключениеЧекбоксов()
        {

            // The two checkboxes exclude each other: turning one on disables the other. Trade
            // names and interchangeability output cannot be combined.
            checkEditВыводЭквивалентов.CheckedChanged += (s, e) => checkEditShowТн.Enabled = checkEditВыводЭквивалентов.Checked == false;
            checkEditShowТн.CheckedChanged += (s, e) => checkEditВыводЭквивалентов.Enabled = checkEditShowТн.Checked == false;
        }
        #endregion
        private void HookOnChange(TextEdit te)
        {
            // Buffered firing with a 350 ms delay raises one search after typing pauses, not one
            // per keystroke.
            te.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            te.Properties.EditValueChangedDelay = 350;
            te.EditValueChanged += (sender, args) => OnSearchStringsChanged();
        }

        /// <summary>
        /// Lets callers rerun the search with the current field values without editing any of them.
        /// </summary>
        public void TriggerSearch() => OnSearchStringsChanged();

        /// <summary>
        /// Reads all five criteria at the moment of the call. The name comes from
        /// lookupTextEdit.Value and the trade-name flag is read directly from checkEditShowТн.
        /// </summary>
        private void OnSearchStringsChanged()
        {

            OnFind(this, new ЛекарственныеПрепаратыEventArgs(lookupTextEdit.Value, textEditДозировка.Text, textEditЛекарственнаяФорма.Text, textEditCertificateNumber.Text, checkEditShowТн.Checked));
        }

        private void GridViewOnSelectionChanged(object sender, EventArgs args)
        {
            // The flag swallows exactly one focus change, the one caused by a click already
            // handled, and then resets itself.
            if (_skipFocusedChangedAction)
            {
                _skipFocusedChangedAction = false;
                return;
            }

            if (!Multiselect)
            {
                // In multiselect mode the result comes from the checked rows when OK is pressed,
                // so focus does not touch Result.
                var лекарственныйПрепаратDto = gridView.GetFocusedЭлемент() as ЛекарственныйПрепаратDto;
                SetFocusedЛекарственныйПрепаратToResult(лекарственныйПрепаратDto);
            }
            // Runs on every focus change that is not skipped, in both modes.
            UpdateActions();
        }
    
        /// <summary>
        /// A click on a header or empty space gives a null row. That sets the caption to "(не
        /// выбрано)" but leaves Result as it was.
        /// </summary>
        private void GridViewRowClicked(GridView gridView, MouseEventArgs mouseEventArgs)
        {
            var hitInfo = gridView.CalcHitInfo(mouseEventArgs.Location);
            var rowHandle = hitInfo.RowHandle;
            var лекарственныйПрепаратDto = gridView.GetRow(rowHandle) as ЛекарственныйПрепаратDto;
            SetFocusedЛекарственныйПрепаратToResult(лекарственныйПрепаратDto);

            // Set after the result is assigned so that the focus change triggered by this same
            // click is ignored.
            _skipFocusedChangedAction = true;
        }
        /// <summary>
        /// Shared by the focus and click paths; a null drug changes only the caption.
        /// </summary>
        private void SetFocusedЛекарственныйПрепаратToResult(ЛекарственныйПрепаратDto лекарственныйПрепаратDto)
        {
            selectedTextEdit.Text = лекарственныйПрепаратDto == null ? "(не выбрано)" : _единицаИзмеренияЛекарстваHelper.НаименованиеДозировкаУпаковка(лекарственныйПрепаратDto);
            if (лекарственныйПрепаратDto != null)
            {
                // Choosing a drug directly clears any group picked earlier, so OK treats it as a
                // plain drug with coefficient 1.
                лекарственныйПрепаратDto.ВыбраннаяГруппаВзаимозаменяемости = null;
                Result = new List<ЛекарственныйПрепаратDto>() { лекарственныйПрепаратDto };
            }
        }

        private void GridViewOnDoubleClick()
        {
            // In MDI mode there is no button panel and no dialog result, so a double click does
            // nothing.
            if (InMdiMode)
            {
                return;
            }

            // Only in single-select mode, and only with at least one selected item, does a double
            // click go straight to OkClick.
            if (!Multiselect && GetSelectedItems().Count > 0) OkClick();
        }

        private void UpdateActions()
        {
            // OK stays disabled while nothing is selected unless EnableEmptySelection allows an
            // empty choice.
            okButton.Enabled = EnableEmptySelection || GetSelectedItems().Count > 0;
            // The selection caption is shown only in single-select mode, because in multiselect
            // mode focus does not set Result.
            ControlHelper.SetVisible(selectionPanel, !Multiselect);
        }

        public void SetSearchText(string searchText) => lookupTextEdit.Value = searchText;

        public void ShowLoadingPanel() => gridView.ShowLoadingPanel();

        public void HideLoadingPanel() => gridView.HideLoadingPanel();
        
        /// <summary>
        /// Stored on the grid itself. The setter calls UpdateActions because GetSelectedItems
        /// switches between checked and selected rows depending on this value.
        /// </summary>
        [Browsable(false)]
        public bool Multiselect
        {
            get { return gridView.Multiselect; }
            set
            {
                gridView.Multiselect = value;
                UpdateActions();
            }
        }

        public IDataSource<bool> ShowТнChecked { get; set; }

        /// <summary>
        /// Rebuilds the columns on every call; extendedColumns adds the trade-name and registration
        /// columns. Row ids come from Id, so for example a null item gets id 0. The current
        /// Multiselect value is passed to Init.
        /// </summary>
        public void Fill(IEnumerable<ЛекарственныйПрепаратDto> items, bool extendedColumns, bool showNothingFoundMessage)
        {
            if (extendedColumns)
            {
                gridView.Init(CreateЛекарственныйПрепаратExternalDictionaryColumnBuilder(_okeiService), 
                    (препарат => препарат?.Id ?? 0),
                    Multiselect);

            }
            else
            {

                gridView.Init(CreateЛекарственныйПрепаратБезТнColumnBuilder(_okeiService), 
                    (препарат => препарат?.Id ?? 0),
                    Multiselect);
                // The expand column is added only to the view without trade names, matching the
                // rule that equivalents and trade names are not shown together.
                if (IsCheckEditВыводЭквивалентовVisible())
                {
                    // The expand column starts visible or hidden to match the current checkbox
                    // state.
                    gridView.AddFirstExpandColumnToView(checkEditВыводЭквивалентов.Checked);
                }
            }

            // FillGrid runs after the columns are rebuilt, so the new rows are shown under the new
            // layout.
            FillGrid(items, showNothingFoundMessage);          
            // The items are kept for OK, where interchangeable drugs are first looked up among
            // them before any further request.
            _searchedItems = items;
            
            // Re-expands after each refill because a new data source starts with master rows
            // collapsed.
            if (IsCheckEditВыводЭквивалентовVisible() && checkEditВыводЭквивалентов.Checked)
            {
                gridView.ExpandAllMasterRows();
            }
            
        }

        /// <summary>
        /// After loading, FillGrid shows the "Ничего не найдено" label only if the caller asks for
        /// it, and refreshes the OK button for the new rows.
        /// </summary>
        private void FillGrid<T>(IEnumerable<T> items, bool showNothingFoundMessage)
        {
            // The clear and add run inside one data update and EndDataUpdate runs even on failure,
            // so the grid is never left locked mid-update.
            gridView.BeginDataUpdate();
            try
            {
                gridView.ClearItems();
                gridView.AddItems(items);
            }
            finally
            {
                gridView.EndDataUpdate();
            }
            gridView.ExpandFirst();

            ControlHelper.SetVisible(emptySpaceItemНичегоНеНайдено, showNothingFoundMessage);

            UpdateActions();
        }

        /// <summary>
        /// In multiselect mode this returns the checked rows, otherwise the grid selection; both
        /// are copied into new lists.
        /// </summary>
        private IList<ЛекарственныйПрепаратDto> GetSelectedItems()
        {
            return Multiselect ? gridView.GetCheckedItems<ЛекарственныйПрепаратDto>().ToList() : gridView.GetSelection<ЛекарственныйПрепаратDto>().ToList();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            OkClick();
        }

        /// <summary>
        /// In single-select mode, Result is whatever focus or a click last set, including a group
        /// chosen in a detail view.
        /// </summary>
        private void OkClick()
        {
            if (Multiselect)
            {
                Result = GetSelectedItems();
            }

            // Result must already hold at least one drug here; in single-select mode it is set
            // only by focus or click, so First() throws if nothing was ever chosen. The OK
            // button's enabled state is what normally prevents that.
            var основнойЛекарственныйПрепарат = Result.First();
            // Тип marks the main entry; the appended interchangeable drugs get "Взаимозаменяемые".
            основнойЛекарственныйПрепарат.Тип = "Основной";
            // The main drug's coefficient is its own Rate inside the chosen group, or 1 when no
            // group is chosen or the group does not list its code.
            основнойЛекарственныйПрепарат.КоэффициентКратности =
                основнойЛекарственныйПрепарат.ВыбраннаяГруппаВзаимозаменяемости
                    ?.ЛекарстваИзГруппыВзаимозаменяемости.FirstOrDefault(c =>
                        c.SmnnCode == основнойЛекарственныйПрепарат.КодМНН)?.Rate ?? decimal.One;
            // Interchangeable drugs are appended after the main drug, so the main one always stays
            // at index 0 of Result.
            if (основнойЛекарственныйПрепарат.ВыбраннаяГруппаВзаимозаменяемости != null)
            {
                // Runs only when a group was chosen. For example, a main drug with code A in a
                // group with members A, B and C, none unchecked, gives codes B and C.
                var взаимозаменяемыеПрепараты = НайтиВзаимозаменяемыеПрепараты(основнойЛекарственныйПрепарат);
                Result = Result.Concat(взаимозаменяемыеПрепараты).ToList();
            }

            // DialogResult is set before Close, so ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Collects the chosen codes and excludes the main drug's own code. Matches found in
        /// _searchedItems come first, then results for the codes requested through the event. Every
        /// result is tagged with its type, the group name and a coefficient.
        /// </summary>
        private List<ЛекарственныйПрепаратDto> НайтиВзаимозаменяемыеПрепараты(ЛекарственныйПрепаратDto основнойЛекарственныйПрепарат)
        {
            var взаимозаменяемыеПрепараты = основнойЛекарственныйПрепарат.ВыбраннаяГруппаВзаимозаменяемости
                .ЛекарстваИзГруппыВзаимозаменяемости;
            // The chosen group's own drug list is the fallback when the user never touched the
            // checkbox column (ВыбранныеЛекарстваКодыМНН still null), so every member of the group
            // is taken by default; an explicitly emptied selection gives an empty list and no
            // interchangeable drugs.
            var выбранныеЛекарстваКодыМНН = (основнойЛекарственныйПрепарат.ВыбраннаяГруппаВзаимозаменяемости
                .ВыбранныеЛекарстваКодыМНН ?? взаимозаменяемыеПрепараты.Select(c => c.SmnnCode))
                .Where(кодМНН =>
                    кодМНН != основнойЛекарственныйПрепарат
                        .КодМНН) // Если пользователь выбрал основной препарат как взаимозаменяемый, исключаем его из взаимозаменяемых.
                .ToArray();

            // ВзаимозаменяемыеПрепараты, которые, приходятся в список ервым запросом, с заменой на то, что ввел пользователь и нашлось по ВЗА, и из справочника
            var результатПодбораВзаимозаменяемыхПрепаратов = _searchedItems
                .Where(c => выбранныеЛекарстваКодыМНН.Contains(c.КодМНН))
                .Select(c => new ЛекарственныйПрепаратDto(c)).ToArray();

            // Every search item whose КодМНН is among the chosen codes is taken, so several items
            // sharing one code all appear.
            var взаимозаменяемыеЛекарственныйПрепаратыFirst = new List<ЛекарственныйПрепаратDto>();
            взаимозаменяемыеЛекарственныйПрепаратыFirst
                .AddRange(результатПодбораВзаимозаменяемыхПрепаратов);

            // Lists the codes found locally; a code matched by several items appears more than
            // once, which does not affect the Contains check below.
            var списокКодовМННВзаимозаменяемыхЛекарственныхПрепаратов = результатПодбораВзаимозаменяемыхПрепаратов
                .Select(c => c.КодМНН).ToList();
            // Only the codes that the last search did not return are asked for through
            // ПолучитьЛекарстваПоМнн; if every code was found locally, the event is not raised at
            // all.
            var взаимозаменяемыеПрепаратыSecond = выбранныеЛекарстваКодыМНН
                .Where(c => !списокКодовМННВзаимозаменяемыхЛекарственныхПрепаратов.Contains(c)).ToList();

            // For example, chosen codes B and C with only B found locally give a request for [C]
            // alone.
            if (взаимозаменяемыеПрепаратыSecond.Count > 0)
            {
                // The same event-args instance is reused for every request, and the handler is
                // expected to fill ЛекарственныйПрепаратResultList synchronously before the call
                // returns.
                _получитьЛекарстваПоМннEventArgs.GetDrugsWithoutTnByCodeArgs.КодМННList = взаимозаменяемыеПрепаратыSecond;
                ПолучитьЛекарстваПоМнн(this, _получитьЛекарстваПоМннEventArgs);
                // The event's results are appended as they are returned, with no check for
                // duplicates.
                взаимозаменяемыеЛекарственныйПрепаратыFirst.AddRange(_получитьЛекарстваПоМннEventArgs.ЛекарственныйПрепаратResultList);
            }
            // Items found locally and items returned by the event get the same tagging.
            foreach (var лп in взаимозаменяемыеЛекарственныйПрепаратыFirst)
            {
                лп.Тип = "Взаимозаменяемые";
                лп.НазваниеГруппыВзаимозаменяемости = основнойЛекарственныйПрепарат.ВыбраннаяГруппаВзаимозаменяемости.GroupName;
                // The multiplicity coefficient comes from the group member with the same code; a
                // drug with no matching member gets 1. For example, a member with Rate 2.5 gives
                // 2.5, and an unmatched one gives 1.
                лп.КоэффициентКратности = взаимозаменяемыеПрепараты.FirstOrDefault(c => c.SmnnCode == лп.КодМНН)?.Rate ?? decimal.One;
            }

            return взаимозаменяемыеЛекарственныйПрепаратыFirst;
        }

        /// <summary>
        /// Cancel does not clear Result; only DialogResult tells the two outcomes apart.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shown modally over the MDI parent form, not the active window.
        /// </summary>
        public new DialogResult ShowDialog() => ShowDialog(GetMdiParentForm());

        public void ShowMdi()
        {
            // InMdiMode also disables double-click selection in GridViewOnDoubleClick.
            InMdiMode = true;
            // With the button panel hidden there is no OK, so in MDI mode the form never sets a
            // dialog result.
            buttonPanel.Visible = false;
            ControlHelper.SetVisible(selectionPanel, false);
            MdiParent = GetMdiParentForm();
            Show();
        }

        /// <summary>
        /// This property can only be set, not read. UpdateActions resets the panel from Multiselect
        /// the next time it runs, overriding whatever was set here.
        /// </summary>
        public bool ShowSelection
        {
            set { ControlHelper.SetVisible(selectionPanel, value); }
        }

        /// <summary>
        /// The columns without trade names, then the trade name and its registration data (holder,
        /// maker and country, packaging).
        /// </summary>
        static ColumnBuilder<ЛекарственныйПрепаратDto> CreateЛекарственныйПрепаратExternalDictionaryColumnBuilder(
            OkeiService okeiService)
        {
            return CreateЛекарственныйПрепаратБезТнColumnBuilder(okeiService)
                .String("Торговое наименование", x => x.ТорговоеНаименование).Width(235)
                .String("Код ТН", x => x.КодТН).HideByDefault()
                .String("Номер рег. удостоверения", x => x.НомерРегУдостоверения)
                .Date("Дата обновления рег. удостоверения", x => x.ДатаОбновленияРегУдостоверения).HideByDefault()
                .String("Владелец рег. удостоверения", x => x.ВладелецРегУдостоверения).HideByDefault()
                .String("Производитель", x => x.Производитель)
                .Object("Страна производителя", x => x.СтранаПроизводителя).HideByDefault()
                .String("Упаковка", x => x.НазваниеУпаковки).HideByDefault()
                .String("Комплектность упаковки", x => x.КомплектностьУпаковки).HideByDefault();
        }

        /// <summary>
        /// Builds the base columns that both layouts share. Each call creates a new
        /// ЕдиницаИзмеренияЛекарстваHelper from okeiService to format the dosage and the unit
        /// abbreviation.
        /// </summary>
        static ColumnBuilder<ЛекарственныйПрепаратDto> CreateЛекарственныйПрепаратБезТнColumnBuilder(
            OkeiService okeiService)
        {
            var единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
            return new ColumnBuilder<ЛекарственныйПрепаратDto>()
                .Bool("ЖНВЛП", x => x.ЯвляетсяЖНВЛП)
                .String("Лек. форма", x => x.ЛекарственнаяФорма).Width(235)
                .String("Дозировка", x => единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(x)).Width(140)
                .Object("Ед. изм.", x => единицаИзмеренияЛекарстваHelper.GetСокращение(x.ПотребительскаяЕдиницаИзмерения))
                .String("Код МНН", x => x.КодМНН)
                .String("МНН", x => x.НаименованиеМНН).Hint("Международное непатентованное наименование").Width(235)
                .String("Уникальный внешний код МНН", x => x.ВнешнийКодМНН).HideByDefault();
        }

        /// <summary>
        /// Returns the presenter instance built in the constructor.
        /// </summary>
        public IПоискЛекарственногоПрепаратаВЕИСPresenter GetPresenter()
        {
            return presenter;
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release the
        /// rest.
        /// </summary>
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
        /// Lays out a bottom-docked panel with OK (AcceptButton) and Cancel (CancelButton). Above
        /// it, a fill-docked layout holds the four search fields, the two checkboxes, the hidden
        /// "Ничего не найдено" label, the grid and the read-only selection caption.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ПоискЛекарственногоПрепаратаВЕИСView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditВыводЭквивалентов = new DevExpress.XtraEditors.CheckEdit();
            this.gridView = new Mirivex.Controls.DXGrid.DXGridViewWithDetail();
            this.textEditCertificateNumber = new DevExpress.XtraEditors.TextEdit();
            this.checkEditShowТн = new DevExpress.XtraEditors.CheckEdit();
            this.textEditДозировка = new DevExpress.XtraEditors.TextEdit();
            this.textEditЛекарственнаяФорма = new DevExpress.XtraEditors.TextEdit();
            this.lookupTextEdit = new Mirivex.Controls.LookupTextEdit();
            this.selectedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.selectionPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemНичегоНеНайдено = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemShowТн = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckEditВыводЭквивалентов = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).BeginInit();
            this.bottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditВыводЭквивалентов.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertificateNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowТн.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditДозировка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЛекарственнаяФорма.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНичегоНеНайдено)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowТн)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditВыводЭквивалентов)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.layoutControl1);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 378);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(782, 53);
            this.buttonPanel.TabIndex = 6;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(737, 161, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(778, 49);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.AutoWidthInLayoutControl = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.ImageOptions.Image")));
            this.cancelButton.Location = new System.Drawing.Point(666, 9);
            this.cancelButton.MaximumSize = new System.Drawing.Size(100, 30);
            this.cancelButton.MinimumSize = new System.Drawing.Size(100, 30);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 30);
            this.cancelButton.StyleController = this.layoutControl1;
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.AutoWidthInLayoutControl = true;
            this.okButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("okButton.ImageOptions.Image")));
            this.okButton.Location = new System.Drawing.Point(555, 9);
            this.okButton.MinimumSize = new System.Drawing.Size(100, 30);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 30);
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Выбрать";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 7, 7);
            this.layoutControlGroup2.Size = new System.Drawing.Size(778, 49);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.okButton;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(543, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(104, 35);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cancelButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(654, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(104, 34);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(104, 35);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(543, 35);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(647, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(7, 35);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(7, 35);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(7, 35);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // bottomLayoutControl
            // 
            this.bottomLayoutControl.Controls.Add(this.checkEditВыводЭквивалентов);
            this.bottomLayoutControl.Controls.Add(this.gridView);
            this.bottomLayoutControl.Controls.Add(this.textEditCertificateNumber);
            this.bottomLayoutControl.Controls.Add(this.checkEditShowТн);
            this.bottomLayoutControl.Controls.Add(this.textEditДозировка);
            this.bottomLayoutControl.Controls.Add(this.textEditЛекарственнаяФорма);
            this.bottomLayoutControl.Controls.Add(this.lookupTextEdit);
            this.bottomLayoutControl.Controls.Add(this.selectedTextEdit);
            this.bottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.bottomLayoutControl.Name = "bottomLayoutControl";
            this.bottomLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(553, 336, 650, 593);
            this.bottomLayoutControl.Root = this.layoutControlGroup1;
            this.bottomLayoutControl.Size = new System.Drawing.Size(782, 378);
            this.bottomLayoutControl.TabIndex = 11;
            this.bottomLayoutControl.Text = "layoutControl1";
            // 
            // checkEditВыводЭквивалентов
            // 
            this.checkEditВыводЭквивалентов.Location = new System.Drawing.Point(11, 165);
            this.checkEditВыводЭквивалентов.Name = "checkEditВыводЭквивалентов";
            this.checkEditВыводЭквивалентов.Properties.Caption = "Выбрать сведения о лекарственных препаратах с учётом взаимозаменяемости";
            this.checkEditВыводЭквивалентов.Size = new System.Drawing.Size(625, 19);
            this.checkEditВыводЭквивалентов.StyleController = this.bottomLayoutControl;
            this.checkEditВыводЭквивалентов.TabIndex = 19;
            // 
            // gridView
            // 
            this.gridView.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView.ExportToExcelEnabled = true;
            this.gridView.FocusedRowSourceIndex = null;
            this.gridView.Location = new System.Drawing.Point(2, 209);
            this.gridView.Multiselect = false;
            this.gridView.Name = "gridView";
            this.gridView.RowPopupMenu = null;
            this.gridView.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
            this.gridView.ShowIndicator = true;
            this.gridView.Size = new System.Drawing.Size(778, 143);
            this.gridView.TabIndex = 18;
            this.gridView.TopBarVisible = true;
            this.gridView.УсловноеФорматированиеVisible = true;
            // 
            // textEditCertificateNumber
            // 
            this.textEditCertificateNumber.Location = new System.Drawing.Point(128, 105);
            this.textEditCertificateNumber.Name = "textEditCertificateNumber";
            this.textEditCertificateNumber.Size = new System.Drawing.Size(228, 20);
            this.textEditCertificateNumber.StyleController = this.bottomLayoutControl;
            this.textEditCertificateNumber.TabIndex = 17;
            // 
            // checkEditShowТн
            // 
            this.checkEditShowТн.Location = new System.Drawing.Point(11, 135);
            this.checkEditShowТн.Name = "checkEditShowТн";
            this.checkEditShowТн.Properties.Caption = "Вывести сведения о торговых наименованиях";
            this.checkEditShowТн.Size = new System.Drawing.Size(259, 19);
            this.checkEditShowТн.StyleController = this.bottomLayoutControl;
            toolTipItem1.Text = "Требуется для этапа заключения контракта";
            superToolTip1.Items.Add(toolTipItem1);
            this.checkEditShowТн.SuperTip = superToolTip1;
            this.checkEditShowТн.TabIndex = 16;
            // 
            // textEditДозировка
            // 
            this.textEditДозировка.Location = new System.Drawing.Point(128, 75);
            this.textEditДозировка.Name = "textEditДозировка";
            this.textEditДозировка.Size = new System.Drawing.Size(500, 20);
            this.textEditДозировка.StyleController = this.bottomLayoutControl;
            this.textEditДозировка.TabIndex = 15;
            // 
            // textEditЛекарственнаяФорма
            // 
            this.textEditЛекарственнаяФорма.Location = new System.Drawing.Point(128, 45);
            this.textEditЛекарственнаяФорма.Name = "textEditЛекарственнаяФорма";
            this.textEditЛекарственнаяФорма.Size = new System.Drawing.Size(500, 20);
            this.textEditЛекарственнаяФорма.StyleController = this.bottomLayoutControl;
            this.textEditЛекарственнаяФорма.TabIndex = 14;
            // 
            // lookupTextEdit
            // 
            this.lookupTextEdit.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lookupTextEdit.Appearance.Options.UseBackColor = true;
            this.lookupTextEdit.Location = new System.Drawing.Point(128, 15);
            this.lookupTextEdit.MaximumSize = new System.Drawing.Size(500, 20);
            this.lookupTextEdit.MinimumSize = new System.Drawing.Size(500, 20);
            this.lookupTextEdit.Name = "lookupTextEdit";
            this.lookupTextEdit.NullValuePrompt = "Введите МНН, торговое наименование или код ОКПД2 лекарственного препарата";
            this.lookupTextEdit.Padding = new System.Windows.Forms.Padding(1);
            this.lookupTextEdit.Size = new System.Drawing.Size(500, 20);
            this.lookupTextEdit.TabIndex = 13;
            this.lookupTextEdit.Value = "";
            // 
            // selectedTextEdit
            // 
            this.selectedTextEdit.Location = new System.Drawing.Point(126, 356);
            this.selectedTextEdit.Name = "selectedTextEdit";
            this.selectedTextEdit.Properties.ReadOnly = true;
            this.selectedTextEdit.Size = new System.Drawing.Size(654, 20);
            this.selectedTextEdit.StyleController = this.bottomLayoutControl;
            this.selectedTextEdit.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.selectionPanel,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.emptySpaceItemНичегоНеНайдено,
            this.emptySpaceItem7,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItemShowТн,
            this.layoutControlItem4,
            this.layoutControlItemCheckEditВыводЭквивалентов});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(782, 378);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lookupTextEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(638, 30);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(638, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 10, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(638, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Наименование";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(113, 13);
            // 
            // selectionPanel
            // 
            this.selectionPanel.Control = this.selectedTextEdit;
            this.selectionPanel.CustomizationFormText = "Выбрано:";
            this.selectionPanel.Location = new System.Drawing.Point(0, 354);
            this.selectionPanel.Name = "selectionPanel";
            this.selectionPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.selectionPanel.Size = new System.Drawing.Size(782, 24);
            this.selectionPanel.Text = "Выбрано:";
            this.selectionPanel.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditЛекарственнаяФорма;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(638, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(638, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 10, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(638, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Лекарственная форма";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(113, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(638, 40);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(144, 30);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(638, 70);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(144, 30);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(638, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(144, 30);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(782, 10);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemНичегоНеНайдено
            // 
            this.emptySpaceItemНичегоНеНайдено.AllowHotTrack = false;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.ForeColor = System.Drawing.Color.Maroon;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItemНичегоНеНайдено.AppearanceItemCaption.Options.UseForeColor = true;
            this.emptySpaceItemНичегоНеНайдено.Location = new System.Drawing.Point(0, 190);
            this.emptySpaceItemНичегоНеНайдено.MaxSize = new System.Drawing.Size(0, 17);
            this.emptySpaceItemНичегоНеНайдено.MinSize = new System.Drawing.Size(227, 17);
            this.emptySpaceItemНичегоНеНайдено.Name = "emptySpaceItemНичегоНеНайдено";
            this.emptySpaceItemНичегоНеНайдено.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 0, 1);
            this.emptySpaceItemНичегоНеНайдено.Size = new System.Drawing.Size(782, 17);
            this.emptySpaceItemНичегоНеНайдено.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemНичегоНеНайдено.Text = "Ничего не найдено";
            this.emptySpaceItemНичегоНеНайдено.TextSize = new System.Drawing.Size(113, 0);
            this.emptySpaceItemНичегоНеНайдено.TextVisible = true;
            this.emptySpaceItemНичегоНеНайдено.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(638, 100);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(144, 90);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEditДозировка;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(638, 30);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(638, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 10, 5, 5);
            this.layoutControlItem6.Size = new System.Drawing.Size(638, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Дозировка";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEditCertificateNumber;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(366, 30);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(366, 30);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 10, 5, 5);
            this.layoutControlItem7.Size = new System.Drawing.Size(638, 30);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "№ РУ";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItemShowТн
            // 
            this.layoutControlItemShowТн.Control = this.checkEditShowТн;
            this.layoutControlItemShowТн.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemShowТн.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItemShowТн.MaxSize = new System.Drawing.Size(272, 30);
            this.layoutControlItemShowТн.MinSize = new System.Drawing.Size(272, 30);
            this.layoutControlItemShowТн.Name = "layoutControlItemShowТн";
            this.layoutControlItemShowТн.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 5, 2);
            this.layoutControlItemShowТн.Size = new System.Drawing.Size(638, 30);
            this.layoutControlItemShowТн.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemShowТн.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemShowТн.Text = "Вывести сведения о торговых наименованиях";
            this.layoutControlItemShowТн.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemShowТн.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridView;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 207);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(782, 147);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemCheckEditВыводЭквивалентов
            // 
            this.layoutControlItemCheckEditВыводЭквивалентов.Control = this.checkEditВыводЭквивалентов;
            this.layoutControlItemCheckEditВыводЭквивалентов.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemCheckEditВыводЭквивалентов.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItemCheckEditВыводЭквивалентов.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItemCheckEditВыводЭквивалентов.MinSize = new System.Drawing.Size(1, 30);
            this.layoutControlItemCheckEditВыводЭквивалентов.Name = "layoutControlItemCheckEditВыводЭквивалентов";
            this.layoutControlItemCheckEditВыводЭквивалентов.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 5, 2);
            this.layoutControlItemCheckEditВыводЭквивалентов.Size = new System.Drawing.Size(638, 30);
            this.layoutControlItemCheckEditВыводЭквивалентов.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCheckEditВыводЭквивалентов.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemCheckEditВыводЭквивалентов.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckEditВыводЭквивалентов.TextVisible = false;
            // 
            // ПоискЛекарственногоПрепаратаВЕИСView
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(782, 431);
            this.Controls.Add(this.bottomLayoutControl);
            this.Controls.Add(this.buttonPanel);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "ПоискЛекарственногоПрепаратаВЕИСView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Поиск лекарственного препарата в ЕИС";
            this.Title = "Поиск лекарственного препарата в ЕИС";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).EndInit();
            this.bottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditВыводЭквивалентов.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertificateNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowТн.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditДозировка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЛекарственнаяФорма.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНичегоНеНайдено)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowТн)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckEditВыводЭквивалентов)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose relies on its null check.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl buttonPanel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.TextEdit selectedTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem selectionPanel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Protected rather than private, so derived forms can reach the main layout.
        /// </summary>
        protected DevExpress.XtraLayout.LayoutControl bottomLayoutControl;
        private Mirivex.Controls.LookupTextEdit lookupTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// FillGrid shows this item only when showNothingFoundMessage is true.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemНичегоНеНайдено;
        private DevExpress.XtraEditors.TextEdit textEditДозировка;
        private DevExpress.XtraEditors.TextEdit textEditЛекарственнаяФорма;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.CheckEdit checkEditShowТн;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShowТн;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.TextEdit textEditCertificateNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Hosts both the master drug rows and the embedded detail views of group members.
        /// </summary>
        private Mirivex.Controls.DXGrid.DXGridViewWithDetail gridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditВыводЭквивалентов;
        /// <summary>
        /// The Visibility of this item is the switch that turns interchangeability mode on.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckEditВыводЭквивалентов;
    }
}
