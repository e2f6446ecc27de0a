/*
 * Hosts the search view for ОКПД2 classifiers. ОКПДViewOptions says whether a ЕИС search service
 * is present, and ОКПДViewBase<T> runs each search through GetData, which uses the local catalog,
 * the ЕИС service or both, depending on the two radio buttons and the exact-match box. Subclasses
 * supply the columns and the row type through DesignColumnBuilder and CreateRow. The
 * searchSwitchedToOOS and поискВООСНедоступен flags carry state from one search to the next.
 * Radio-button changes made by code are posted to the UI thread with the change handler detached,
 * so they do not start a new search.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Statistic;
using DevExpress.XtraTreeList;
using Mirivex.Controls;

namespace Costs.Tools
{
    public class ОКПДViewOptions
    {
        /// <summary>
        /// The search service starts unset, so OOSSearchAvailable stays false until a caller
        /// assigns one.
        /// </summary>
        public ОКПДViewOptions(Okpd2LawMode lawMode)
        {
            OKPDSearchService = null;
            Okpd2LawMode = lawMode;
        }

        public IOKPDSearchService OKPDSearchService { get; set; }

        public Costs.ClientApi.Interfaces.IПоискКТРУService ПоискКТРУService { get; set; }

        public bool ПоказыватьКолонкуКТРУ { get; set; } = true;

        /// <summary>
        /// Decides whether the ЕИС radio button is enabled when the view is built.
        /// </summary>
        public bool OOSSearchAvailable => OKPDSearchService != null;

        public Okpd2LawMode Okpd2LawMode { get; set; }

        /// <summary>
        /// Preselects the ЕИС radio button at start, but only when a search service is set.
        /// </summary>
        public bool ИскатьСразуВЕис { get; set; }
    }

    public partial class ОКПДViewBase<T>: КлассификаторView where T : ОКПДRow
    {
        /// <summary>
        /// Колонки, для которых не выводится tooltip с кодом и описанием
        /// </summary>
        protected HashSet<string> DisabledTooltipColumnNames => _columnsWithDisabledTooltip;
        /// <summary>
        /// Holds the column Names checked in ToolTipController_GetActiveObjectInfo; a column is
        /// matched by its Name, not by its caption.
        /// </summary>
        private readonly HashSet<string> _columnsWithDisabledTooltip = new HashSet<string>();

        /// <summary>
        /// Поиск временно переключен на поиск в ЕИС
        /// </summary>
        private bool searchSwitchedToOOS;

        /// <summary>
        /// Set by SetИскатьВЕисНедоступен after a failed ЕИС call; nothing in this class clears it.
        /// </summary>
        private bool поискВООСНедоступен;

        protected readonly ОКПДViewOptions _viewOptions;

        private readonly IОкпд2Service _окпд2Service;

        protected ОКПДViewBase(ОКПДViewOptions viewOptions, 
            Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider,
            IОкпд2Service окпд2Service, 
            Costs.Tools.Core.ReadonlyСправочники.ISearchableСправочник warehouse) : base("ОКПД2", warehouse)
        {
            InitializeComponent();
            // Without options the view covers all laws and has no search service, so ЕИС search is
            // unavailable.
            _viewOptions = viewOptions ?? new ОКПДViewOptions (Okpd2LawMode.ВсеЗаконы);
            _окпд2Service = окпд2Service ?? throw new ArgumentNullException(nameof(окпд2Service));

            var columnsBuilder = this.Columns<T>();
            columnsBuilder.FirstBand("");
            treeList.Bands[0].Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;

            // DesignColumnBuilder and CreateRow throw in this class, so every concrete view must
            // override both. This call runs during base construction, before the derived
            // constructor body.
            DesignColumnBuilder(columnsBuilder, рекомендацияPresenterProvider);

            // Set before the handlers are attached, so the initial choice does not trigger
            // PrepareView. If viewOptions was null, the defaults have no service, so the && stops
            // before the parameter is read.
            rbFindInOOS.Checked = _viewOptions.OOSSearchAvailable && viewOptions.ИскатьСразуВЕис;
            rbFindInOOS.Enabled = _viewOptions.OOSSearchAvailable;

            // Both buttons share one handler. It ignores the button being unchecked, so one switch
            // triggers one PrepareView.
            rbFindInOOS.CheckedChanged += rbFindInOnCheckedChanged;
            rbFindInDictionary.CheckedChanged += rbFindInOnCheckedChanged;

            if (!_viewOptions.OOSSearchAvailable)
            {
                rbFindInOOS.Text = "Искать в ЕИС (сервис недоступен)";
            }

            treeList.ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;

            // Toggling exact match reruns the search with the new filter.
            checkТочноеСовпадение.CheckedChanged += (s, a) => NewSearchAttempt();

            // The typical-contract column gets no code tooltip; its Name must equal this caption
            // to match.
            DisabledTooltipColumnNames.Add(ОКПД2LawColumnBuilderHelper.ТиповойКонтрактCaption);
        }

        private void ToolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Clearing e.Info suppresses the tooltip only over listed columns; elsewhere the
            // controller's info is left as it is.
            var hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo?.Column != null && DisabledTooltipColumnNames.Contains(hitInfo.Column.Name))
            {
                e.Info = null;
            }
        }

        protected virtual void DesignColumnBuilder(TreeListColumnBuilder<T> columnsBuilder, Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider)
        {
            throw new InvalidOperationException();
        }

        protected virtual T CreateRow(string id, string parentId, IЭлементСправочника element)
        {
            throw new InvalidOperationException();
        }

        private void rbFindInOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            PrepareView();
        }

        /// <summary>
        /// Routes the base class's row factory to the subclass's CreateRow, so every catalog row is
        /// a T.
        /// </summary>
        protected sealed override КлассификаторRow CreateКлассификаторRow(string id, string parentId, IЭлементСправочника element)
        {
            return CreateRow(id, parentId, element);
        }

        protected sealed override void AfterFindButtonClick()
        {
            AfterSearchCompleted();
        }

        protected sealed override void AfterAsyncSearchCompleted()
        {
            AfterSearchCompleted();
        }

        /// <summary>
        /// Find clicks, async searches and view preparation all end here, so the label's text,
        /// visibility and position are refreshed in each case.
        /// </summary>
        private void AfterSearchCompleted()
        {
            // Text that is an ОКПД2 code at the Подкласс or Группа level gets the
            // not-found-in-current-catalog message; any other text gets the generic one.
            if (Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(SearchText) &&
                (Окпд2илиКтруFormat.GetОкпдLevel(SearchText) == ОКПДLevel.Подкласс ||
                Окпд2илиКтруFormat.GetОкпдLevel(SearchText) == ОКПДLevel.Группа))
            {
                notFoundLabel.Text = "Код не найден в актуальном справочнике ОКПД2";
            }
            else
            {
                notFoundLabel.Text = "Ничего не найдено";
            }

            // Shown only for a nonempty search with zero rows.
            notFoundLabel.Visible = SearchText.Length > 0 && sourceList.Count == 0;

            var rbOOSArea = 640;
            var rbDictionaryArea = 534;

            // x is 640 once the service is marked unavailable and 534 otherwise; the Y position is
            // kept.
            notFoundLabel.Location = new System.Drawing.Point(поискВООСНедоступен ? rbOOSArea : rbDictionaryArea, notFoundLabel.Location.Y);
        }

        protected sealed override void SearchStarted()
        {
            // Hidden while a search runs, so the previous result's message does not linger.
            notFoundLabel.Visible = false;
        }

        protected sealed override void AfterPrepareView()
        {
            AfterSearchCompleted();
        }

        protected sealed override List<КлассификаторRow> GetData()
        {
            // The wait form is hidden in finally, so an exception from the search still closes it.
            ProgressForm.ShowWait(ParentForm);

            try
            {
                return GetDataFromEisOrCatalog(checkТочноеСовпадение.Checked);
            }
            finally
            {
                ProgressForm.Hide();
            }
        }
        
        private List<КлассификаторRow> GetDataFromCatalog(bool точноеСовпадение)
        {
            var rows = base.GetData();

            // Exact match means every space-separated word, lowercased, occurs somewhere in
            // Классификатор, in any order. For "молоко сухое", the row "Молоко сухое цельное"
            // stays and "Молоко" is dropped. Rows with an empty Классификатор are dropped.
            // Whitespace-only text yields no words, so no filtering happens.
            var words = SearchText.ToLower().Split(new []{' '}, StringSplitOptions.RemoveEmptyEntries);
            if (точноеСовпадение && words.Any())
            {
                rows = rows
                    .Where(x => !string.IsNullOrEmpty(x.Классификатор))
                    .Where(x => words.All(w => x.Классификатор.ToLower().Contains(w)))
                    .ToList();
            }

            return rows;
        }

        protected sealed override void AfterViewShown()
        {
            // Repeats the switch to the ЕИС button once the view is shown, for a switch made
            // before the window handle existed.
            if (searchSwitchedToOOS)
            {
                SwitchToRbFindInOOS();
            }
        }

        /// <summary>
        /// Does nothing without a handle. Otherwise it posts the change to the UI thread and
        /// detaches the handler while checking, so the switch starts no PrepareView and no second
        /// search.
        /// </summary>
        private void SwitchToRbFindInOOS()
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    rbFindInOOS.CheckedChanged -= rbFindInOnCheckedChanged;
                    try
                    {
                        rbFindInOOS.Checked = true;
                    }
                    finally
                    {
                        rbFindInOOS.CheckedChanged += rbFindInOnCheckedChanged;
                    }
                }));
            }
        }

        /// <summary>
        /// Marks the service unavailable at once, then posts the UI changes: dictionary mode is
        /// selected without a rerun, the ЕИС button is disabled with the unavailable caption, and
        /// the search panel gets a notice tooltip.
        /// </summary>
        private void SetИскатьВЕисНедоступен()
        {
            поискВООСНедоступен = true;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    rbFindInDictionary.CheckedChanged -= rbFindInOnCheckedChanged;
                    try
                    {
                        rbFindInDictionary.Checked = true;
                        rbFindInOOS.Text = "Искать в ЕИС (сервис недоступен)";
                        rbFindInOOS.Enabled = false;
                        toolTipController.SetToolTipIconType(searchPanel, DevExpress.Utils.ToolTipIconType.Asterisk);
                        toolTipController.SetToolTip(searchPanel, "Сервис поиска по ОКПД временно недоступен");
                    }
                    finally
                    {
                        rbFindInDictionary.CheckedChanged += rbFindInOnCheckedChanged;
                    }
                }));
            }
        }

        private List<КлассификаторRow> GetDataFromEisOrCatalog(bool точноеСовпадение)
        {
            // A disabled ЕИС button (no service, or marked unavailable) or blank text means a
            // catalog-only search.
            if (!rbFindInOOS.Enabled || string.IsNullOrWhiteSpace(SearchText))
            {
                searchSwitchedToOOS = false;
                return GetDataFromCatalog(точноеСовпадение);
            }

            // Dictionary mode searches the catalog first and falls back to ЕИС only when that
            // result is empty.
            if (rbFindInDictionary.Checked)
            {
                var dictionaryData = GetDataFromCatalog(точноеСовпадение);
                if (dictionaryData.Count > 0)
                {
                    searchSwitchedToOOS = false;
                    return dictionaryData;
                }

                // If the previous search already switched to ЕИС, the empty catalog result is
                // returned and the flag is cleared, so the next empty dictionary search may fall
                // back again.
                if (searchSwitchedToOOS)
                {
                    searchSwitchedToOOS = false;
                    return new List<КлассификаторRow>();
                }

                var (oosData, oosError) = SearchInOOS(точноеСовпадение);
                // On failure or an empty ЕИС answer, the empty catalog list is returned; on
                // failure SearchInOOS has already disabled ЕИС.
                if (oosError || oosData.Count == 0)
                {
                    searchSwitchedToOOS = false;
                    return dictionaryData;
                }

                // A successful fallback moves the radio selection to ЕИС and records it, so
                // AfterViewShown can repeat the switch.
                SwitchToRbFindInOOS();
                searchSwitchedToOOS = true;
                return oosData;
            }

            // ЕИС mode uses only the ЕИС rows; after a failure these are catalog rows from
            // SearchInOOS.
            searchSwitchedToOOS = true;
            return SearchInOOS(точноеСовпадение).Item1;
        }

        /// <summary>
        /// Returns rows plus an error flag. Any exception marks the service unavailable and yields
        /// catalog rows with true. The statistics event is logged only after a successful call.
        /// </summary>
        private (List<КлассификаторRow>, bool) SearchInOOS(bool точноеСовпадение)
        {
            try
            {
                var searchResult = _viewOptions.OKPDSearchService.SearchOkpd2(SearchText, точноеСовпадение);
                Statistics.Event("Search", Text, new {success = true, request=SearchText});

                return (ExtractRows(searchResult).Cast<КлассификаторRow>().ToList(), false);
            }
            catch
            {
                SetИскатьВЕисНедоступен();
                return (GetDataFromCatalog(точноеСовпадение), true);
            }
        }

        private IEnumerable<T> ExtractRows(OkpdSearchResponse searchResult)
        {
            var result = new List<КлассификаторRow>();
            var number = 0;
            // Skips blank codes and codes missing from the actual ОКПД2 catalog. Each kept hit
            // gets an ordinal prefix, so repeated codes stay distinct: hits 01.11, 99.99 (missing)
            // and 01.11 give ids 0_01.11 and 1_01.11. AddChilds receives the same prefix.
            foreach (var item in searchResult.Items.Where(x => !string.IsNullOrWhiteSpace(x.Code)).Where(x => _окпд2Service.Actual.Contains(x.Code)))
            {
                var currentElement = _окпд2Service.Actual.GetЭлемент(item.Code);
                var prefix = number+"_";
                var firstLevelRow = CreateRow(prefix+currentElement.Код, null, currentElement);
                result.Add(firstLevelRow);
                AddChilds(prefix, currentElement.Код, result);
                number++;
            }

            return result.Cast<T>();
        }

        protected override string GetCellToolTip(TreeListHitInfo hit)
        {
            // The first column shows the element's "code - description", or no tooltip if the
            // record is not an ОКПДRow or has no element. Other columns show the cell value, which
            // is empty for null.
            if (hit.Column.Caption == FirstColumnCaption)
            {
                var element = (treeList.GetDataRecordByNode(hit.Node) as ОКПДRow)?.Элемент;
                if (element == null)
                {
                    return null;
                }

                return element.Код + " - " + element.Описание;
            }
            else
            {
                return string.Format("{0}", hit.Node[hit.Column]);
            }
        }
    }
}
