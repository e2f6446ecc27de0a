/*
 * Drives the КТРУ classifier search screen: it reacts to clicks in the view by opening a card tab
 * or a characteristic-refinement tab for the clicked code. It also manages characteristic filters
 * for the current search. Each new search starts a background build in the nested FilterKtruCash.
 * When the user asks to refine characteristics of all results, the handler awaits that build's
 * task and then opens the filter form. Values chosen in that form are applied to the view's
 * current result list through a callback that the presenter supplies when the build starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Decree.Dictionary;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.NetUtils;
using Mirivex.Clr;
using Mirivex.UICommon;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public class КТРУPresenter : КлассификаторPresenter
    {
        private IКтруView view;
        private readonly IПоискКТРУService поискКТРУ;
        private readonly Func<КТРУFilteredPresenter> filteredPresenterProvider;
        private readonly Func<КарточкаКтруPresenter> characteristicPresenterProvider;
        private readonly IMessageView messageView;
        /// <summary>
        /// Created once in the constructor and reused for every search; its contents are rebuilt
        /// each time the view reports a new search.
        /// </summary>
        private FilterKtruCash filterKtruCash;
        private readonly IModuleSettings moduleSettings;

        public КТРУPresenter(PresenterId id,
            IКтруView view,
            IПоискКТРУService поискКТРУ,
            Func<КТРУFilteredPresenter> filteredPresenterProvider,
            Func<КарточкаКтруPresenter> characteristicPresenterProvider,
            Func<IПоискКТРУService, ПоискХарактеристикArgs, КТРУФильтрыХарактеристикPresenter> фильтрыХарактеристикModalPresenterProvider,
            IMessageView messageView,
            IModuleSettings moduleSettings,
            IОкпд2Service окпд2Service,
            ILog log) : base(id, view)
        {
            this.view = view;
            this.поискКТРУ = поискКТРУ;
            this.filteredPresenterProvider = filteredPresenterProvider;
            this.characteristicPresenterProvider = characteristicPresenterProvider;
            this.messageView = messageView;
            filterKtruCash = new FilterKtruCash(поискКТРУ, фильтрыХарактеристикModalPresenterProvider, окпд2Service, log);
            this.moduleSettings = moduleSettings;
            // Handlers are attached once for the presenter's lifetime and are never detached here.
            view.КонтурLinkClicked += ViewOnКонтурLinkClicked;
            view.КодClicked += View_КодClicked;
            view.УточнитьИлиПоказатьХарактеристикиClicked += View_УточнитьИлиПоказатьХарактеристикиClicked;
            view.УточнитьХарактеристикиВсехКТРУClicked += View_УточнитьХарактеристикиВсехКТРУClicked;
            view.ОчиститьФильтрClicked += View_ОчиститьФильтрClicked;
            view.НачалсяНовыйПоиск += View_НачалсяНовыйПоиск;
        }

        private void ViewOnКонтурLinkClicked(object sender, EventArgs eventArgs)
        {
            // Opens a fixed external reference page through UrlHelper; it does not depend on any
            // state.
            UrlHelper.OpenUrl(@"https://ivo.garant.ru/#/document/71606930/paragraph/354:3");
        }

        private void View_КодClicked(object sender, KtruLinkClickEventArgs e)
        {
            var code = e.LinkValue;
            // The link value is a code; FindFullКтру turns it into the КТРУ record that the card
            // presenter needs.
            var parentKtru = поискКТРУ.FindFullКтру(code);
            ПоказатьКарточкуКТРУ(parentKtru);
        }

        private void View_УточнитьИлиПоказатьХарактеристикиClicked(object sender, KtruLinkClickEventArgs e)
        {
            var code = e.LinkValue;
            var parentKtru = поискКТРУ.FindFullКтру(code);
            // Template entries open a tab listing their child entries for refinement; every other
            // entry opens its card directly.
            if (parentKtru.ЯвляетсяШаблоном)
            {
                УточнитьХарактеристикиКонкретногоКТРУ(parentKtru);
            }
            else
            {
                ПоказатьКарточкуКТРУ(parentKtru);
            }
        }

        private void УточнитьХарактеристикиКонкретногоКТРУ(КТРУ parentKtru)
        {
            var tabTitle = parentKtru.Код + " - уточнение характеристик";
            // GetNewTab reports whether a tab with this title already exists, and if so that tab
            // is only activated. The suffix keeps the refinement tab apart from the card tab for
            // the same code: code X gives "X - уточнение характеристик" here and "X" in
            // ПоказатьКарточкуКТРУ.
            var (control, isContains) = view.GetNewTab(tabTitle);
            if (isContains)
            {
                view.SetActiveTab(control);
                return;
            }

            // Children are deduplicated by Код, so each child code appears once in the refinement
            // page.
            var ktruChilds = поискКТРУ.FindChildren(parentKtru.Код, true).Distinct(x => x.Код).ToList();
            var presenter = filteredPresenterProvider();
            presenter.Run(parentKtru, ktruChilds, control);
            var pageView = presenter.GetPageView();
            // The page view is stored on the tab control's Tag.
            control.Tag = pageView;
            // A choice made in the nested page triggers the main view's choose action, and code
            // clicks inside it reuse the same card-opening handler.
            pageView.Choosed += (s, a) => view.PerformChoose();
            pageView.КодClicked += View_КодClicked;
        }

        private void ПоказатьКарточкуКТРУ(КТРУ parentKtru)
        {
            // A null code gives an empty tab title, so all such entries share a single tab.
            var tabTitle = parentKtru.Код ?? "";
            var (control, isContains) = view.GetNewTab(tabTitle);
            if (isContains)
            {
                view.SetActiveTab(control);
                return;
            }

            var presenter = characteristicPresenterProvider();
            presenter.Run(parentKtru, control);
        }

        /// <summary>
        /// This is an async void event handler, so exceptions from the awaited build are not caught
        /// here. The build itself logs its failures and always completes its task.
        /// </summary>
        private async void View_УточнитьХарактеристикиВсехКТРУClicked(object sender, EventArgs e)
        {
            try
            {
                // The wait indicator is shown only while filters are not ready; if the build is
                // already finished, the await below returns at once.
                if (!filterKtruCash.Inited)
                {
                    view.ShowWait(true);
                }

                // Waits without blocking the UI thread until the background build has finished,
                // whether it succeeded or failed.
                await filterKtruCash.BuildTask;

                // EmptyFilters is true only after a successful build that found no
                // characteristics, so a failed build shows no message.
                if (filterKtruCash.EmptyFilters)
                {
                    messageView.Info("У найденных КТРУ нет характеристик");
                }
            }
            finally
            {
                view.ShowWait(false);
                // The form is opened even after an error; OpenFiltersForm does nothing unless a
                // build has completed.
                filterKtruCash.OpenFiltersForm();
            }
        }

        private void View_ОчиститьФильтрClicked(object sender, EventArgs e)
        {
            // The stored selection is forgotten as well, so the next opening of the filter form
            // starts with no values selected.
            view.ОчиститьФильтр();
            view.SetClearFilterVisible(false);
            filterKtruCash.ClearFiltersValues();
        }

        private void View_НачалсяНовыйПоиск(object sender, EventArgs e)
        {
            Action<List<ЗначениеФильтраХарактеристик>, bool> applyFilters = (filterValues, notEmptyFilter) =>
            {
                // Filtering always starts from the view's full result list, not from an earlier
                // filtered list, so successive applications do not stack.
                view.SetFilteredList(КТРУФильтрыХарактеристикHelper.ApplyFilter(view.GetResultList(), filterValues));
                view.SetClearFilterVisible(notEmptyFilter);
            };
            // Fire-and-forget: the presenter does not await here. Code that needs the result
            // awaits BuildTask instead.
            filterKtruCash.CreateNewFiltersAsync(((IКлассификаторView)view).SearchText, applyFilters);
        }

        /// <summary>
        /// Caches the characteristic filters for the latest search. It also keeps the modal filter
        /// presenter and the last selected values between openings of the form.
        /// </summary>
        private class FilterKtruCash
        {
            private readonly IПоискКТРУService поискКТРУ;
            private readonly Func<IПоискКТРУService, ПоискХарактеристикArgs, КТРУФильтрыХарактеристикPresenter> фильтрыХарактеристикModalPresenterProvider;
            private readonly IОкпд2Service _окпд2Service;
            private readonly ILog _log;
            /// <summary>
            /// Holds only the entries that had a non-null Значение when filters were last applied;
            /// they are restored into the form each time it opens.
            /// </summary>
            private List<ЗначениеФильтраХарактеристик> lastFiltersData = new List<ЗначениеФильтраХарактеристик>();
            private IList<ХарактеристикаКТРУЭлементСправочника> kharList = new List<ХарактеристикаКТРУЭлементСправочника>();
            private КТРУФильтрыХарактеристикPresenter presenter;
            private IКтруФильтрыХарактеристикView view;

            public bool Inited { get; private set; }

            /// <summary>
            /// Starts as an already-completed task, so awaiting it before any search has run
            /// returns immediately.
            /// </summary>
            public Task BuildTask { get; private set; } = Task.FromResult(true);

            public bool EmptyFilters
            {
                get { return Inited && !kharList.Any(); }
            }

            public FilterKtruCash(IПоискКТРУService поискКТРУ,
                Func<IПоискКТРУService, ПоискХарактеристикArgs, КТРУФильтрыХарактеристикPresenter> фильтрыХарактеристикModalPresenterProvider,
                IОкпд2Service окпд2Service,
                ILog log)
            {
                this.поискКТРУ = поискКТРУ;
                this.фильтрыХарактеристикModalPresenterProvider = фильтрыХарактеристикModalPresenterProvider;
                _окпд2Service = окпд2Service;
                _log = log;
            }

            public async void CreateNewFiltersAsync(string searchQuery, Action<List<ЗначениеФильтраХарактеристик>, bool> applyFilter)
            {
                // BuildTask is replaced before any work begins, so a caller awaiting it always
                // waits for the latest build. TrySetResult in finally completes it even when the
                // build throws, and the exception is only logged.
                var done = new TaskCompletionSource<bool>();
                BuildTask = done.Task;
                try
                {
                    // CreateNewFilters runs on a thread-pool thread. SetFilterEventHandler
                    // continues on the context captured by the await.
                    var searchFilterArgs = await Task.Factory.StartNew(() => CreateNewFilters(searchQuery));
                    SetFilterEventHandler(applyFilter, searchFilterArgs);
                }
                catch (Exception e)
                {
                    _log.Error(e.ToString());
                }
                finally
                {
                    done.TrySetResult(true);
                }
            }

            private ПоискХарактеристикArgs CreateNewFilters(string searchQuery)
            {
                // Readiness and the previous selection are reset at the start of every build.
                Inited = false;
                lastFiltersData = new List<ЗначениеФильтраХарактеристик>();
                var args = new ПоискХарактеристикArgs();
                // For an empty query, default args are returned and kharList is not reassigned.
                if (!string.IsNullOrEmpty(searchQuery))
                {
                    // A query that matches the ОКПД code format or is a valid КТРУ code is
                    // searched as a code. Any other text is searched as a product name. Either way
                    // the request is capped at 80 results on the first page.
                    args = Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(searchQuery)
                    ||  Окпд2илиКтруFormat.IsValidКТРУ(searchQuery) 
                        ? ПоискХарактеристикArgs.FromQueryCode(searchQuery) 
                        : ПоискХарактеристикArgs.FromQueryProductName(searchQuery);
                    args.Limit = 80;
                    args.Page = 1;
                    if (Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(searchQuery))
                    {
                        // For an ОКПД code, the searched code is replaced by the hierarchy level
                        // chosen in GetCodeToSearchCharsIn.
                        args.Code = GetCodeToSearchCharsIn(searchQuery);
                    }

                    kharList = поискКТРУ.GetCharacterFiltersForGetKtruExtRequest(args);
                }

                return args;
            }

            private void SetFilterEventHandler(Action<List<ЗначениеФильтраХарактеристик>, bool> applyFilter,
                ПоискХарактеристикArgs args)
            {
                // A new modal presenter is created on every build and initialised with the
                // characteristics just fetched.
                presenter = фильтрыХарактеристикModalPresenterProvider.Invoke(поискКТРУ, args);
                presenter.Init(kharList);

                view = presenter.GetView();
                view.ApplyFilter += (s, a) =>
                {
                    var filterValues = view.GetFilterValues();
                    // The callback receives all values, including null ones. Its flag is true only
                    // when at least one value is non-null, and that flag controls whether the
                    // clear-filter button is shown.
                    lastFiltersData = filterValues.Where(x => x.Значение != null).ToList();
                    applyFilter?.Invoke(filterValues, lastFiltersData.Any());
                };
                // Set last, only after the presenter and its view are wired, so OpenFiltersForm
                // never sees a half-built state.
                Inited = true;
            }

            /// <summary>
            /// Codes are tried in sequence, and the first one for which Search returns at least one
            /// КТРУ is returned. If none matches, the last code tried is returned; an empty
            /// hierarchy yields an empty string.
            /// </summary>
            private string GetCodeToSearchCharsIn(string code)
            {
                var hierarchy = _окпд2Service.Actual.GetИерархия(code);
                hierarchy.Reverse();
                var result = string.Empty;
                foreach (var окпдCode in hierarchy)
                {
                    var ktru = поискКТРУ.Search(окпдCode, true, true, false, null, 1, 1)
                        .ToList();

                    result = окпдCode;
                    if (ktru.Count > 0)
                    {
                        break;
                    }
                }

                return result;
            }

            public void OpenFiltersForm()
            {
                if (Inited)
                {
                    // The previously applied values are put back into the form before it is shown.
                    view.FillSelectedFilterValues(lastFiltersData);
                    presenter.GetView().Show();
                }
            }

            public void ClearFiltersValues()
            {
                // Only the remembered selection is dropped; the fetched characteristics and the
                // presenter stay as they are.
                lastFiltersData = new List<ЗначениеФильтраХарактеристик>();
            }
        }
    }
}
