/*
 * Data shapes for reporting a server's state: build version, commit hash, a nullable service state
 * and a nullable database version.
 */
using System;
using System.ComponentModel;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    public class ServerStateInfo
    {
        public string Version { get; set; }

        public string CommitHash { get; set; }

        public ServiceState? ServiceState { get; set; }

        public int? DBVersion { get; set; }

    }

    /// <summary>
    /// States a server can report; each Description attribute holds a Russian display label.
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
        WrongDbVersion
    }
}
