using System;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
using Costs.Domain.Закупки;
using Costs.Presentation.Presenters.Dictionary;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.Закупки.ЗакупкаList.ExtendedSearch
{
    /// <summary>
    /// Extended search of the purchase list: the find text is also looked up on the server (in the
    /// purchases' contents, not only in the shown columns), and the rows it finds are shown beside
    /// those the grid's own find matches. The search runs in the background; its result replaces
    /// the previous one only when it answers the latest find text and customer.
    /// </summary>
    internal class ЗакупкаExtendedSearchManager : IЗакупкаSearchManager
    {
        private readonly IЗакупкаDtoSearchService searchService;
        private readonly IЗакупкаDictionaryView view;
        private readonly ILog log;
        private readonly object sync = new object();
        private ЗакупкаDtoSearchRequest lastRequest;
        private ЗакупкаDtoSearchResults results = ЗакупкаDtoSearchResults.Empty;

        public ЗакупкаExtendedSearchManager(IЗакупкаDtoSearchService searchService, IЗакупкаDictionaryView view, ILog log)
        {
            this.searchService = searchService;
            this.view = view;
            this.log = log;
        }

        /// <summary>
        /// True for a purchase the server search found; null otherwise, so the grid's own find
        /// decides.
        /// </summary>
        public bool? FilterDto(ЗакупкаDto dto)
        {
            var current = results;
            if (dto == null || current.IsEmpty())
                return null;
            return current.ЗакупкаIds.Contains(dto.Id) ? true : (bool?)null;
        }

        public void FindParametersChanged(string findText, int? заказчикId)
        {
            var request = new ЗакупкаDtoSearchRequest { SearchPattern = findText, ЗаказчикId = заказчикId };
            lock (sync)
            {
                lastRequest = request;
            }

            if (string.IsNullOrWhiteSpace(findText))
            {
                ApplyResults(request, ЗакупкаDtoSearchResults.Empty);
                return;
            }

            Task.Run(() =>
            {
                ЗакупкаDtoSearchResults found;
                try
                {
                    found = searchService.Find(request) ?? ЗакупкаDtoSearchResults.Empty;
                    if (found.IsError())
                        log?.Error("Поиск закупок: {0}", found.Error);
                }
                catch (Exception e)
                {
                    log?.Error("Поиск закупок: {0}", e);
                    found = ЗакупкаDtoSearchResults.Empty;
                }

                ApplyResults(request, found);
            });
        }

        /// <summary>
        /// A result for an outdated request is dropped. The grid is told to filter again on the UI
        /// thread.
        /// </summary>
        private void ApplyResults(ЗакупкаDtoSearchRequest request, ЗакупкаDtoSearchResults found)
        {
            lock (sync)
            {
                if (!ReferenceEquals(request, lastRequest))
                    return;
                results = found;
            }

            Action refresh = () =>
            {
                view.SetCustomRowFilter(FilterDto);
                view.BeginDataUpdate();
                view.EndDataUpdate();
            };
            if (view.InvokeRequired)
                view.BeginInvoke(refresh, new object[0]);
            else
                refresh();
        }
    }
}
