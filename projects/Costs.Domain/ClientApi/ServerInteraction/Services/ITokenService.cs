namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Сервер вегда проверяет токен. Таким сервисы не требуют токена.
    /// На текущий момент только логин использует этот сервис.
    /// </summary>
    public interface ITokenService
    {
        /// <summary>
        /// Called without a token, since this call is what obtains one.
        /// </summary>
        string GetToken(string login, string password);
    }
}
