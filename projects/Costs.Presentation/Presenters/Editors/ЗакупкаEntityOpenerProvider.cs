/*
 * Collects, for a purchase, its purchase method and the openers for purchase and contract
 * specifications, which the specification opener uses to choose a target.
 */
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Presenters.Editors
{
    public class ЗакупкаEntityOpenerProvider : IЗакупкаEntityOpenerProvider
    {
        private readonly IDataSource<СпособЗакупки> _способЗакупкиProvider;
        /// <summary>
        /// Read from the data source on every access, so it reflects the current method.
        /// </summary>
        public СпособЗакупки СпособЗакупки => _способЗакупкиProvider.Value;
        /// <summary>
        /// Settable; these openers must be assigned before a consumer tries to open a
        /// specification.
        /// </summary>
        public IListValueOpener<СпецификацияЗакупки> СпецификацияЗакупкиOpener { get; set; }
        public IListValueOpener<СпецификацияКонтракта> СпецификацияКонтрактаOpener { get; set; }


        public ЗакупкаEntityOpenerProvider(IDataSource<СпособЗакупки> способЗакупкиProvider)
        {
            _способЗакупкиProvider = способЗакупкиProvider;
        }
    }
}
