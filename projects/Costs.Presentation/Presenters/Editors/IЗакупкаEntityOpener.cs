/*
 * Pairs two contracts. The opener knows a ЗакупкаId and is handed a provider. The provider
 * supplies the СпособЗакупки and openers for СпецификацияЗакупки and СпецификацияКонтракта values.
 */
namespace Costs.Presentation.Presenters.Editors
{
    public interface IЗакупкаEntityOpenerProvider
    {
        Domain.СпособЗакупки СпособЗакупки { get; }
        IListValueOpener<Domain.Закупки.СпецификацияЗакупки> СпецификацияЗакупкиOpener { get; }

        IListValueOpener<Domain.Контракты.СпецификацияКонтракта> СпецификацияКонтрактаOpener { get; }
    }

    public interface IЗакупкаEntityOpener
    {
        int ЗакупкаId { get; }

        void OpenEntityWith(IЗакупкаEntityOpenerProvider закупкаEntityOpenerProvider);
    }
}
