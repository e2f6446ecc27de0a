/*
 * Searches the KTRU classifier and shows the hits as flat rows in a tree list placed on the first
 * page of a tab control. A search runs through GetData: SearchКТРУ asks the search service for up
 * to 100 entries and keeps one version per code. If nothing matches and the text is an OKPD2 code,
 * it falls back to walking up the OKPD2 hierarchy. ExtractКлассификаторRows then wraps each hit in
 * a row whose id has an index prefix. The last results are cached in lastFindedResults, and
 * SetFilteredList, ОчиститьФильтр and GetResultList all work from that cache. Link clicks,
 * double-clicks and the clear-filter button raise events for an outside listener, and the
 * selection is read from whichever tab is active.
 */
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.WebInstruments.WebОкпд;
using Costs.Statistic;
using Costs.Tools;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Presentation;
using static Mirivex.Presentation.КлассификаторPresenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Decree.Dictionary;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
	public partial class КТРУView : КТРУViewBase, IКтруView
	{
		public event EventHandler КонтурLinkClicked;
		public event EventHandler<KtruLinkClickEventArgs> УточнитьИлиПоказатьХарактеристикиClicked;
		public event EventHandler<KtruLinkClickEventArgs> КодClicked;
		public event EventHandler УточнитьХарактеристикиВсехКТРУClicked;
		public event EventHandler ОчиститьФильтрClicked;
		public event EventHandler НачалсяНовыйПоиск;
        /// <summary>
        /// Factory that creates a new recommendation presenter each time it is called; it is only
        /// stored here.
        /// </summary>
        private readonly Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider;
        private readonly IПоискКТРУService поискКТРУService;
		private readonly OkeiService _okeiService;
		private readonly IОкпд2Service _окпд2Service;
		private readonly IКтруLookupService _ктруLookupService;
        private readonly Func<WebОкпдPresenter> _webОкпдPresenterProvider;

        /// <summary>
        /// Page size for each service search, also used to decide when the "first 100 results"
        /// panel appears; two column widths reuse its value of 100.
        /// </summary>
        private const int limit = 100;
		/// <summary>
		/// Full result set of the latest search; filtering rebuilds the visible list from it, so it
		/// must only be replaced in GetData.
		/// </summary>
		private List<КлассификаторRow> lastFindedResults = new List<КлассификаторRow>();


		/// <summary>
		/// InitializeComponent must run before the wiring below because it creates the controls.
		/// The tab control is then moved from the search panel onto the form and filled, and the
		/// results panel and status panel are moved into the first tab page. This way the results
		/// live inside a tab, and added tabs can sit beside them.
		/// </summary>
		public КТРУView(Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider, IПоискКТРУService поискКТРУService, OkeiService okeiService, IОкпд2Service окпд2Service, IКтруLookupService ктруLookupService, Func<WebОкпдPresenter> webОкпдPresenterProvider):base("КТРУ")
		{
			this.рекомендацияPresenterProvider = рекомендацияPresenterProvider;
			this.поискКТРУService = поискКТРУService;
			this._okeiService = okeiService;
			this._окпд2Service = окпд2Service;
			this._ктруLookupService = ктруLookupService;
            this._webОкпдPresenterProvider = webОкпдPresenterProvider;
			InitializeComponent();
			textBoxКодКлассификатора.TextChanged += textBoxКодКлассификатора_TextChanged;
			уточнитьХарактеристикиLink.Visible = false;
			уточнитьХарактеристикиLink.HyperlinkClick += УточнитьХарактеристикиLinkLabel_HyperlinkClick;
			clearFilterButton.Visible = false;
			clearFilterButton.Click += ClearFilterButton_Click;
			// Toggling either checkbox simulates a Find click, so the search reruns with the new
			// flags.
			checkТолькоУкрупненные.CheckedChanged += (s, a) => findButton.PerformClick();
			checkТочноеСовпадение.CheckedChanged += (s, a) => findButton.PerformClick();
			this.Controls.Add(xtraTabControl);
			xtraTabControl.Parent = this;
			xtraTabControl.Dock = DockStyle.Fill;
			xtraTabControl.BringToFront();
			xtraTabPageMain.Text = "Результаты поиска";
			xtraTabPageMain.ShowCloseButton = DefaultBoolean.False;
			panel1.Parent = xtraTabPageMain;
			xtraTabPageMain.Controls.Add(panel1);
			statusPanel.Parent = xtraTabPageMain;
			xtraTabPageMain.Controls.Add(statusPanel);
			treeList.ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
			treeList.MouseDoubleClick += TreeList_DoubleClick;
			treeList.MouseUp += TreeList_MouseUp;
			searchTextBox.Properties.NullValuePrompt = "Введите код или наименование и характеристики, например, Интернет 150";
			InitColumns();
		}

		private void textBoxКодКлассификатора_TextChanged(object sender, EventArgs e)
		{
			UpdateКлассификаторInfo();
		}

		/// <summary>
		/// Looks the entered code up without characteristics and shows its description. An empty
		/// code, or one the lookup does not find, leaves the text box unchanged.
		/// </summary>
		private void UpdateКлассификаторInfo()
		{
			var код = textBoxКодКлассификатора.Text;
			if (string.IsNullOrEmpty(код))
			{
				return;
			}
			// The search service is cast to the lookup interface here, while SetSelectedКод uses
			// the separately injected lookup service.
			var s = ((IКтруLookupService)поискКТРУService).LookupКтруWoChars(код);
			if (s != null)
			{
				textBoxТекстКлассификатора.Text = s.Описание;
			}
		}

		/// <summary>
		/// A non-modal window shows a warning whose action opens the web OKPD2 form; a modal window
		/// hides the warning entirely.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
            if (!Modal)
            {
                предупреждениеControl.Init("В новой форме окпд2/ктру добавлены новые проверки на ПП", "Открыть",
                    () => _webОкпдPresenterProvider().Run());
                предупреждениеControl.CloseClicked += OnПредупреждениеControlCloseClicked;
            }
            else
            {
                предупреждениеControl.Visible = false;
            }
            base.OnShown(e);
		}

        private void OnПредупреждениеControlCloseClicked(object sender, EventArgs e)
        {
            предупреждениеControl.Visible = false;
        }

        /// <summary>
        /// A context menu opens only for a plain right-click (no modifier keys) while the tree is
        /// in its regular state, not during editing or dragging, and only over a row that is a
        /// КТРУUiWrapper.
        /// </summary>
        private void TreeList_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && treeList.State == TreeListState.Regular)
			{
				var hitInfo = treeList.CalcHitInfo(e.Location);
				if (!hitInfo.InRow)
				{
					return;
				}
				var row = (treeList.GetRow(hitInfo.Node.Id) as КТРУUiWrapper);
				if (row == null)
				{
					return;
				}
				new TreeListMenu(sender as TreeList) { Items = 
				{
					new DXMenuItem("Скопировать описание", (s, a) => КопироватьОписание(row)),
					new DXMenuItem("Скопировать характеристики", (s, a) => КопироватьХарактеристики(row))
				}}.Show(e.Location);
			}
		}

		/// <summary>
		/// Copies the row's description; when it is empty or the row is null, the clipboard is
		/// cleared so old content cannot be pasted by mistake.
		/// </summary>
		private void КопироватьОписание(КТРУUiWrapper row)
		{
			if (!string.IsNullOrEmpty(row?.ПодробноеОписание))
			{
				Clipboard.SetText(row.ПодробноеОписание);
			}
			else
			{
				Clipboard.Clear();
			}
		}

		/// <summary>
		/// Same rule as КопироватьОписание, applied to the text holding all characteristics.
		/// </summary>
		private void КопироватьХарактеристики(КТРУUiWrapper row)
		{
			if (!string.IsNullOrEmpty(row?.ВсеXарактеристикиString))
			{
				Clipboard.SetText(row.ВсеXарактеристикиString);
			}
			else
			{
				Clipboard.Clear();
			}
		}

		private void TreeList_DoubleClick(object sender, MouseEventArgs e)
		{
			var hitInfo = treeList.CalcHitInfo(e.Location);
			if (!hitInfo.InRow)
			{
				return;
			}
			var row = (treeList.GetRow(hitInfo.Node.Id) as КТРУUiWrapper);
			if (row == null)
			{
				return;
			}
			// Row ids are built as "index_code" by ExtractКлассификаторRows, so the text after the
			// first underscore is the code, e.g. id "3_ABC" gives "ABC".
			OnУточнитьИлиПоказатьХарактеристики(row.Id.Substring(row.Id.IndexOf("_") + 1));
		}

		public void SetClearFilterVisible(bool visible)
		{
			clearFilterButton.Visible = visible;
		}

		private void ClearFilterButton_Click(object sender, EventArgs e)
		{
			if (ОчиститьФильтрClicked != null)
			{
				ОчиститьФильтрClicked(this, new EventArgs());
			}
		}

		private void УточнитьХарактеристикиLinkLabel_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
		{
			if (УточнитьХарактеристикиВсехКТРУClicked != null)
			{
				УточнитьХарактеристикиВсехКТРУClicked(this, new EventArgs());
			}
		}

		private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// Removes the tooltip while the mouse is over the column whose caption matches the
			// model-contract caption; other columns keep theirs.
			if (treeList.CalcHitInfo(e.ControlMousePosition)?.Column?.Caption == ОКПД2LawColumnBuilderHelper.ТиповойКонтрактCaption)
			{
				e.Info = null;
			}
		}

		/// <summary>
		/// Rebuilds all columns. Each hypertext column sends a link click to a handler: the code
		/// link raises КодClicked, the characteristics and description links raise
		/// УточнитьИлиПоказатьХарактеристикиClicked, and the OKPD2 link opens that classifier.
		/// </summary>
		private void InitColumns()
		{
			TreeListColumnBuilder<КТРУUiWrapper> columnBuilder = this.Columns<КТРУUiWrapper>();
			treeList.Columns.Clear();
			columnBuilder.AddHypertextLabel("Классификатор", x => x.КлассификаторСоСсылкойНаКод, OnКодClicked)
				.Width(400)
				.Aligment(HorzAlignment.Near)
				.Add("Начало применения", x => x.ДатаНачалаДействия).Width(150).Aligment(HorzAlignment.Center)
				.AddHypertextLabel("Характеристики", x => x.ЗатравочкаДляХарактеристик, OnУточнитьИлиПоказатьХарактеристики)
				.Width(400)
				.Aligment(HorzAlignment.Near)
				.Add("Единица измерения", x => x.ЕдиницаИзмеренияString)
				.Width(150)
				.Aligment(HorzAlignment.Center)
				.Add("Укрупненная", x => x.ЯвляетсяШаблоном)
				.Width(limit)
				.Aligment(HorzAlignment.Center)
				.AddHypertextLabel("Описание", x => x.ЗатравочкаПодробногоОписания, OnУточнитьИлиПоказатьХарактеристики)
				.Width(300)
				.Aligment(HorzAlignment.Near)
				.AddHypertextLabel("ОКПД2", x => x.LinkToOkpd2, hyperLinkValue => OnOpenКлассификаторClicked(КлассификаторTypeEnum.Окпд2, hyperLinkValue))
				.Width(limit)
				.Aligment(HorzAlignment.Center);
			// After the builder runs, the first column is pinned to the left so the classifier
			// stays visible during horizontal scrolling.
			treeList.Columns[0].Width = 400;
			treeList.Columns[0].Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
		}

		private void OnКодClicked(string hyperLinkValue)
		{
			if (КодClicked != null)
			{
				КодClicked(this, new KtruLinkClickEventArgs(hyperLinkValue));
			}
		}

		private void OnУточнитьИлиПоказатьХарактеристики(string hyperLinkValue)
		{
			if (УточнитьИлиПоказатьХарактеристикиClicked != null)
			{
				УточнитьИлиПоказатьХарактеристикиClicked(this, new KtruLinkClickEventArgs(hyperLinkValue));
			}
		}

		/// <summary>
		/// The sync and async search paths both finish in AfterSearchCompleted, so the indicators
		/// are updated the same way.
		/// </summary>
		protected sealed override void AfterFindButtonClick()
		{
			AfterSearchCompleted();
		}

		protected sealed override void AfterAsyncSearchCompleted()
		{
			AfterSearchCompleted();
		}

		/// <summary>
		/// Hides all result indicators and shows the progress spinner before a search;
		/// AfterSearchCompleted sets them again.
		/// </summary>
		protected sealed override void SearchStarted()
		{
			searchTextProgressPanel.Visible = true;
			notFoundLabel.Visible = false;
			уточнитьХарактеристикиLink.Visible = false;
			SetClearFilterVisible(false);
			SetTop100PanelVisible(false);
		}

		private void AfterSearchCompleted()
		{
			// "Not found" needs both non-empty text and zero rows, so an empty search never shows
			// the label.
			var notFound = SearchText.Length > 0 && sourceList.Count == 0;
			// True when at least one row has a non-empty characteristics string. The refine link
			// needs this, more than one row and a successful search.
			var анyEmptyHarakteristiki = sourceList.OfType<КТРУUiWrapper>().Any(x => !string.IsNullOrEmpty(x.ВсеXарактеристикиString));
			var oneFound = sourceList.Count == 1;
			notFoundLabel.Visible = notFound;
			уточнитьХарактеристикиLink.Visible = !notFound && анyEmptyHarakteristiki && !oneFound;
			searchTextProgressPanel.Visible = false;
			if (notFound || SearchText.Length == 0)
			{
				ClearSelectedItem();
			}
			// Exactly 100 rows means the search reached the page size, so the panel tells the user
			// only the first 100 results are shown.
			SetTop100PanelVisible(sourceList.Count == limit);
		}

		private void SetTop100PanelVisible(bool visible)
		{
			top100Panel.Visible = visible;
		}

		protected sealed override void AfterPrepareView()
		{
			notFoundLabel.Visible = false;
			searchTextProgressPanel.Visible = false;
		}

		/// <summary>
		/// Each row receives the current search text and the OKEI service at creation, so rows
		/// reflect the text in effect when they were built.
		/// </summary>
		protected sealed override КлассификаторRow CreateКлассификаторRow(string id, string parentId, IЭлементСправочника element)
		{
			return new КТРУUiWrapper(id, parentId, element, this.SearchText, _okeiService);
		}

		public void SetSelectedКод(string код)
		{
			var ктруs = _ктруLookupService.LookupКтруWoChars(код);
			if (ктруs != null)
			{
				SetSelectedItems(new List<IЭлементСправочника> { ктруs });
			}
		}

		/// <summary>
		/// After the base selection, a single element with a non-empty code also becomes the search
		/// text.
		/// </summary>
		public override void SetSelectedItems(List<IЭлементСправочника> элементList)
		{
			base.SetSelectedItems(элементList);
			var код = элементList.FirstOrDefault()?.Код;
			if (элементList.WithStruct(x => x.Count).GetValueOrDefault() == 1 && !string.IsNullOrEmpty(код))
			{
				SearchText = код;
			}
		}

		private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
		{
			КонтурLinkClicked?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Plain classifier column with no hyperlink.
		/// </summary>
		protected override void InitFirstColumn()
		{
			this.Columns<КТРУUiWrapper>()
				.Add("Классификатор", x => x.КлассификаторБезСсылки)
				.Aligment(HorzAlignment.Near);
		}

		/// <summary>
		/// Runs the search with the current checkbox states and caches the rows for the later
		/// filter and clear calls.
		/// </summary>
		protected override List<КлассификаторRow> GetData()
		{
			var searchedData = SearchКТРУ(checkТолькоУкрупненные.Checked, checkТочноеСовпадение.Checked);
			lastFindedResults = ExtractКлассификаторRows(searchedData);
			return lastFindedResults;
		}

		private List<IЭлементСправочника> SearchКТРУ(bool толькоУкрупненные, bool точноеСовпадение)
		{
			// The event is raised before the empty-text check, so listeners hear about every
			// search attempt, including ones that return nothing.
			НачалсяНовыйПоиск?.Invoke(this, new EventArgs());
			// Text that is blank or has no letter or digit returns an empty list without querying
			// the service.
			if (string.IsNullOrWhiteSpace(SearchText) || SearchText.All(x => !char.IsLetterOrDigit(x)))
			{
				return new List<IЭлементСправочника>();
			}
			List<IЭлементСправочника> result = Search(SearchText, точноеСовпадение, толькоУкрупненные).Cast<IЭлементСправочника>().ToList();
            Statistics.Event("Search", this.Text, new { extended = false, searchText = SearchText });
            // Only when the text parses as an OKPD2 level and the direct search found nothing is
            // the hierarchy fallback used.
            if (Окпд2илиКтруFormat.GetОкпдLevel(SearchText).HasValue && result.Any() == false)
			{
				result = НайтиПоИерархииОкпдТеКтруКоторыеЯвноСсылаютсяНаКодОкпд(SearchText).OfType<IЭлементСправочника>().ToList();
			}
			return result;
		}

		private List<КТРУ> Search(string searchText, bool точноеСовпадение, bool isTemplate)
		{
			// Asks for page 1 with characteristics included. isTemplate is either true or null, so
			// an unchecked box applies no template filter. Results are grouped by code and only
			// the highest Версия of each code is kept.
			return поискКТРУService.Search(searchText, точноеСовпадение, includeChars: true, sortByCode: false, isTemplate: isTemplate ? true : (bool?)null, limit: limit, page: 1).GroupBy(x => x.Код).Select(x => x.MaxBy(xx => xx.Версия)).ToList();
		}

		/// <summary>
		/// Starts at the parent of the given OKPD2 code, not the code itself, and climbs one level
		/// per pass. It stops at the first ancestor that has KTRU entries linked to exactly that
		/// OKPD2 code, or when the code is no longer in the tree. An unknown starting code returns
		/// an empty list.
		/// </summary>
		private List<КТРУ> НайтиПоИерархииОкпдТеКтруКоторыеЯвноСсылаютсяНаКодОкпд(string okpd2Code)
		{
			var ктруList = new List<КТРУ>();
			var root = _окпд2Service.Actual;
			var okpd2Node = root.GetЭлемент(okpd2Code);
			if (okpd2Node == null)
			{
				return ктруList;
			}
			var currentCode = okpd2Node.КодРодителя;
			while (!ктруList.Any() && root.Contains(currentCode))
			{
				var корневойКтруДляЭтогоУзла = КтруByОкпдSearch(currentCode).WithEnumerable().Cast<КТРУ>()
					.Where(item => item.КодОКПД == currentCode)
					.ToList();
				ктруList.AddRange(корневойКтруДляЭтогоУзла);
				currentCode = root.GetЭлемент(currentCode).КодРодителя;
			}
			return ктруList;
		}

		private IList<КТРУ> КтруByОкпдSearch(string окпд)
		{
			return this.поискКТРУService.FindКТРУByОКПДExact(Enumerable.Repeat(окпд, 1));
		}

		private List<КлассификаторRow> ExtractКлассификаторRows(List<IЭлементСправочника> searchedData)
		{
			var list = searchedData.OfType<КТРУ>().ToList();
			var result = new List<КлассификаторRow>();
			for (int i = 0; i < list.Count; i++)
			{
				var current = list[i];
				// The index prefix makes every row id unique even if codes repeat; a null parent
				// keeps the list flat.
				var prefix = i.ToString() + "_";
				result.Add(CreateКлассификаторRow(prefix + current.Код, null, current));
			}
			return result;
		}

		/// <summary>
		/// Adds children depth-first in code order, each directly followed by its own subtree. The
		/// shared prefix keeps each child's parent id equal to the id given to its parent.
		/// </summary>
		protected void AddKtruChilds(string prefix, string кодРодителя, List<КТРУ> data, ref List<КлассификаторRow> result)
		{
			foreach (var row in data.Where(x => x.КодРодителя == кодРодителя).OrderBy(x => x.Код))
			{
				result.Add(CreateКлассификаторRow(prefix + row.Код, prefix + кодРодителя, row));
				AddKtruChilds(prefix, row.Код, data, ref result);
			}
		}

		public void ShowWait(bool wait)
		{
			if (wait)
			{
				ProgressForm.ShowWait(null);
			}
			else
			{
				ProgressForm.Hide();
			}
		}

		private void xtraTabControl1_CloseButtonClick(object sender, EventArgs e)
		{
			// Only the added tabs close; the search results page stays.
			if (e is DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs args && args.Page != null && args.Page != xtraTabPageMain)
				xtraTabControl.TabPages.Remove(args.Page);
		}

		/// <summary>
		/// Returns the existing page with that title and true without selecting it. Otherwise it
		/// adds a page, selects it and returns it with false, so the caller knows whether to fill
		/// it.
		/// </summary>
		public (System.Windows.Forms.Control, bool) GetNewTab(string title)
		{
			var tab = xtraTabControl.TabPages.FirstOrDefault(x => x.Text == title);
			if (tab != null)
			{
				return (tab, true);
			}
			else
			{
				var page = xtraTabControl.TabPages.Add(title);
				xtraTabControl.SelectedTabPage = page;
				return (page, false);
			}
		}

		public void SetActiveTab(Control control)
		{
			if (control is XtraTabPage page)
			{
				xtraTabControl.SelectedTabPage = page;
			}
		}

		public void PerformChoose()
		{
			DoChoose();
		}

		/// <summary>
		/// On the results tab, the selected code is looked up again through FindFullКтру to get the
		/// full entry. Other tabs answer through a Tag that implements IВыборКТРУ, and anything
		/// else gives an empty list.
		/// </summary>
		protected override List<IЭлементСправочника> GetSelectedElements()
		{
			var currentTab = xtraTabControl.SelectedTabPage;
			if (ReferenceEquals(currentTab, xtraTabPageMain))
			{
				var result = new List<IЭлементСправочника>();
				if (Selected == null)
				{
					return new List<IЭлементСправочника>();
				}
				result.Add((IЭлементСправочника)поискКТРУService.FindFullКтру(Selected.Код));
				return result;
			}
			if (currentTab.Tag is IВыборКТРУ tabLookup)
			{
				return tabLookup.GetSelectedElements();
			}
			return new List<IЭлементСправочника>();
		}

		/// <summary>
		/// Rows whose element is not a КТРУ appear as null entries.
		/// </summary>
		public List<КТРУ> GetResultList()
		{
			return lastFindedResults.Select(x => x.Элемент as КТРУ).ToList();
		}

		/// <summary>
		/// Keeps cached rows whose code appears in the given list and preserves the cached order.
		/// Updates are batched so the tree reloads once, and selection is cleared when nothing
		/// remains.
		/// </summary>
		public void SetFilteredList(List<КТРУ> list)
		{
			var filteredData = lastFindedResults;
			var list2 = list.Select(x => x.Код).ToList();
			treeList.BeginUpdate();
			treeList.LockReloadNodes();
			sourceList.Clear();
			foreach (var item in filteredData)
			{
				if (item != null && list2.Contains(item.Элемент.Код))
				{
					sourceList.Add(item);
				}
			}
			treeList.UnlockReloadNodes();
			treeList.EndUpdate();
			if (sourceList.Count == 0)
			{
				ClearSelectedItem();
			}
		}

		/// <summary>
		/// Restores every cached row from the last search, undoing SetFilteredList.
		/// </summary>
		public void ОчиститьФильтр()
		{
			treeList.BeginUpdate();
			treeList.LockReloadNodes();
			sourceList.Clear();
			foreach (var item in lastFindedResults)
			{
				sourceList.Add(item);
			}
			treeList.UnlockReloadNodes();
			treeList.EndUpdate();
		}

		public IЭлементСправочника GetElement(string код)
		{
			return поискКТРУService.FindFullКтру(код);
		}

		void IКлассификаторView.Hide()
		{
			base.Hide();
		}

		void IКлассификаторView.Close()
		{
			base.Close();
		}
	}
}
