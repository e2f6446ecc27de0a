/*
 * Opens the specification named in an event for a purchase, using the openers a provider supplies.
 * When the purchase method is competitive, it first looks for a purchase specification whose SID
 * matches the contract specification SID and opens that. If none matches, or the method is not
 * competitive, it opens the contract specification with the matching Id. Either way, the
 * after-open callback runs once.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Carries the identifiers needed to find a specification.
    /// </summary>
    public class СпецификацияOpenerEventArgs : EventArgs
    {
        public int ЗакупкаId { get; }
        public int СпецификацияКонтрактаId { get; }
        public long? СпецификацияКонтрактаSid { get; }
        public bool ОткрытьСпецификацию { get; }

        public СпецификацияOpenerEventArgs(int закупкаId, int спецификацияКонтрактаId, long? спецификацияКонтрактаSid, bool открытьСпецификацию)
        {
            ЗакупкаId = закупкаId;
            СпецификацияКонтрактаId = спецификацияКонтрактаId;
            СпецификацияКонтрактаSid = спецификацияКонтрактаSid;
            ОткрытьСпецификацию = открытьСпецификацию;
        }
    }

    public class СпецификацияЗакупкиOpener : IЗакупкаEntityOpener
    {
        private readonly СпецификацияOpenerEventArgs _спецификацияOpenerEventArgs;
        private readonly Action _callAfterOpen;

        public int ЗакупкаId => _спецификацияOpenerEventArgs.ЗакупкаId;

        public СпецификацияЗакупкиOpener(СпецификацияOpenerEventArgs спецификацияOpenerEventArgs, Action callAfterOpen)
        {
            _спецификацияOpenerEventArgs = спецификацияOpenerEventArgs;
            _callAfterOpen = callAfterOpen;
        }

        public void OpenEntityWith(IЗакупкаEntityOpenerProvider закупкаEntityOpenerProvider)
        {
            // Becomes true only when the method is competitive but no purchase specification
            // matched; it then sets ПоказатьНацРежим on the contract specification.
            var мапто = false;
            if (закупкаEntityOpenerProvider.СпособЗакупки.IsКонкурентный())
            {
                var спецификацияЗакупкиEditListValueOpener = закупкаEntityOpenerProvider.СпецификацияЗакупкиOpener;
                // The purchase specification is matched by its SID against the contract
                // specification SID from the event.
                var спецификацияЗакупки = спецификацияЗакупкиEditListValueOpener.Values.FirstOrDefault(c => c.SID == _спецификацияOpenerEventArgs.СпецификацияКонтрактаSid);
                if (спецификацияЗакупки != null)
                {
                    спецификацияЗакупкиEditListValueOpener.TryOpen(спецификацияЗакупки);
                    _callAfterOpen();
                    // Returning here keeps the contract specification from also being opened and
                    // the callback from running twice.
                    return;
                }

                мапто = true;
            }

            var спецификацияКонтрактаEditListValueOpener = закупкаEntityOpenerProvider.СпецификацияКонтрактаOpener;
            // The contract specification is matched by Id.
            var спецификацияКонтракта = спецификацияКонтрактаEditListValueOpener.Values.FirstOrDefault(c => c.Id == _спецификацияOpenerEventArgs.СпецификацияКонтрактаId);
            спецификацияКонтракта.ПоказатьНацРежим = мапто;
            спецификацияКонтрактаEditListValueOpener.TryOpen(спецификацияКонтракта);
            
            _callAfterOpen();
        }
    }
}
