namespace Costs.ClientApi.Core.ServerInteraction.Interfaces
{
    /// <summary>
    /// Сервис получения состояния сервера
    /// </summary>
    public interface IServerStateService
    {
        /// <summary>
        /// Получает информацию о состоянии сервера
        /// </summary>
        ServerStateInfo GetServerState();
    }
}
