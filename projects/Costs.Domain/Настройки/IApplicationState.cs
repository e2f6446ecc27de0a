namespace Costs.Настройки
{
    /// <summary>
    /// Marks what keeps the client's application state (the settings store); no caller asks it for anything more.
    /// </summary>
    public interface IApplicationState
    {
    }
}
