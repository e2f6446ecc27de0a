using System.ComponentModel;

namespace Costs.ClientApi.Core
{
	/// <summary>
	/// Starting has the value 0, so default(ServiceState) is Starting. The Description attributes
	/// hold the display text.
	/// </summary>
	public enum ServiceState
    {
        [Description("Запуск")]
        Starting,
        [Description("Готов")]
        Ready,
        [Description("Ошибка")]
        Error,
        [Description("Подключение к базе данных")]
        WaitingForDb,
        [Description("Неверная версия базы данных")]
        WrongDbVersion,
        // names the server code sets for the same states
        NotInitialized = Starting, Initialization = Starting, WaitingForDbReady = WaitingForDb,
        NeedUpgradeDB = WrongDbVersion, Working = Ready,
        // names the client start checks for the same states
        Instantiated = Starting, LoadingData = WaitingForDb, DataBaseVersionNotMatch = WrongDbVersion
    }
}
